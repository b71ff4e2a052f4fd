// One test a job of shared/DESIGN.md, each on the level that example/ builds.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : LevelTest
{
    [Fact]
    public void Walk_moves_the_player_aims_the_fire_point_and_sets_the_animation()
    {
        var player = Find("player").transform;
        var directions = Get<Animator>("player").integers;
        // Down alone gives velocity (0,-5) and puts the fire point one unit below the player; Hold
        // runs one frame, so these checks see that frame's result.
        Hold(KeyCode.DownArrow);
        At(0, -5, Get<Rigidbody2D>("player").velocity);
        At(0, -1, Find("firePoint").transform.position - player.position);
        Assert.Equal(5, directions["Direction"]);
        // Left keeps localScale.x at 1 while right flips it to -1, so the sprite is mirrored only
        // for rightward movement.
        Hold(KeyCode.LeftArrow);
        Assert.Equal(7, directions["Direction"]);
        Assert.Equal(1, player.localScale.x);
        Hold(KeyCode.RightArrow);
        Assert.Equal(-1, player.localScale.x);
        // After the right arrow, the fire point sits one unit to the right at the player's height.
        At(1, 0, Find("firePoint").transform.position - player.position);
        // Hold with no keys releases every key, and velocity and Direction are checked only after
        // two frames with no key held.
        Hold();
        Hold();
        At(0, 0, Get<Rigidbody2D>("player").velocity);
        Assert.Equal(0, directions["Direction"]);
        // The shadow is expected at the player's x and y after the player has moved.
        At(player.position.x, player.position.y, Find("shadow").transform.position);
    }

    [Fact]
    public void Shooting_fires_the_picked_weapon_and_shows_its_icon()
    {
        // Fire uses weapon key A by default, and the shot appears at the fire point one unit below
        // the player.
        Fire();
        var shot = Find("weaponOne(Clone)");
        At(0, -1, shot.transform.position);
        // Count reads captured console lines, so one shot must log exactly one sound line.
        Assert.Equal(1, Count("sound shot"));
        // Ten frames carry the shot from y -1 to y -3.
        Frames(10);
        At(0, -3, shot.transform.position);
        // A wall contact removes the shot, so the held reference must compare equal to null.
        Touch("weaponOne(Clone)", "wall");
        Assert.True(shot == null);

        // Waiting 25 frames lets the fire cooldown run out, the one
        // Holding_space_fires_at_most_once_in_half_a_second checks.
        Frames(25);
        Fire(KeyCode.S);
        // The icon is read one frame after the S shot and must show the weapon picked.
        Frames(1);
        Assert.Equal("weaponTwoIcon", Get<Image>("weaponIcon").sprite.name);
        var boomerang = Find("weaponTwo(Clone)").transform;
        // After 25 frames the boomerang must be past y -5, and its image child is expected to have
        // turned.
        Frames(25);
        float farthest = boomerang.position.y;
        Assert.True(farthest < -5);
        Assert.NotEqual(0, Find("image").transform.rotation.z);
        // 25 frames later it has come back toward the player, so its y is above the farthest point
        // seen.
        Frames(25);
        Assert.True(boomerang.position.y > farthest);
        Touch("weaponTwo(Clone)", "player");
        Assert.True(boomerang == null);

        Fire(KeyCode.D);
        Frames(5);
        Assert.Equal("rainbowIcon", Get<Image>("weaponIcon").sprite.name);
        Assert.True(Find("rainbowBullet(Clone)").transform.position.y < -1);
    }

    [Fact]
    public void Bullets_hurt_enemies_that_die_into_souls_and_blocks_break()
    {
        // One bullet leaves the enemy at health 10 and logs one hit sound. The flash sets green to
        // 0 on the next frame and restores it ten frames later.
        Fire();
        Touch("weaponOne(Clone)", "enemy");
        Assert.Null(Find("weaponOne(Clone)"));
        Assert.Equal(10, Get<takeDamage>("enemy").health);
        Assert.Equal(1, Count("sound hit"));
        Frames(1);
        Assert.Equal(0, Get<SpriteRenderer>("visual").color.g);
        Frames(10);
        Assert.Equal(1, Get<SpriteRenderer>("visual").color.g);

        // After the cooldown runs out, a second hit kills the enemy, and it is gone one frame
        // later.
        Frames(15);
        Fire();
        Touch("weaponOne(Clone)", "enemy");
        Frames(1);
        Assert.Null(Find("enemy"));
        int souls = 0;
        // Find returns one soul at a time, so each counted soul is renamed to let the next Find
        // reach another; the loop ends when none is left.
        for (GameObject soul; (soul = Find("soul(Clone)")) != null; souls++)
        {
            // Each soul leaves with an x velocity from -5 to 4, and there are 1 to 4 of them.
            // Because LevelTest seeds Random, the count repeats from run to run.
            Assert.InRange(soul.GetComponent<Rigidbody2D>().velocity.x, -5, 4);
            soul.name = "counted";
        }
        Assert.InRange(souls, 1, 4);

        // Retagging the bouncer shows that the block breaks on a wall but not on an object with
        // this other tag.
        Find("bouncer").tag = "other";
        Touch("block", "bouncer");
        Assert.NotNull(Find("block"));
        Touch("block", "wall");
        Assert.Null(Find("block"));
    }

    [Fact]
    public void Target_health_bar_shrinks_with_each_collision()
    {
        var bar = Find("healthBarFill").transform;
        // The fill starts at full width 1.
        Assert.Equal(1, bar.localScale.x);
        Touch("target", "wall");
        float health = Get<EnemyHealth>("target").CurrentHealth;
        // One wall collision takes between 1 and 10 health from 100, and the fill width tracks
        // health / 100 to three decimals.
        Assert.InRange(100 - health, 1, 10);
        Assert.Equal(health / 100, bar.localScale.x, 3);
        // After 31 collisions in all, the fill must be exactly 0, not below it.
        for (int i = 0; i < 30; i++) Touch("target", "wall");
        Assert.Equal(0, bar.localScale.x);
    }

    [Fact]
    public void Enemies_patrol_circle_bounce_and_charge()
    {
        var orbiter = Find("orbiter").transform;
        var bouncer = Find("bouncer").transform;
        // The scene has run 101 frames here: one from the LevelTest constructor plus these 100.
        Frames(100);
        // By then the patroller is within 0.2 of its first waypoint.
        Near("enemy", "point1");
        var offset = orbiter.position - Find("center").transform.position;
        // The orbiter stays 3 units from center, and its x offset is not 3 to one decimal, so it
        // is not at the point directly right of center.
        Assert.Equal(3, System.MathF.Sqrt(offset.x * offset.x + offset.y * offset.y), 3);
        Assert.NotEqual(3, offset.x, 1);
        At(2, 2, Get<Rigidbody2D>("bouncer").velocity);
        // The bouncer keeps velocity (2,2). Its position is traced from -5 on each axis plus 2 *
        // 101 * 0.02 = 4.04, which gives about (-0.96,-0.96).
        At(-5 + 2 * 101 * 0.02f, -5 + 2 * 101 * 0.02f, bouncer.position);

        // When the player touches the trigger, the bull charges by the next frame, with
        // chargeVector (-10,5) used directly as its velocity.
        Touch("bullTrigger", "player");
        Frames(1);
        At(-10, 5, Get<charger>("bull").chargeVector);
        At(-10, 5, Get<Rigidbody2D>("bull").velocity);
    }

    [Fact]
    public void Turret_fires_at_the_player_once_a_second()
    {
        // Removing the bullet already in flight lets the loop time the next one, which must appear
        // 48 to 51 frames later.
        Touch("enemyBullet(Clone)", "wall");
        int frames = 0;
        for (; Find("enemyBullet(Clone)") == null; frames++) Host.Frame();
        Assert.InRange(frames, 48, 51);
        var bullet = Find("enemyBullet(Clone)").transform;
        // The new bullet starts offset (0.894,-0.447) from (-10,5), and in ten frames it moves
        // twice that offset, so it travels along its spawn direction.
        At(-10 + 0.894f, 5 - 0.447f, bullet.position);
        var start = bullet.position;
        Frames(10);
        At(0.894f * 2, -0.447f * 2, bullet.position - start);
        // A separator destroys it, and a later bullet left alone is gone within 250 frames.
        Touch("enemyBullet(Clone)", "separator");
        Assert.True(bullet == null);
        Frames(50);
        bullet = Find("enemyBullet(Clone)").transform;
        Frames(250);
        Assert.True(bullet == null);
    }

    [Fact]
    public void Enemy_hits_lower_the_health_bar_until_the_game_is_over()
    {
        // One hit leaves 75 hit points, a fill of 0.75 and a tinted player sprite.
        Touch("enemy", "player");
        Frames(1);
        Assert.Equal(75, Get<healthAndDamage>("player").hitPoints);
        Assert.Equal(0.75f, Get<Image>("healthBar").fillAmount);
        Assert.NotEqual(1, Get<SpriteRenderer>("player").color.g);
        // Hits are 76 frames apart so that invulnerability has worn off, and four hits in all end
        // the game.
        for (int i = 0; i < 3; i++)
        {
            Frames(76);
            Touch("enemy", "player");
        }
        Frames(1);
        // The game-over sound plays once, and the gameOver level loads between 51 and 60 frames
        // after the last hit without the sound repeating.
        Assert.Equal(1, Count("sound gameOver"));
        Frames(49);
        Assert.Null(Host.levelLoaded);
        Frames(10);
        Assert.Equal("gameOver", Host.levelLoaded);
        Assert.Equal(1, Count("sound gameOver"));
    }

    [Fact]
    public void Chests_souls_and_the_shield_are_picked_up()
    {
        // Opening the chest removes it and spawns an apple.
        Touch("chest", "player");
        Assert.Null(Find("chest"));
        Assert.NotNull(Find("apple(Clone)"));
        var soul = Find("soul(Clone)");
        // Picking up a soul sets the score text one frame later. The soul then drifts to lower x
        // and is destroyed by a wall collision sent to it.
        Touch("soul(Clone)", "player");
        Frames(1);
        Assert.Equal("Souls Score: 100", Get<Text>("soulScore").text);
        float before = soul.transform.position.x;
        Frames(10);
        Assert.True(soul.transform.position.x < before);
        Host.Send(soul, "OnCollisionEnter2D", Find("wall"));
        Assert.True(soul == null);

        // Once picked up, the shield follows the player: after one frame moving right, it sits at
        // the player's x at y 0.
        Touch("shield", "player");
        Hold(KeyCode.RightArrow);
        Hold();
        At(Find("player").transform.position.x, 0, Find("shield").transform.position);
        // The shield lets the player's own shot through, destroys the bouncer and is left at
        // health 5; the orbiter then breaks it by the next frame.
        Fire();
        Touch("shield", "weaponOne(Clone)");
        Touch("shield", "bouncer");
        Assert.NotNull(Find("weaponOne(Clone)"));
        Assert.Null(Find("bouncer"));
        Assert.Equal(5, Get<Shield>("shield").health);
        Touch("shield", "orbiter");
        Frames(1);
        Assert.Null(Find("shield"));
    }

    [Fact]
    public void Entering_a_room_eases_the_camera_to_it()
    {
        // Sixty frames after the player enters room2, the camera has eased to within 0.1 of x 20
        // and keeps y 0 and z -10.
        Touch("room2", "player");
        Frames(60);
        var camera = Find("camera").transform.position;
        Assert.InRange(camera.x, 19.9f, 20);
        Assert.Equal(0, camera.y);
        Assert.Equal(-10, camera.z);
    }

    [Fact]
    public void The_door_loads_the_next_level()
    {
        // The door loads level2 within the same call, without running a frame.
        Touch("door", "player");
        Assert.Equal("level2", Host.levelLoaded);
    }

    [Fact]
    public void Boss_runs_one_random_attack_at_a_time_after_an_idle_wait()
    {
        // Runs up to 10000 frames, stopping once three different nonzero behaviors have been seen.
        var boss = Get<bossScript>("boss");
        var seen = new HashSet<int>();
        bool fired = false;
        // idle starts at 1 because the constructor has already run one frame.
        int idle = 1;
        for (int i = 0; i < 10000 && seen.Count < 3; i++)
        {
            int before = boss.behavior;
            Host.Frame();
            fired |= Find("bossBullet(Clone)") != null;
            // Behavior 0 is the waiting state, and each frame spent in it is counted.
            if (boss.behavior == 0) { idle++; continue; }
            // Leaving the wait must take 150 or 151 frames.
            if (before == 0)
            {
                Assert.InRange(idle, 150, 151);
                seen.Add(boss.behavior);
            }
            // ready stays false during an attack, and idle resets so the next wait is timed from
            // zero.
            Assert.False(boss.ready);
            idle = 0;
        }
        Assert.Equal(3, seen.Count);
        Assert.True(fired);
        // Some attack has fired a boss bullet, and the spawned turret and particle both sit at
        // (16,2).
        At(16, 2, Find("turret(Clone)").transform.position);
        At(16, 2, Find("spawnParticle(Clone)").transform.position);
        Host.Frame();
        // After one more frame, the animator's behavior integer matches the boss field.
        Assert.Equal(boss.behavior, Get<Animator>("boss").integers["behavior"]);
    }

    [Fact]
    public void Title_menu_plays_and_quits()
    {
        // Play loads the level named 2, and Quit sets the quit flag; both are sent as messages
        // with no argument.
        Host.Send(Find("title"), "Play", null);
        Assert.Equal("2", Host.levelLoaded);
        Host.Send(Find("title"), "Quit", null);
        Assert.True(Host.quit);
    }

    [Fact]
    public void P_plays_sound_0_once_at_a_random_pitch()
    {
        // Holding P for four frames logs the shot sound only once, and the audio pitch falls
        // within 0.9 to 1.1.
        Hold(KeyCode.P);
        Frames(3);
        Assert.Equal(1, Count("sound shot"));
        Assert.InRange(Get<AudioSource>("audio").pitch, 0.9f, 1.1f);
    }

    [Fact]
    public void Debug_colliders_log_and_remove_bodies()
    {
        // A testcollider touch removes the bouncer but leaves room1, and both touches log collide.
        Touch("testcollider", "bouncer");
        Assert.Null(Find("bouncer"));
        Touch("testcollider", "room1");
        Assert.NotNull(Find("room1"));
        Assert.Equal(2, Count("collide"));
        // A particle hit from the fog logs its line once.
        Host.Send(Find("fog"), "OnParticleCollision", Find("player"));
        Assert.Equal(1, Count("poopfarts"));
    }
}
