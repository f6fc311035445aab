using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The scenes, built from the real classes and wired as Unity's inspector would. Art is a blank
// placeholder; Escape.Load and Персонаж_Оружее.DM_RUK, set by clips in the game, are set here.
public static class Scenes
{
    public static void Register()
    {
        LayerMask.names[8] = "G";
        Engine.Scenes["Menu"] = Menu;
        Engine.Scenes["Loading"] = () => Label("Loading", "LOADING").gameObject.AddComponent<Loading>();
        for (int level = 1; level <= 4; level++)
        {
            Engine.Scenes["G1_L" + level] = () => Level(1);
            Engine.Scenes["G2_L" + level] = () => Level(2);
        }
    }

    // The player and the walls lie on layer G, the one an NPC's line of sight sees.
    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag, layer = tag == "Player" || tag == "ST" ? 8 : 0 };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }

    static GameObject Prefab(GameObject g)
    {
        g.isPrefab = true;
        return g;
    }

    static Rigidbody2D Body(GameObject g, float drag)
    {
        var rb = g.AddComponent<Rigidbody2D>();
        rb.drag = drag;
        return rb;
    }

    static T Solid<T>(GameObject g, float radius) where T : Collider2D, new()
    {
        var c = g.AddComponent<T>();
        c.radius = radius;
        return c;
    }

    static Text Label(string name, string text, GameObject parent = null, bool active = true)
    {
        var t = Obj(name, parent: parent, active: active).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Button(string name, string text, GameObject parent, Action click)
    {
        var b = Label(name, text, parent).gameObject.AddComponent<Button>();
        b.onClick.AddListener(() => click());
        return b;
    }

    static UI_XP Xp(string name, GameObject parent, bool active = true)
    {
        var t = Label(name, "", parent, active);
        var xp = t.gameObject.AddComponent<UI_XP>();
        xp.One = xp.Two = xp.Three = t;
        return xp;
    }

    static void Music(bool effects)
    {
        var g = Obj("Music");
        g.AddComponent<AudioSource>();
        var music = g.AddComponent<Music>();
        music.Clips = new List<AudioClip> { new AudioClip { name = "Track1" }, new AudioClip { name = "Track2" }, new AudioClip { name = "Track3" } };
        var fone = g.AddComponent<Audio_Controller>();
        fone.FoneMusic = fone.FixedUpdateCheck = true;
        if (!effects) return;
        var sound = Obj("Effects");
        sound.AddComponent<AudioSource>().clip = new AudioClip { name = "Shot" };
        sound.AddComponent<Audio_Controller>().FixedUpdateCheck = true;
    }

    static void Menu()
    {
        var menu = Obj("Menu");
        var chapters = menu.AddComponent<Главы>();
        chapters.XP_G1 = Xp("XP_G1", menu);
        chapters.XP_G2 = Xp("XP_G2", menu, false);
        chapters.XP_G3 = Xp("XP_G3", menu, false);
        chapters.Z2 = Label("Lock2", "Chapter 2 locked", menu).gameObject;
        chapters.Z3 = Label("Lock3", "Chapter 3 locked", menu).gameObject;
        for (int n = 1; n <= 3; n++)
        {
            int chapter = n;
            var button = Button("Chapter" + n, "Chapter " + n, menu, () => chapters.Glava(chapter));
            button.interactable = n == 1;
            if (n == 2) chapters.Z2BUT = button;
            if (n == 3) chapters.Z3BUT = button;
            var percent = Label("Percent" + n, "", menu);
            var done = percent.gameObject.AddComponent<Глава_процент>();
            done.Txt = percent;
            done.Gl = n;
        }
        foreach (var fone in new[] { true, false })
        {
            var slider = Obj(fone ? "MusicVolume" : "EffectsVolume", parent: menu).AddComponent<Slider>();
            var audio = slider.gameObject.AddComponent<UI_Audio>();
            audio.FoneMusic = fone;
            slider.onValueChanged.AddListener(v => audio.SetVol());
        }
        var res = Obj("Resolution", parent: menu).AddComponent<Resolution>();
        res.ResL = new List<string>();
        res.sl = Obj("ResSlider", parent: menu).AddComponent<Slider>();
        res.sl.minValue = 1;
        res.txt = Label("ResText", "", menu);
        res.tgl = Obj("FullScreen", parent: menu).AddComponent<Toggle>();
        res.sl.onValueChanged.AddListener(v => res.Vol(0));
        res.tgl.onValueChanged.AddListener(v => res.Vol(-1));
        Button("Apply", "Apply", menu, res.SetRes);
        var quit = menu.AddComponent<UI_MENU>();
        Button("Exit", "Exit", menu, quit.Exit);
        Music(false);
    }

    // One layout for every level of a chapter; chapter 2 fights a zerg pack and the second boss.
    static void Level(int chapter)
    {
        bool first = chapter == 1;
        var ui = Obj("Canvas");
        var ammo = Obj("AMMO_UI", parent: ui).AddComponent<AMMO_UI>();
        ammo.Ammo = Label("Ammo", "", ammo.gameObject, false);
        ammo.Con = ammo.Ammo.gameObject;
        Xp("UI_XP", ui);
        var kills = Obj("UI_kills", parent: ui).AddComponent<UI_kills>();
        kills.Doublekill = Label("Doublekill", "DOUBLE KILL", kills.gameObject, false).gameObject;
        kills.Tripplekill = Label("Tripplekill", "TRIPLE KILL", kills.gameObject, false).gameObject;
        kills.Utrakill = Label("Utrakill", "ULTRA KILL", kills.gameObject, false).gameObject;
        kills.Rampage = Label("Rampage", "RAMPAGE", kills.gameObject, false).gameObject;
        var bonus = Label("UI_BONUS", "0", ui);
        bonus.gameObject.AddComponent<UI_BONUS>().BlueText = bonus;
        var bossUi = Obj("BOSS_UI", parent: ui, active: false).AddComponent<UI_BOSS>();
        bossUi.Anim = bossUi.gameObject.AddComponent<Animator>();
        bossUi.D4 = Label("D4", "[4]", bossUi.gameObject).gameObject;
        bossUi.D3 = Label("D3", "[3]", bossUi.gameObject).gameObject;
        bossUi.D2 = Label("D2", "[2]", bossUi.gameObject).gameObject;
        bossUi.D1 = Label("D1", "[1]", bossUi.gameObject).gameObject;
        var pause = Obj("Pause", parent: ui).AddComponent<Pause>();
        pause.MenuPause = Label("MenuPause", "PAUSE", pause.gameObject, false).gameObject;
        pause.MenuSettings = Obj("MenuSettings", parent: pause.gameObject, active: false);
        Button("Close", "Close", pause.MenuPause, pause.Close);
        Button("Exit", "Exit", pause.MenuPause, pause.Exit);
        var deadUi = Label("DEAD_UI", "YOU DIED - Return restarts", ui, false).gameObject;
        deadUi.AddComponent<Dead>();
        var escapeUi = Label("UI_ESCAPE", "ESCAPE", ui, false).gameObject;
        var escape = escapeUi.AddComponent<Escape>();
        escape.Load = true;
        escape.Glava = chapter;
        Obj("Q_INFO", parent: ui).AddComponent<Animator>();
        var blocks = Label("BLOCKS", "", ui);
        blocks.gameObject.AddComponent<BLOCKS>().Stat = blocks;
        var bossEnd = Label("BOSS_END", "THE END", ui, false).gameObject;
        var burned = Label("DeadEffect", "BURNED", ui, false).gameObject;
        var warning = Label("BossWarning", "!", ui, false).gameObject;

        var cam = Obj("Main Camera", tag: "MainCamera");
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>().orthographicSize = 8;
        var view = cam.AddComponent<Камера>();
        view.XpCam = Obj("XpCam", parent: cam).AddComponent<Camera>();
        view.XpCam.orthographicSize = 8;
        cam.AddComponent<Animator>();
        cam.AddComponent<CameraFilterPack_Blur_DitherOffset>();
        var oldMovie = cam.AddComponent<CameraFilterPack_TV_Old_Movie>();
        oldMovie.enabled = false;
        Music(true);

        var xpDrop = XpDrop(Prefab(Obj("XP")), 5);
        var bullet = Shot(first, xpDrop, 1000);
        var player = Obj("+Персонаж", tag: "Player");
        Solid<BoxCollider2D>(player, 0.4f);
        var pers = player.AddComponent<Персонаж>();
        pers.Ridg2D = Body(player, 0);
        pers.Anim = player.AddComponent<Animator>();
        pers.speed = 5;
        pers.Body = Obj("Body", parent: player).transform;
        pers.Nogi = Obj("Nogi", parent: player).transform;
        pers.Dead_UI = deadUi;
        pers.Dead_Pref = Prefab(Obj("Труп", tag: "PersDead"));
        Body(pers.Dead_Pref, 5);
        Solid<BoxCollider2D>(pers.Dead_Pref, 0.4f);
        var arms = player.AddComponent<Персонаж_Оружее>();
        arms.Ruka = Obj("Ruka", parent: pers.Body.gameObject, active: false);
        arms.Ruka2 = Obj("Ruka2", parent: pers.Body.gameObject, active: false);
        arms.DM_RUK = true;
        arms.Guns = new List<GameObject> { null };
        arms.GunsPrefs = new List<GameObject> { null };
        void Gun(string name, int puls, bool twoHands, Action<GameObject, GameObject> fit)
        {
            var gun = Obj(name, parent: pers.Body.gameObject, active: false);
            arms.Guns.Add(gun);
            int id = arms.Guns.Count - 1;
            arms.GunsPrefs.Add(Pickup(Prefab(Obj(name + "_pick-up")), id, puls, twoHands));
            Pickup(Obj(name + "_pick-up", 2 * id - 6, -2), id, puls, twoHands);
            fit(gun, arms.GunsPrefs[id]);
        }
        void Firearm(string name, int puls, bool twoHands, bool automatic, bool drobovik) => Gun(name, puls, twoHands, (g, pickUp) =>
        {
            var p = g.AddComponent<Пушка>();
            p.Pers = pers.Body;
            p.PrefPul = bullet;
            p.PP = Obj("PP", 0, 1.1f, g).transform;
            p.Automatic = automatic;
            p.Drobovik = drobovik;
        });
        Firearm("Пистолет", 12, false, false, false);
        Firearm("Дробовик", 6, true, false, true);
        Firearm("Автомат", 30, true, true, false);
        // The soap gun and the wrench hurt only chapter 1's NPC and boss, so chapter 2 has guns alone.
        if (first)
        {
            Gun("Мыло", -1, false, (g, pickUp) =>
            {
                var soap = g.AddComponent<Пушка_Мыло>();
                soap.PersGun = arms;
                soap.Pers = pers.Body;
                soap.PP = Obj("PP", 0, 1.1f, g).transform;
                soap.PrefPul = Prefab(Obj("Пуля_Мыло"));
                Solid<BoxCollider2D>(soap.PrefPul, 0.2f);
                var shot = soap.PrefPul.AddComponent<Пуля_Мыло>();
                shot.Ridg2D = Body(soap.PrefPul, 0);
                shot.МылоPref = pickUp;
                shot.speed = 800;
                shot.DMG = 2;
            });
            Gun("Ключ", -1, false, (g, pickUp) =>
            {
                var hit = Obj("Удар", 0, 0.8f, g);
                Solid<BoxCollider2D>(hit, 0.4f);
                var wrench = hit.AddComponent<Рукопашное>();
                wrench.Anim = hit.AddComponent<Animator>();
                wrench.Guns = arms;
                wrench.XP = xpDrop;
                wrench.DMG = 1;
            });
        }

        foreach (var (x, y) in new[] { (0f, -6f), (-10f, 2f), (17f, 6f) })
            Solid<BoxCollider2D>(Obj("Стена", x, y, tag: "ST"), 1);
        foreach (var x in new[] { -3f, 3f })
        {
            var crate = Obj("Коробка", x, 4, tag: "DT");
            Solid<BoxCollider2D>(crate, 0.6f);
            var box = crate.AddComponent<Коробка>();
            box.HP = 3;
            box.A = Obj("Целая", parent: crate);
            box.A.AddComponent<Блок>();
            box.B = Obj("Разбитая", parent: crate, active: false);
            box.B.AddComponent<Блок>().Destroed = true;
            foreach (var dx in new[] { -0.3f, 0.3f })
            {
                var piece = Obj("Кусок", dx, 0, box.B);
                Body(piece, 5);
                piece.AddComponent<Коробка_Кусок>();
            }
        }
        var bonusPickUp = Obj("Bonus", -6, 0);
        Solid<BoxCollider2D>(bonusPickUp, 0.5f);
        bonusPickUp.AddComponent<Bonus>().BonusID = 1;

        var door = Obj("Дверь", 0, 9);
        Body(door, 5);
        door.AddComponent<Дверь>();
        var bossWall = Obj("BossWall", 0, 9, active: false, tag: "ST");
        Solid<BoxCollider2D>(bossWall, 1);
        var exit = Obj("EXIT", 6, 16, active: false);
        Solid<BoxCollider2D>(exit, 1);
        exit.AddComponent<Boss_trigger>().UI_ESCAPE = escapeUi;
        blocks.GetComponent<BLOCKS>().Escape = exit;
        var bossTrigger = Obj("BossTrigger", 0, 11);
        Solid<BoxCollider2D>(bossTrigger, 1);

        var boss = Obj(first ? "BOSS" : "BOSS2", 0, 16, tag: "Boss");
        Solid<BoxCollider2D>(boss, 1.5f);
        if (first)
        {
            var b = boss.AddComponent<BOSS_1>();
            b.HP = 200;
            b.Gun = Obj("Gun", parent: boss).transform;
            b.Gun.gameObject.AddComponent<Boss_Gun>();
            b.P = Obj("P", 0, -2.2f, b.Gun.gameObject).transform;
            b.PrefPul = Shot(true, xpDrop, -800).transform;
            b.SpRen = boss.AddComponent<SpriteRenderer>();
            b.SpRen.sprite = new Sprite { name = "BOSS_4" };
            b.S3 = new Sprite { name = "BOSS_3" };
            b.S2 = new Sprite { name = "BOSS_2" };
            b.S1 = new Sprite { name = "BOSS_1" };
            b.UI_END = bossEnd;
            b.Anim = warning;
            var start = bossTrigger.AddComponent<Boss_trigger_start>();
            (start.Boss, start.Colider, start.UI, start.Door, start.CamScript) = (b, bossWall, bossUi.gameObject, door.GetComponent<Rigidbody2D>(), oldMovie);
            var spawn = Obj("SPAWN", 4, 16).AddComponent<SPAWN>();
            spawn.Boss = b;
            spawn.PrefSpawn = Npc(Prefab(Obj("NPC", tag: "NPC")), bullet, arms.GunsPrefs[1], new List<Transform>()).gameObject;

            var room = new GameObject[] { Obj("Room_In", 12, 6), Obj("Room_Out", 5.5f, 6) };
            var npcs = new List<NPC>();
            foreach (var (x, a, c) in new[] { (10f, 4f, 8f), (14f, 8f, 4f) })
                npcs.Add(Npc(Obj("NPC", x, 6, tag: "NPC"), bullet, arms.GunsPrefs[1], new List<Transform> { Point(x, a), Point(x, c) }, Obj("S_Gun", x, 7).transform));
            for (int i = 0; i < 2; i++)
            {
                Solid<BoxCollider2D>(room[i], i == 0 ? 4 : 1);
                var t = room[i].AddComponent<Триггер_комната>();
                t.NPC = npcs;
                t.OnOff = i == 0;
            }
        }
        else
        {
            var b = boss.AddComponent<BOSS_2>();
            b.enabled = false;
            b.HP = 350;
            Body(boss, 5);
            boss.AddComponent<Animator>();
            b.FirePos = Obj("FirePos", 0, 2, boss).transform;
            b.DeadEffect = burned;
            b.UI_END = bossEnd;
            b.FireGameObject = Obj("Fire", 0, 2.5f, boss, false);
            var fire = b.FireGameObject.AddComponent<FIRE_DEAD>();
            fire.PolCol2D = Solid<PolygonCollider2D>(b.FireGameObject, 1.5f);
            fire.DeadEffect = burned;
            b.FirePref = Prefab(Obj("FIRE_OST"));
            Solid<BoxCollider2D>(b.FirePref, 1.5f);
            b.FirePref.AddComponent<FIRE_OST>().XP = xpDrop;
            foreach (var (name, r) in new[] { ("FireZone", 4f), ("BodyZone", 1.4f) })
            {
                var t = Obj(name, parent: boss).AddComponent<BOSS_2_FIRE_TRIGGER>();
                Solid<BoxCollider2D>(t.gameObject, r);
                t.BOSS = b;
                t.Fire = name == "FireZone";
            }
            var start = bossTrigger.AddComponent<BOSS_TRIGGER_START_2>();
            (start.Boss, start.Colider, start.UI, start.Door, start.CamScript) = (b, bossWall, bossUi.gameObject, door.GetComponent<Rigidbody2D>(), oldMovie);

            var pack = new List<NPC_ZERG>();
            var corpse = XpDrop(Prefab(Obj("ZERG_Труп")), 50);
            Body(corpse, 5);
            foreach (var (x, y) in new[] { (-8f, 4f), (-10f, 5f), (-8f, 6f) })
            {
                var zerg = Obj("ZERG", x, y, tag: "NPC").AddComponent<NPC_ZERG>();
                Solid<BoxCollider2D>(zerg.gameObject, 0.5f);
                zerg.Ridg2D = Body(zerg.gameObject, 5);
                zerg.Anim = zerg.gameObject.AddComponent<Animator>();
                zerg.DEAD_PREF = corpse;
                zerg.HP = 3;
                zerg.ZERGS = pack;
                pack.Add(zerg);
                foreach (var (name, r) in new[] { ("Big", 6f), ("Kill", 0.7f), ("Dead", 0.5f) })
                {
                    var t = Obj(name, parent: zerg.gameObject).AddComponent<NPC_ZERG_TRIGGER>();
                    Solid<BoxCollider2D>(t.gameObject, r);
                    t.NPC = zerg;
                    t.Big = name == "Big";
                    t.Dead = name == "Dead";
                }
            }
        }
    }

    static GameObject Pickup(GameObject g, int id, int puls, bool twoHands)
    {
        Body(g, 5);
        Solid<BoxCollider2D>(g, 0.5f);
        var o = g.AddComponent<Оружее>();
        (o.GunID, o.Puls, o.MaxPuls, o.TwoHands) = (id, puls, puls, twoHands);
        return g;
    }

    static GameObject XpDrop(GameObject g, int xp)
    {
        var drop = g.AddComponent<XP_DEAD>();
        drop.PlusXp = xp;
        var text = Obj("XP_TEXT", 0, 0.5f, g).AddComponent<TextMesh>();
        drop.XP_PREF = text.gameObject.AddComponent<XP_DEAD_PREF>();
        drop.XP_PREF.One = drop.XP_PREF.Two = drop.XP_PREF.Three = text;
        return g;
    }

    static GameObject Shot(bool first, GameObject xp, float speed)
    {
        var g = Prefab(Obj(first ? "Пуля" : "ZERG_PUL"));
        Solid<BoxCollider2D>(g, 0.1f);
        g.AddComponent<SpriteRenderer>();
        var rb = Body(g, 0);
        if (first)
        {
            var p = g.AddComponent<Пуля>();
            (p.XP, p.Ridg2D, p.speed, p.DMG) = (xp, rb, speed, 1);
        }
        else
        {
            g.AddComponent<TrailRenderer>();
            var p = g.AddComponent<ZERG_PUL>();
            (p.XP, p.Ridg2D, p.speed, p.DMG) = (xp, rb, speed, 1);
        }
        return g;
    }

    static Transform Point(float x, float y)
    {
        var g = Obj("ТочкаNPC", x, y);
        Solid<BoxCollider2D>(g, 0.3f);
        g.AddComponent<ТочкаNPC>();
        return g.transform;
    }

    static NPC Npc(GameObject g, GameObject bullet, GameObject gunPickUp, List<Transform> path, Transform cover = null)
    {
        var n = g.AddComponent<NPC>();
        Solid<BoxCollider2D>(g, 0.5f);
        n.Ridg2D = Body(g, 2);
        n.Anim = g.AddComponent<Animator>();
        n.RayPos = Obj("RayPos", 0, 0.3f, g).transform;
        Solid<BoxCollider2D>(Obj("View", parent: g), 5);
        n.Guns = Obj("NPC_GUN", parent: g, active: false);
        var gun = n.Guns.AddComponent<NPC_GUN>();
        (gun.Npc, gun.Pers, gun.PrefPul, gun.PP, gun.Puls, gun.Reload) = (n, g.transform, bullet, Obj("PP", 0, 0.9f, n.Guns).transform, 10, 30);
        n.DEAD_PREF = Prefab(Obj("NPC_Труп"));
        Body(n.DEAD_PREF, 5);
        XpDrop(n.DEAD_PREF, 100);
        (n.GUN_PREF, n.HP, n.Speed, n.S, n.S_Gun) = (gunPickUp, 3, 2, path, cover ?? g.transform);
        return n;
    }
}
