/*
 * xUnit tests that play GameScene's scene with the console's typed lines, then check UI objects,
 * PlayerPrefs and printed text. xUnit runs the constructor anew for each test, which redirects
 * Console into a StringWriter, wipes PlayerPrefs and builds a scene. Calling Start again mid-test
 * rebuilds on the saved PlayerPrefs, which is how the tests check what survives a restart. Play
 * runs 0.2 s of frames after each line, so key presses and one-frame steps settle before an
 * assertion. Parallel runs are off because engine, Time, Input, AudioListener, Console and the
 * prefs file are static and shared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's scene on empty PlayerPrefs and plays it with the player's typed lines.
public class GameTests
{
    GameEngine game;
    /// <summary>
    /// Collects everything printed, including sound, ad and link lines. Tests clear its builder to
    /// look only at what later lines print.
    /// </summary>
    StringWriter output = new StringWriter();

    /// <summary>
    /// Output is redirected before the build so that its prints are caught, and PlayerPrefs is
    /// wiped first so that no saved progress or points leak in from an earlier test.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Start();
    }

    PoinntCalculater Points => game.GetComponent<PoinntCalculater>();

    void Start()
    {
        game = GameScene.Build();
        GameScene.Run(0.2f);
    }

    void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            GameScene.Do(game, line);
            GameScene.Run(0.2f);
        }
    }

    // Taps the box letters that spell the first letters of the word, in order.
    void Spell(int count)
    {
        // Take(count) spells only the first count letters, and ToList copies them before any tap
        // runs.
        foreach (string letter in game.keyword.Take(count).ToList())
        {
            Play("b " + game.harfler.IndexOf(letter));
        }
    }

    Transform Slot(int i) => game.LayerWord.GetChild(i);
    string SlotText(int i) => Slot(i).GetChild(0).GetComponent<Text>().text;
    string BoxText(int i) => game.WordsLayer.GetChild(i).GetChild(0).GetComponent<Text>().text;
    Button BoxButton(int i) => game.WordsLayer.GetChild(i).GetComponent<Button>();

    [Fact]
    public void StartShowsTheFirstWordUnderTheMenu()
    {
        Assert.Equal("1", game.stg.text);
        Assert.Equal("1", game.lvl.text);
        Assert.Equal("ELMA 1", game.kelime1resim.texture.name);
        Assert.Equal("ELMA 2", game.kelime2resim.texture.name);
        var box = Enumerable.Range(0, 14).Select(BoxText).ToList();
        // Remove takes one match per letter, so each letter of ELMA must be present as often as it
        // occurs.
        Assert.All("ELMA", letter => Assert.True(box.Remove(letter.ToString())));
        Assert.Equal(4, game.LayerWord.childCount);
        // A never-filled slot holds null text, whereas a slot emptied by a take-back holds an
        // empty string, as the take-back test expects.
        Assert.All(Enumerable.Range(0, 4), i => Assert.Null(SlotText(i)));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, game.MenuObject.transform.localPosition.y);
    }

    [Fact]
    public void MenuPlayMovesItAwayAndBackPauses()
    {
        Play("menu");
        // A full second of frames lets the menu finish moving before its y is checked.
        GameScene.Run(1);
        Assert.Equal(9000, game.MenuObject.transform.localPosition.y);
        Assert.Equal(1, Time.timeScale);
        Play("menu");
        GameScene.Run(1);
        Assert.Equal(0, game.MenuObject.transform.localPosition.y);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LetterGoesToTheFirstEmptySlotUntilAllAreFull()
    {
        string letter = BoxText(5);
        Play("b 5");
        Assert.Equal(letter, SlotText(0));
        Assert.False(BoxButton(5).enabled);
        Play("b 6", "b 7", "b 8");
        // Clearing here leaves only the fifth tap's output, which must be the Nope sound alone.
        output.GetStringBuilder().Clear();
        letter = BoxText(9);
        Play("b 9");
        Assert.Equal("[sound] Nope", output.ToString().Trim());
        Assert.Equal(letter, BoxText(9));
        Assert.True(BoxButton(9).enabled);
    }

    [Fact]
    public void TakenBackLetterGoesToTheFirstEmptyBoxPlace()
    {
        string letter = BoxText(7);
        // Box 3 empties first, so the letter from box 7, taken back from slot 1, lands in box 3
        // rather than in its old place.
        Play("b 3", "b 7", "w 1");
        Assert.Equal(letter, BoxText(3));
        Assert.True(BoxButton(3).enabled);
        Assert.Equal("", SlotText(1));
        Assert.False(Slot(1).GetComponent<Button>().enabled);
    }

    [Fact]
    public void SolvedWordPaysTheOfferAndBringsTheNext()
    {
        Play("menu");
        Spell(4);
        Assert.Equal(100, PlayerPrefs.GetInt("pts"));
        Assert.Equal("100", Points.totalpuan.text);
        Assert.Equal(1, PlayerPrefs.GetInt("kelime"));
        Assert.True(game.WinEffect.activeSelf);
        Assert.DoesNotContain("full-screen ad", output.ToString());
        Assert.Equal("2", game.lvl.text);
        Assert.Equal("KEDİ 1", game.kelime1resim.texture.name);
        Assert.All(Enumerable.Range(0, 4), i => Assert.Null(SlotText(i)));
        Assert.NotNull(GameObject.Find("Points(Clone)"));
        GameScene.Run(1);
        Assert.Null(GameObject.Find("Points(Clone)"));
    }

    [Fact]
    public void OfferDropsAtAQuarterAndHalfOfTheTimeAndWhenItRunsOut()
    {
        Play("menu");
        // Counting from the menu line, the offer is still 100 at 3.7 s, 50 at 4.2 s, 20 at 8.2 s,
        // and 10 with an empty bar at 16.2 s.
        GameScene.Run(3.5f);
        Assert.Equal("100", Points.puanyazar.text);
        GameScene.Run(0.5f);
        Assert.Equal("50", Points.puanyazar.text);
        Assert.Equal(Points.timer / Points.timerstart, Points.puanbar.fillAmount);
        GameScene.Run(4);
        Assert.Equal("20", Points.puanyazar.text);
        GameScene.Run(8);
        Assert.Equal("10", Points.puanyazar.text);
        Assert.Equal(0, Points.puanbar.fillAmount);
    }

    [Fact]
    public void NewStartResumesAtTheSavedWordWithTheSavedPoints()
    {
        Play("menu");
        Spell(4);
        Start();
        Assert.Equal("2", game.lvl.text);
        Assert.Equal("KEDİ 1", game.kelime1resim.texture.name);
        Assert.Equal("100", Points.totalpuan.text);
    }

    [Fact]
    public void WordsComeThreeEasyTwoNormalOneHardAndFallBackWhenOneRunsOut()
    {
        string words = "", stages = "";
        // Each pass saves word index i and rebuilds. The expected strings trace a cycle of three
        // easy, two normal and one hard: at i=8 the easy words are used up and the normal PORTAKAL
        // comes, and at i=10 the normal ones are used up and GÖKKUŞAĞI comes.
        for (int i = 0; i < 12; i++)
        {
            PlayerPrefs.SetInt("kelime", i);
            Start();
            words += game.Word + " ";
            stages += game.stg.text;
        }
        Assert.Equal("ELMA KEDİ ARABA KELEBEK ŞEMSİYE BUZDOLABI GÜNEŞ BALIK PORTAKAL ÖĞRETMEN GÖKKUŞAĞI ÇAYDANLIK ", words);
        Assert.Equal("111223112233", stages);
    }

    [Fact]
    public void HintCostsFiftyAndRevealsALetterNeitherRightNorRevealedOnItsSlotForGood()
    {
        // Two ads give 100 points, enough for exactly two hints at 50 each, leaving 0.
        Play("ad", "ad");
        Spell(2);
        Play("hint", "buy", "hint", "buy");
        // Slots 2 and 3, the ones not spelled, each gain one helper child.
        Assert.All(new[] { 2, 3 }, i => Assert.Equal(2, Slot(i).childCount));
        Assert.Equal("0", Points.totalpuan.text);
        Assert.Equal(new[] { 2, 3 }, PlayerPrefsX.GetIntArray("10").OrderBy(i => i));
        // After the rebuild the saved hints M and A return on slots 2 and 3 and slot 0 has no
        // helper. Three more buys can add only slots 0 and 1, so the array ends with each index
        // once.
        Start();
        Assert.Equal("M", Slot(2).GetChild(1).GetChild(0).GetComponent<Text>().text);
        Assert.Equal("A", Slot(3).GetChild(1).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(1, Slot(0).childCount);
        Play("ad", "ad", "ad", "hint", "buy", "hint", "buy", "hint", "buy");
        Assert.Equal(new[] { 0, 1, 2, 3 }, PlayerPrefsX.GetIntArray("10").OrderBy(i => i));
    }

    [Fact]
    public void HintWithoutPointsOpensTheCoinMenu()
    {
        Play("hint", "buy");
        Assert.True(game.ParaMenu.activeSelf);
        Assert.False(game.HarfHelpObje.activeSelf);
        Assert.Contains("[sound] Nope", output.ToString());
        Assert.Empty(PlayerPrefsX.GetIntArray("10"));
    }

    [Fact]
    public void RightLetterTakenBackCanBeRevealedAgainUnlessAHintRevealedIt()
    {
        Play("ad", "ad", "ad", "ad");
        Spell(3);
        // Slot 0 is emptied while slots 1 and 2 keep right letters, so the two hints go to slots 0
        // and 3.
        Play("w 0", "hint", "buy", "hint", "buy");
        Assert.Equal(new[] { 0, 3 }, PlayerPrefsX.GetIntArray("10").OrderBy(i => i));
        Play("b " + game.harfler.IndexOf("E"), "b " + game.harfler.IndexOf("A"));
        // Taking back the first saved hint slot and slot 1's right L lets slot 1 be revealed,
        // while the hinted slot is not saved a second time.
        Play("w " + PlayerPrefsX.GetIntArray("10")[0], "w 1", "hint", "buy", "hint", "buy");
        Assert.Equal(new[] { 0, 1, 3 }, PlayerPrefsX.GetIntArray("10").OrderBy(i => i));
    }

    [Fact]
    public void ZoomShowsThePictureAndEscapeClosesTheDialogs()
    {
        Play("zoom 2");
        Assert.True(game.ZoomObject.activeSelf);
        Assert.Equal("ELMA 2", game.ZoomPhoto.texture.name);
        // One esc, seen in the next frame, closes all three dialogs.
        Play("hint", "coins", "esc");
        Assert.False(game.ZoomObject.activeSelf);
        Assert.False(game.HarfHelpObje.activeSelf);
        Assert.False(game.ParaMenu.activeSelf);
    }

    [Fact]
    public void SoundAndMusicButtonsSwitchAndTheSettingsLast()
    {
        Assert.True(Points.musicPlayer.isPlaying);
        Play("music", "mute");
        Assert.False(Points.musicPlayer.isPlaying);
        output.GetStringBuilder().Clear();
        Play("b 0");
        Assert.DoesNotContain("[sound]", output.ToString());
        // After the rebuild the music stays off, sound stays paused, and the buttons' alphas show
        // it, so both settings are saved.
        Start();
        Assert.False(Points.musicPlayer.isPlaying);
        Assert.True(AudioListener.pause);
        Assert.Equal(0.5f, Points.Music.color.a);
        Assert.Equal(1f, Points.Mute.color.a);
        Play("music", "mute");
        Assert.True(Points.musicPlayer.isPlaying);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void RewardedAdAddsFiftyPoints()
    {
        Play("coins", "ad");
        Assert.Equal("50", Points.totalpuan.text);
        Assert.Equal(50, PlayerPrefs.GetInt("pts"));
    }

    [Fact]
    public void FullScreenAdAfterTheFifthWordUnlessAdsAreOff()
    {
        PlayerPrefs.SetInt("kelime", 4);
        Start();
        Play("menu");
        Spell(game.keyword.Count);
        Assert.True(game.GetComponent<TamEkranReklam>().enabled);
        Assert.Contains("full-screen ad", output.ToString());

        output.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("kelime", 4);
        // With ADS set to 2 the word still counts, but the full-screen ad component stays disabled
        // and prints nothing.
        PlayerPrefs.SetInt("ADS", 2);
        Start();
        Play("menu");
        Spell(game.keyword.Count);
        Assert.Equal(5, PlayerPrefs.GetInt("kelime"));
        Assert.False(game.GetComponent<TamEkranReklam>().enabled);
        Assert.DoesNotContain("full-screen ad", output.ToString());
    }

    [Fact]
    public void LinkGoesToOpenURL()
    {
        Play("link https://example.com/kelime");
        Assert.Contains("[link] https://example.com/kelime", output.ToString());
    }

    [Fact]
    public void XKeepsProgressAndPointsOutsideTheEditor()
    {
        Play("menu");
        Spell(4);
        // Application.isEditor is false here, so x must keep the saved word and points, and the
        // next build starts on KEDİ.
        Play("x");
        Assert.Equal(1, PlayerPrefs.GetInt("kelime"));
        Assert.Equal(100, PlayerPrefs.GetInt("pts"));
        Start();
        Assert.Equal("KEDİ", game.Word);
    }
}
