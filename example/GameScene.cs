// The start. Engine scenes are not written, so this does Unity's part and no more: it builds the scene's objects
// and fills the scripts' public fields as the Inspector would, turns typed lines into a player's taps and keys,
// runs the frames, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hosts the scene in place of Unity: Build wires the objects, Do turns a typed line into a call,
/// Run advances frames, and Screen turns the UI state into text.
/// </summary>
public static class GameScene
{
    // The words by difficulty: 0 easy, 1 normal, 2 hard.
    static string[] words =
    {
        "ELMA KEDİ ARABA GÜNEŞ BALIK",
        "KELEBEK ŞEMSİYE PORTAKAL ÖĞRETMEN",
        "BUZDOLABI GÖKKUŞAĞI ÇAYDANLIK"
    };

    /// <summary>
    /// Reads lines until input ends. After each line it runs frames for the real time the player
    /// took, at least 0.2 s, so the scripts' timers keep pace with the clock. Example: a line typed
    /// 3.7 s after the last print gives Run(3.7), which is 74 frames of 0.05 s.
    /// </summary>
    static void Main()
    {
        GameEngine game = Build();
        // Four frames of 0.05 s, so Start and the first Updates have run before the first screen
        // is printed.
        Run(0.2f);
        Console.WriteLine(Screen(game));
        Stopwatch clock = Stopwatch.StartNew();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            float waited = (float)clock.Elapsed.TotalSeconds;
            // Restarting right after the read means the next reading covers this line's handling
            // and printing plus the wait for the next line.
            clock.Restart();
            Do(game, line.Trim());
            Run(Math.Max(0.2f, waited));
            Console.WriteLine(Screen(game));
        }
    }

    /// <summary>
    /// Makes a fresh scene and fills the scripts' fields. The tests call it again to simulate a
    /// restart, which works because NewScene clears the engine but not PlayerPrefs.
    /// </summary>
    public static GameEngine Build()
    {
        Engine.NewScene();
        GameObject host = new GameObject("GameEngine");
        host.AddComponent<AudioSource>();
        Kelime kelime = host.AddComponent<Kelime>();
        kelime.KelimeDb = new List<Kelime.Kelimeler>();
        // The index into words becomes zorluk, and each word gets two textures named after it:
        // KELEBEK, from words[1], gets zorluk 1 and the textures "KELEBEK 1" and "KELEBEK 2".
        for (int zorluk = 0; zorluk < words.Length; zorluk++)
        {
            foreach (string word in words[zorluk].Split(' '))
            {
                kelime.KelimeDb.Add(new Kelime.Kelimeler { kelime = word, Gorsel1 = new Texture(word + " 1"), Gorsel2 = new Texture(word + " 2"), zorluk = zorluk });
            }
        }
        PoinntCalculater points = host.AddComponent<PoinntCalculater>();
        GameEngine game = host.AddComponent<GameEngine>();
        // Engine.Frame skips disabled behaviours, so GameEngine gets neither Start nor Update
        // while enabled is false, and the same holds for TamEkranReklam below.
        game.enabled = false;
        host.AddComponent<TamEkranReklam>().enabled = false;

        game.WordsLayer = new GameObject("WordsLayer").transform;
        // Fourteen letter buttons whose id equals their child index, which is the N of "b N" and
        // of Screen's box numbers.
        for (int i = 0; i < 14; i++)
        {
            Harf harf = Letter("Letter", game.WordsLayer);
            harf.inbox = true;
            harf.id = i;
        }
        // Prefabs is inactive, so nothing under it is activeInHierarchy: Engine.Frame runs no
        // scripts there and GameObject.Find skips it. A copy keeps the original's own activeSelf
        // but takes the parent it is given.
        Transform prefabs = Child("Prefabs", null, false).transform;
        game.EmptyLetter = Letter("EmptyLetter", prefabs).gameObject;
        game.HelperLetter = Child("HelperLetter", prefabs, true);
        // Screen reads a shown helper's letter from child 0, so this Text must stay the first
        // child.
        Child("Text", game.HelperLetter.transform, true).AddComponent<Text>();
        game.LayerWord = new GameObject("LayerWord").transform;
        game.WordVisual = new List<GameObject>();
        game.MenuObject = new GameObject("MainMenu").AddComponent<MainMenu>();
        game.ParaMenu = Child("ParaMenu", null, false);
        game.WinEffect = Child("WinEffect", null, false);
        game.HarfHelpObje = Child("HarfHelpObje", null, false);
        game.ZoomObject = Child("ZoomObject", null, false);
        game.ZoomPhoto = Child("ZoomPhoto", game.ZoomObject.transform, true).AddComponent<RawImage>();
        game.kelime1resim = new GameObject("Picture1").AddComponent<RawImage>();
        game.kelime2resim = new GameObject("Picture2").AddComponent<RawImage>();
        game.stg = new GameObject("Stage").AddComponent<Text>();
        game.lvl = new GameObject("Level").AddComponent<Text>();
        game.filled_sp = new Sprite("filled");
        game.emtpy_sp = new Sprite("empty");
        game.click = new AudioClip("click");
        game.clickback = new AudioClip("clickback");
        game.win = new AudioClip("win");
        game.Nope = new AudioClip("Nope");

        points.puanyazar = Child("Points", new GameObject("PointsPanel").transform, true).AddComponent<Text>();
        points.puanbar = new GameObject("PointsBar").AddComponent<Image>();
        points.totalpuan = new GameObject("Total").AddComponent<Text>();
        points.Music = new GameObject("MusicButton").AddComponent<Image>();
        points.Mute = new GameObject("MuteButton").AddComponent<Image>();
        points.musicPlayer = new GameObject("MusicPlayer").AddComponent<AudioSource>();
        points.musicPlayer.Play(); // Play On Awake, as set in the Inspector
        points.green = new Color(0.2f, 0.8f, 0.2f, 1f);
        points.orange = new Color(1f, 0.6f, 0f, 1f);
        points.bronze = new Color(0.8f, 0.5f, 0.2f, 1f);
        return game;
    }

    static GameObject Child(string name, Transform parent, bool active)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// Builds a tappable letter in the layout that Screen and the tests read: Image and Button on
    /// the object, its Text as child 0, and Harf added last.
    /// </summary>
    static Harf Letter(string name, Transform parent)
    {
        GameObject letter = Child(name, parent, true);
        letter.AddComponent<Image>();
        letter.AddComponent<Button>();
        Child("Text", letter.transform, true).AddComponent<Text>();
        return letter.AddComponent<Harf>();
    }

    // One typed line: one tap or key, as the scene's buttons and keys would call the scripts.
    public static void Do(GameEngine game, string line)
    {
        // Splitting into at most two parts keeps the rest of the line whole, so "link A B" passes
        // "A B". A line without a space gets an empty argument.
        string[] parts = line.Split(' ', 2);
        string argument = parts.Length > 1 ? parts[1] : "";
        PoinntCalculater points = game.GetComponent<PoinntCalculater>();
        switch (parts[0])
        {
            case "b": Tap(game.WordsLayer, argument); break;
            case "w": Tap(game.LayerWord, argument); break;
            case "menu": game.ToggleMenu(); break;
            case "hint": game.HarfMenuToggle(); break;
            case "buy": game.harfhelp(); break;
            case "coins": game.ParaMenuOpen(); break;
            case "ad": OdulluReklamServisi.Show(points.OdulluReklam); break;
            // Any argument other than "2", including none, zooms picture 1.
            case "zoom": game.ZoomOpen(argument == "2" ? game.kelime2resim.texture : game.kelime1resim.texture); break;
            case "mute": points.Muter(); break;
            case "music": points.musicToggle(); break;
            case "link": game.OpenLink(argument); break;
            // This only queues the key. Input.GetKeyDown reports it during the next frame, which
            // the Run after Do supplies.
            case "esc": Engine.Press("escape"); break;
            case "x": Engine.Press("x"); break;
            case "": break;
            default: Console.WriteLine("? b N, w N, menu, hint, buy, coins, ad, zoom 1, zoom 2, mute, music, link URL, esc, x"); break;
        }
    }

    /// <summary>
    /// Quietly ignores a non-number, an index outside 0..childCount-1 and a disabled button.
    /// Example: with 14 box letters, "b 14" does nothing.
    /// </summary>
    static void Tap(Transform layer, string argument)
    {
        if (int.TryParse(argument, out int n) && n >= 0 && n < layer.childCount)
        {
            Button button = layer.GetChild(n).GetComponent<Button>();
            if (button.enabled)
            {
                button.onClick.Invoke();
            }
        }
    }

    // Runs the world's frames, 0.05 s at the most each.
    public static void Run(float seconds)
    {
        // Each frame is at most 0.05 s and the last one takes the remainder: Run(0.12f) gives
        // 0.05, 0.05 and about 0.02. The 0.0001 floor stops float leftovers from adding a
        // near-zero frame.
        for (; seconds > 0.0001f; seconds -= 0.05f)
        {
            Engine.Frame(Math.Min(seconds, 0.05f));
        }
    }

    // What a renderer would show, read from the UI objects.
    public static string Screen(GameEngine game)
    {
        PoinntCalculater points = game.GetComponent<PoinntCalculater>();
        string slots = "";
        for (int i = 0; i < game.LayerWord.childCount; i++)
        {
            Transform slot = game.LayerWord.GetChild(i);
            // A slot's children after the first are helper letters. The first whose
            // localPosition.x is not 9999 is shown in brackets in place of the slot's own letter.
            // A slot with only its Text child gives an empty range and so no helper.
            Transform helper = Enumerable.Range(1, slot.childCount - 1).Select(slot.GetChild).FirstOrDefault(h => h.localPosition.x != 9999);
            string letter = slot.GetChild(0).GetComponent<Text>().text;
            // Null or empty text prints as "_", so "E _ _ A" shows two filled slots out of four.
            slots += " " + (helper != null ? "(" + helper.GetChild(0).GetComponent<Text>().text + ")" : string.IsNullOrEmpty(letter) ? "_" : letter);
        }
        string box = "";
        for (int i = 0; i < game.WordsLayer.childCount; i++)
        {
            string letter = game.WordsLayer.GetChild(i).GetChild(0).GetComponent<Text>().text;
            box += " " + i + ":" + (string.IsNullOrEmpty(letter) ? "_" : letter);
        }
        // Ten cells from the fill amount: 0.46 rounds to 5, giving "#####.....".
        int bar = (int)Math.Round(points.puanbar.fillAmount * 10);
        float menuY = game.MenuObject.transform.localPosition.y;
        // Only the exact y values 0 and 9000 get their own labels, and any other y reads as
        // moving.
        List<string> shown = new List<string> { menuY == 0 ? "menu" : menuY == 9000 ? "menu moved away" : "menu moving" };
        if (game.HarfHelpObje.activeInHierarchy) shown.Add("hint dialog (buy a letter for 50 points)");
        if (game.ParaMenu.activeInHierarchy) shown.Add("coin menu");
        if (game.ZoomObject.activeInHierarchy) shown.Add("zoom: " + game.ZoomPhoto.texture.name);
        if (game.WinEffect.activeInHierarchy) shown.Add("win effect");
        return "Stage " + game.stg.text + ", level " + game.lvl.text + "   pictures: " + game.kelime1resim.texture.name + " | " + game.kelime2resim.texture.name
            + "\nWord:" + slots
            + "\nBox: " + box
            + "\nPoints on offer: " + points.puanyazar.text + " [" + new string('#', bar) + new string('.', 10 - bar) + "]   total: " + points.totalpuan.text
            + "\nShown: " + string.Join(", ", shown)
            + "\nMusic " + (points.musicPlayer.isPlaying ? "on" : "off") + ", sound " + (AudioListener.pause ? "off" : "on") + "\n";
    }
}
