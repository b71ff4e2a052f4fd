// The rules and branches that the jobs rest on.
using UnityEngine;
using Xunit;

public class RuleTests : LevelTest
{
    /// <summary>
    /// Diagonals use speed 5 on each axis without scaling it down, and the fire point moves one
    /// unit on both axes. localScale.x stays 1 even with the right arrow, unlike right alone.
    /// </summary>
    [Theory]
    [InlineData(KeyCode.LeftArrow, KeyCode.UpArrow, -1, 1, 1)]
    [InlineData(KeyCode.LeftArrow, KeyCode.DownArrow, -1, -1, 5)]
    [InlineData(KeyCode.RightArrow, KeyCode.DownArrow, 1, -1, 5)]
    [InlineData(KeyCode.RightArrow, KeyCode.UpArrow, 1, 1, 1)]
    public void Diagonal_pairs_win_over_single_arrows(KeyCode across, KeyCode upOrDown, int x, int y, int direction)
    {
        Hold(across, upOrDown);
        At(5 * x, 5 * y, Get<Rigidbody2D>("player").velocity);
        At(x, y, Find("firePoint").transform.position - Find("player").transform.position);
        Assert.Equal(direction, Get<Animator>("player").integers["Direction"]);
        Assert.Equal(1, Find("player").transform.localScale.x);
    }

    [Fact]
    public void Holding_space_fires_at_most_once_in_half_a_second()
    {
        // Space stays held: frame 1 fires, frames up to 24 fire nothing, and by frame 27 a new
        // shot appears.
        Hold(KeyCode.Space);
        Touch("weaponOne(Clone)", "wall");
        Frames(23);
        Assert.Null(Find("weaponOne(Clone)"));
        Frames(3);
        Assert.NotNull(Find("weaponOne(Clone)"));
    }

    [Fact]
    public void Invulnerability_blocks_a_second_hit_until_it_wears_off()
    {
        // Each hit takes 25. A second touch in the same frame is ignored, a hit 74 frames later is
        // still blocked, and one 76 frames later lands.
        var player = Get<healthAndDamage>("player");
        Touch("enemy", "player");
        Touch("enemy", "player");
        Assert.Equal(75, player.hitPoints);
        Frames(74);
        Touch("enemy", "player");
        Assert.Equal(75, player.hitPoints);
        Frames(2);
        Touch("enemy", "player");
        Assert.Equal(50, player.hitPoints);
    }

    [Fact]
    public void Apples_heal_up_to_100()
    {
        var player = Get<healthAndDamage>("player");
        // From 75, an apple heals 20 to 95, is removed and logs one heal sound. The chest's apple,
        // picked up a frame after the chest opens, stops at 100.
        Touch("enemy", "player");
        Touch("apple", "player");
        Assert.Equal(95, player.hitPoints);
        Assert.Null(Find("apple"));
        Assert.Equal(1, Count("sound heal"));
        Touch("chest", "player");
        Frames(1);
        Touch("apple(Clone)", "player");
        Assert.Equal(100, player.hitPoints);
    }

    [Fact]
    public void Bull_charges_when_a_bullet_hits_it_and_not_on_other_collisions()
    {
        // A wall collision does not start the charge, but a player bullet does, and it sets
        // chargeVector to (-10,5).
        var bull = Get<charger>("bull");
        Touch("bull", "wall");
        Assert.False(bull.charging);
        Fire();
        Touch("weaponOne(Clone)", "bull");
        Assert.True(bull.charging);
        At(-10, 5, bull.chargeVector);
    }

    [Fact]
    public void Bull_trigger_removes_itself_once_the_bull_is_gone()
    {
        // The trigger survives the frame in which the bull is removed and is gone after the next
        // frame.
        Touch("testcollider", "bull");
        Assert.NotNull(Find("bullTrigger"));
        Frames(1);
        Assert.Null(Find("bullTrigger"));
    }

    [Fact]
    public void Patroller_visits_each_waypoint_in_turn_and_starts_over()
    {
        // Each waypoint is reached within 100 frames, and touching it advances the patroller; the
        // fourth leg returns to point1.
        foreach (var point in new[] { "point1", "point2", "point3", "point1" })
        {
            Frames(100);
            Near("enemy", point);
            Touch("enemy", point);
        }
    }

    [Fact]
    public void Boss_head_at_0_hides_and_loads_the_win_screen()
    {
        // Three hits at least 25 frames apart, each flashing green to 0, kill the head. It turns
        // into a trigger and goes fully transparent, and one frame later the win screen loads and
        // the boss is removed.
        var head = Get<takeDamageBoss>("Head");
        for (int hit = 0; hit < 3; hit++)
        {
            Frames(25);
            Fire();
            Touch("weaponOne(Clone)", "Head");
            Frames(1);
            Assert.Equal(0, Get<SpriteRenderer>("Head").color.g);
        }
        Assert.True(head.dead);
        Assert.True(Get<BoxCollider2D>("Head").isTrigger);
        Assert.Equal(0, Get<SpriteRenderer>("Head").color.a);
        Assert.Null(Host.levelLoaded);
        Frames(1);
        Assert.Equal("winScreen", Host.levelLoaded);
        Assert.Null(Find("boss"));
    }
}
