// The start: does Unity's part for Tap Tap Rush through the stand-in engine in stubs/. It builds the
// game's three scenes in code from the game's own scripts, with the values that Unity's editor would
// have set (art, sounds and animations are named placeholders), loads "splash", then reads commands
// from standard input, one a line: wait SECONDS, tap, click NAME, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Game
{
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.Quitted && (line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 2);
            switch (words[0])
            {
                case "wait": Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "tap": Engine.Tap(); break;
                case "click": Engine.Click(words[1]); break;
                case "show": Engine.Show().ForEach(Console.WriteLine); break;
                case "": break;
                default: Console.WriteLine("commands: wait SECONDS, tap, click NAME, show"); break;
            }
        }
    }

    public static void Start()
    {
        Engine.Reset();
        Engine.Scene("splash", BuildSplash);
        Engine.Scene("menu", BuildMenu);
        Engine.Scene("newgame", BuildNewGame);
        Engine.Load(0);
    }

    static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.SetParent(parent?.transform, false);
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    // Something the player touches: it has a Collider2D.
    static GameObject Button(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
    {
        var g = Make(name, x, y, parent, tag);
        g.AddComponent<Collider2D>();
        return g;
    }

    static GameObject Art(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
    {
        var g = Make(name, x, y, parent, tag);
        g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return g;
    }

    static GameObject Text(string name, float x, float y)
    {
        var g = Make(name, x, y);
        g.AddComponent<TextMesh>();
        g.AddComponent<Renderer>();
        return g;
    }

    static void BuildSplash()
    {
        var logo = Art("logo", 0, 0);
        var splash = Make("splash", 0, 0).AddComponent<fader>();
        splash.tex = new[] { new Texture2D { name = "splashscreen" } };
        splash.faderSpeed = 1;
        splash.spr = new Sprite { name = "taptaprush" };
        splash.obj = logo;
    }

    static void BuildMenu()
    {
        Button("play", 0, 1.5f).AddComponent<Menu>().play = true;
        Button("rate", -2, -1).AddComponent<Menu>().rate = true;
        Button("more", 0, -1).AddComponent<Menu>().more = true;
        Button("fb", 2, -1).AddComponent<Menu>().fb = true;
        Button("ld", -2, -3).AddComponent<Menu>().ld = true;
        Button("exit", 2, -3).AddComponent<Menu>().exit = true;
        Button("fblogin", -2, -5).AddComponent<facebook>().fbl = true;
        Button("leaderboard", 2, -5).AddComponent<googleplay>().login = true;
        Make("ads", 0, 0).AddComponent<ads>().isPersistant = true;
        var music = Make("music", 0, 0);
        music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
        music.AddComponent<audio>().isPersistant = true;
        var popup = Art("ratepopup", 0, 0);
        foreach (var ok in new[] { true, false })
        {
            var button = Button(ok ? "ok" : "later", ok ? -1.5f : 1.5f, -1, popup);
            button.AddComponent<Renderer>();
            var rb = button.AddComponent<ratebtn>();
            rb.ok = ok;
            rb.later = !ok;
            rb.target = popup;
        }
        Make("ratesplash", 0, 0).AddComponent<ratesplash>().rates = popup;
        Make("counter", 0, 0).AddComponent<rate>();
    }

    static void BuildNewGame()
    {
        var smoke = Art("smoke", 0, 0);
        smoke.AddComponent<destroy>().smoke = true;
        Engine.Prefab(smoke);
        var player = Art("player", -4, 0.96f, tag: "Player");
        player.AddComponent<Collider2D>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Playermove>().sound = new AudioClip { name = "flip" };
        player.AddComponent<playerdie>().smoke = smoke;
        var gate = Button("tapstart", 0, 0);
        gate.GetComponent<Collider2D>().size = new Vector2(20, 12);
        gate.AddComponent<tapstart>();
        Text("timer", 0, 4).AddComponent<timer>();

        // The ground cube: an obstacle in each lane, shown by obstacles, and an arrow above.
        var cube = Art("cube", 0, 0, tag: "cubes");
        cube.AddComponent<Collider2D>();
        cube.AddComponent<Animator>();
        cube.AddComponent<cubemove>();
        cube.AddComponent<animpattern>();
        var lanes = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            lanes[i] = Art(i == 0 ? "top" : "bottom", 0, i == 0 ? 0.96f : -1.55f, cube, "obstacles");
            lanes[i].AddComponent<Collider2D>();
            lanes[i].AddComponent<AudioSource>();
            lanes[i].AddComponent<obstaclestate>().sound = new AudioClip { name = "hit" };
        }
        cube.AddComponent<obstacles>().spawn = lanes;
        var arrow = Art("arrow", 0, 3, cube);
        arrow.AddComponent<Collider2D>();
        arrow.AddComponent<Animator>();
        arrow.AddComponent<animpattern>().arrow = true;
        arrow.AddComponent<arrowanim>();
        Engine.Prefab(cube);
        Make("spawner", 14, 0).AddComponent<newins>().cubeobj = cube;

        // Markers across both lanes.
        GameObject lastpos = null;
        foreach (var (name, x, y) in new[] { ("startchange", 8f, 0f), ("change", -8f, 0f), ("enter", -6f, 0f), ("destroy", -12f, 0f), ("firstpos", -14f, -3f), ("lastpos", 16f, -3f) })
        {
            var marker = Button(name, x, y, tag: name);
            marker.GetComponent<Collider2D>().size = new Vector2(0.5f, 10);
            if (name == "lastpos") lastpos = marker;
        }
        var strip = Make("strip", 0, -3);
        var scroll = strip.AddComponent<newmove>();
        scroll.scrollSpeed = 10;
        scroll.tileSizeZ = 30;
        for (int i = 0; i < 6; i++)
        {
            var tile = Art("ground" + i, -12 + 5 * i, 0, strip);
            tile.AddComponent<Collider2D>();
            tile.AddComponent<cubepos>().lastpos = lastpos;
        }

        var spark = Art("spark", 0, 0);
        spark.AddComponent<cubemove>();
        spark.AddComponent<destroy1>();
        var sparks = Make("sparks", -4.5f, -0.3f).AddComponent<Instantiatecube>();
        sparks.cube = Engine.Prefab(spark);
        sparks.newspawn = sparks.gameObject;

        var bg = Make("bg", 0, 0);
        bg.AddComponent<Renderer>();
        bg.AddComponent<tiles>().bg = true;
        var floor = Make("floor", 0, -4);
        floor.AddComponent<Renderer>();
        floor.AddComponent<tiles>();
        var glow = Make("glow", 0, 0);
        glow.AddComponent<Renderer>();
        glow.AddComponent<colorchnage>();

        var hole = Art("blackhole", 0, 0, tag: "bh");
        hole.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        hole.AddComponent<blackhole>().sprite = hole.GetComponent<SpriteRenderer>();
        hole.AddComponent<Blackcubemove>();
        var world = Make("world", 0, 0).AddComponent<rotatobject>();
        world.anim = world.gameObject.AddComponent<Animator>();
        world.bhole = Engine.Prefab(hole);

        // Game over: panels and texts wait off screen and slide in when the player dies.
        Art("up", 0, 10).AddComponent<gameovermenu>().up = true;
        Art("top", 0, 12).AddComponent<gameovermenu>().gmt = true;
        var down = Art("down", 0, -10);
        down.AddComponent<gameovermenu>().down = true;
        var bottom = Art("bottom", 0, -12);
        bottom.AddComponent<gameovermenu>().gm = true;
        Text("score", -15, 1).AddComponent<showscores>().score = true;
        Text("highscore", 15, -1).AddComponent<showscores>().hs = true;
        Button("restart", -3, 0, down).AddComponent<restart>().rs = true;
        Button("menu", 0, 0, down).AddComponent<restart>().menu = true;
        Button("lb", 3, 0, down).AddComponent<restart>().lb = true;
        Button("share", -2, 0, bottom).AddComponent<facebook>().fbs = true;
        Button("post", 2, 0, bottom).AddComponent<googleplay>().post = true;
    }
}
