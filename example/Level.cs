// The host's part: builds one level in code, as a Unity scene would hold it, with the values an inspector would set.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Level
{
    /// <summary>
    /// Creates the object under its parent first, then sets its world position to (x, y, 0). The
    /// stored local position is worked out from the parent, so the coordinates given are world
    /// ones. A parent that is a prefab makes the new object part of that prefab.
    /// </summary>
    static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
    {
        var g = new GameObject(name, parent) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>
    /// Adds a box collider, solid unless trigger is set, and adds a Rigidbody2D only when asked. It
    /// returns the same object so calls can chain. Host.Touch sends trigger messages when either
    /// collider is a trigger, and Host.Frame moves only objects that have a Rigidbody2D.
    /// </summary>
    static GameObject Body(GameObject g, bool trigger = false, bool rigidbody = false)
    {
        g.AddComponent<BoxCollider2D>().isTrigger = trigger;
        if (rigidbody) g.AddComponent<Rigidbody2D>();
        return g;
    }

    static GameObject Turret(GameObject g, GameObject bullet)
    {
        Body(g);
        var t = g.AddComponent<turret>();
        t.aiming = true;
        t.weaponOne = bullet.transform;
        // The fire point is a child one unit to the right, so a turret at (-10, 5) gets it at (-9,
        // 5). For a prefab turret, the fire point joins the prefab and is cloned with it.
        t.firePoint = Make("turretFirePoint", g.transform.position.x + 1, g.transform.position.y, g).transform;
        return g;
    }

    /// <summary>
    /// AddComponent wakes a scene script at once, before the field assignments that follow it.
    /// Start waits for the first Host.Frame, so every value set below is in place by Start.
    /// </summary>
    public static void Build()
    {
        var audio = Make("audio", 0, 0);
        audio.AddComponent<AudioSource>();
        audio.AddComponent<audiomanager>().sfx = new[] { "shot", "hit", "spare", "heal", "gameOver" }
            .Select(n => new AudioClip { name = n }).ToArray();

        var gameManager = Make("gameManager", 0, 0).AddComponent<GameManager>();
        gameManager.gameOverScene = "gameOver";
        gameManager.nextLevel = "level2";
        gameManager.maxRooms = 2;

        // The two trigger rooms are 20 units apart, and each Room points at its own object.
        var room1 = Body(Make("room1", 0, 0), trigger: true);
        var room2 = Body(Make("room2", 20, 0), trigger: true);
        room1.AddComponent<Room>().thisRoom = room1;
        room2.AddComponent<Room>().thisRoom = room2;
        var camera = Make("camera", 0, 0).AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.currentRoom = room1;
        camera.speed = 5;

        // Weapons, tagged "bullets": each flies from the fire point along its offset from the player.
        var weaponOne = Body(Prefab("weaponOne", "bullets"));
        weaponOne.AddComponent<weaponOne>().speed = 10;
        // Unlike weaponOne, this prefab's collider is a trigger. Its image is made with the prefab
        // as parent, so it belongs to the prefab.
        var weaponTwo = Body(Prefab("weaponTwo", "bullets"), trigger: true);
        var boomerang = weaponTwo.AddComponent<weaponTwo>();
        boomerang.speed = 10;
        boomerang.image = new GameObject("image", weaponTwo);
        boomerang.image.AddComponent<SpriteRenderer>();
        var rainbow = Body(Prefab("rainbowBullet", "bullets"));
        rainbow.AddComponent<RainbowBullet>().speed = 8;

        var player = Body(Make("player", 0, 0), rigidbody: true);
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        var control = player.AddComponent<PlayerControl>();
        control.moveSpeed = 5;
        control.offSet = 1;
        // A child one unit below the player, so it follows the player. The Shooter sits on this
        // point rather than on the player.
        control.firePoint = Make("firePoint", 0, -1, player);
        player.AddComponent<healthAndDamage>().hitPoints = 100;
        var shooter = control.firePoint.AddComponent<Shooter>();
        shooter.weaponOne = weaponOne.transform;
        shooter.weaponTwo = weaponTwo.transform;
        shooter.weaponThree = rainbow.transform;
        Make("shadow", 0, 0).AddComponent<shadow>().player = player;

        var healthBar = Make("healthBar", 0, 0);
        healthBar.AddComponent<Image>();
        healthBar.AddComponent<HealthBar>();
        var soulText = Make("soulScore", 0, 0);
        soulText.AddComponent<Text>();
        soulText.AddComponent<soulScore>();
        var weaponIcon = Make("weaponIcon", 0, 0);
        weaponIcon.AddComponent<Image>();
        // The icons come in the same order as the shooter's weaponOne, weaponTwo and weaponThree
        // fields.
        weaponIcon.AddComponent<weaponToggle>().image = new[] { "weaponOneIcon", "weaponTwoIcon", "rainbowIcon" }
            .Select(n => new Sprite { name = n }).ToArray();

        // The soul and apple prefabs are triggers with bodies. Below, they are handed to the enemy
        // and to the chest.
        var soul = Body(Prefab("soul"), trigger: true, rigidbody: true);
        soul.AddComponent<souls>();
        var applePrefab = Body(Prefab("apple"), trigger: true, rigidbody: true);
        applePrefab.AddComponent<healing>().heal = 20;

        // Enemies.
        var waypoints = Make("waypoints", 0, 0);
        // Three trigger children tagged "point" at (5, 5), (8, 5) and (8, 8), in that child order;
        // the patroller is given their parent.
        Body(Make("point1", 5, 5, waypoints, "point"), trigger: true);
        Body(Make("point2", 8, 5, waypoints, "point"), trigger: true);
        Body(Make("point3", 8, 8, waypoints, "point"), trigger: true);
        var enemy = Body(Make("enemy", 4, 4));
        var hurt = enemy.AddComponent<takeDamage>();
        hurt.health = 20;
        hurt.visual = Make("visual", 4, 4, enemy);
        hurt.visual.AddComponent<SpriteRenderer>();
        hurt.souls = soul;
        enemy.AddComponent<damagePlayer>().damage = 25;
        var patrol = enemy.AddComponent<patroller>();
        patrol.parent = waypoints;
        patrol.speed = 2;

        var orbiter = Body(Make("orbiter", 3, -5));
        // The centre is at (0, -5), three units to the left of the orbiter.
        orbiter.AddComponent<circleDude>().center = Make("center", 0, -5).transform;
        Body(Make("bouncer", -5, -5), rigidbody: true).AddComponent<bouncer>().speed = 2;
        var bull = Body(Make("bull", 10, -5), rigidbody: true);
        var charge = bull.AddComponent<charger>();
        charge.player = player;
        charge.speed = 1;
        // This trigger sits three units above the bull and holds a reference to it.
        Body(Make("bullTrigger", 10, -2), trigger: true).AddComponent<bullTrigger>().bull = bull;

        var enemyBullet = Body(Prefab("enemyBullet"));
        enemyBullet.AddComponent<enemyBullet>();
        Turret(Make("turret", -10, 5), enemyBullet);

        var target = Make("target", -10, -10);
        var bar = target.AddComponent<EnemyHealth>();
        bar.CurrentHealth = 100;
        bar.FullHealthBar = Make("healthBarFrame", -10, -9, target);
        bar.HealthBar = Make("healthBarFill", -10, -9, target);

        // Pickups and the rest of the room.
        var chest = Body(Make("chest", 3, 0), trigger: true).AddComponent<chests>();
        chest.apples = 1;
        chest.souls = 2;
        // The soul prefab given to the chest's fire field is the same one the enemy holds.
        chest.healing = applePrefab;
        chest.fire = soul;
        Body(Make("apple", -3, 0), trigger: true).AddComponent<healing>().heal = 20;
        var shield = Body(Make("shield", 0, 3), trigger: true).AddComponent<Shield>();
        shield.health = 10;
        shield.PlayerPosition = player;
        shield.shieldPowerUp = shield.gameObject;
        Body(Make("door", 0, 10), trigger: true).AddComponent<door>().gameManager = gameManager;
        Body(Make("separator", -10, 0), trigger: true).AddComponent<roomSeparator>();
        Body(Make("wall", 0, -10, tag: "wall"));
        Body(Make("block", 6, 0)).AddComponent<destroyOnImpact>();
        Body(Make("testcollider", -6, 0)).AddComponent<testcollider>();
        Make("fog", 0, -3).AddComponent<poopFarts>();

        // The boss in room2.
        var boss = Make("boss", 20, 5);
        boss.AddComponent<Animator>();
        var brain = boss.AddComponent<bossScript>();
        brain.Head = Body(Make("Head", 20, 6, boss));
        brain.Head.AddComponent<SpriteRenderer>();
        var head = brain.Head.AddComponent<takeDamageBoss>();
        head.health = 30;
        head.visual = brain.Head;
        brain.Hand1 = Make("Hand1", 18, 5, boss);
        brain.Hand2 = Make("Hand2", 22, 5, boss);
        brain.firePoint = Make("bossFirePoint", 20, 4, boss).transform;
        brain.Spawn1 = Make("Spawn1", 16, 2, boss).transform;
        brain.Spawn2 = Make("Spawn2", 24, 2, boss).transform;
        brain.player = player;
        brain.enemybullet = Body(Prefab("bossBullet"), rigidbody: true);
        // A second turret, built on a prefab, so it and its fire point stay outside the scene. It
        // shares the scene turret's enemyBullet prefab.
        brain.turret = Turret(Prefab("turret"), enemyBullet);
        brain.spawnParticle = Prefab("spawnParticle");
        brain.ready = true;

        Make("title", 0, 0).AddComponent<title>().nextLevel = "level1";
    }

    /// <summary>
    /// Wraps Host.Prefab, which keeps the object out of the scene list. Host.Find cannot see it,
    /// Host.Frame runs none of its scripts, and AddComponent does not wake them.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var g = Host.Prefab(name);
        g.tag = tag;
        return g;
    }
}
