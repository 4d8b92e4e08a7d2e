/*
 * Runs a word-guessing round. It picks the next answer from difficulty lists, deals its letters
 * plus random fillers onto 14 shuffled tiles, and builds one empty slot per letter. Clicking a
 * tile moves its letter into the first empty slot, and clicking a slot sends the letter back to
 * the first empty tile. After each placement a coroutine compares the slots with the answer; on a
 * full match it saves progress and loads the next word. Hinted positions are stored in PlayerPrefs
 * under a key made from stage and kelime, so Start and GenerateWord must follow the same six-word
 * difficulty cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public class GameEngine : MonoBehaviour
{
    /// <summary>
    /// Filler letters for unused tiles are drawn uniformly from this string; Start assigns the same
    /// value again.
    /// </summary>
    private string alphabet = "ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ";
    public string Word;
    public List<string> keyword;
    /// <summary>
    /// Letters currently in the answer slots, indexed by position; null marks an empty slot.
    /// </summary>
    public List<string> plyword;
    /// <summary>
    /// Letters on the 14 pool tiles, indexed like WordsVisual; null marks a tile whose letter now
    /// sits in a slot.
    /// </summary>
    public List<string> harfler;
    /// <summary>
    /// Answer slot objects in position order; the list is cleared on each win, so index i always
    /// matches slot id i and plyword[i].
    /// </summary>
    public List<GameObject> WordVisual;
    public GameObject[] WordsVisual;
    public Transform WordsLayer;
    public GameObject EmptyLetter;
    public GameObject HelperLetter;
    public GameObject ParaMenu;
    public GameObject WinEffect;
    public MainMenu MenuObject;
    public Transform LayerWord;
    public int stage;
    /// <summary>
    /// Number of words solved, saved under the kelime key; it is also part of the hint storage key.
    /// </summary>
    public int kelime;
    public RawImage kelime1resim;
    public RawImage kelime2resim;
    public Sprite filled_sp;
    public Sprite emtpy_sp;
    public AudioClip click;
    public AudioClip clickback;
    public AudioClip win;
    public AudioClip Nope;
    public Text stg;
    public Text lvl;
    public GameObject HarfHelpObje;
    public GameObject ZoomObject;
    public RawImage ZoomPhoto;
    /// <summary>
    /// Count of filled answer slots, used to refuse tile clicks once every slot holds a letter.
    /// </summary>
    public int pressed;
    /// <summary>
    /// Answer positions a hint may still reveal; it excludes positions already hinted or already
    /// holding the correct letter.
    /// </summary>
    public List<int> secilecekler;
    /// <summary>
    /// Hinted positions of the current word, refreshed by CheckForHelps and consulted when a slot
    /// is emptied.
    /// </summary>
    public int[] ipucu;

    void Start()
    {
        alphabet = "ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ";
        // Caches the pool tiles in child order; at least 14 children are needed because later
        // loops index 0 to 13.
        WordsVisual = new GameObject[WordsLayer.transform.childCount];
        for (int i = 0; i < WordsLayer.transform.childCount; i++)
        {
            WordsVisual[i] = WordsLayer.GetChild(i).gameObject;
        }
        // Replays the selection of every solved word so the lists start at the next unsolved one.
        // The value i+1 modulo 6 picks the tier: 1 to 3 prefer easy, 4 and 5 prefer normal, and 0
        // takes hard, each falling back to harder lists when empty. For kelime 7 this drops three
        // easy, two normal, one hard and one more easy word. It must mirror GenerateWord's choice
        // exactly, or the wrong word is shown.
        kelime = PlayerPrefs.GetInt("kelime");
        for (int i = 0; i < kelime; i++)
        {
            if ((i + 1) % 6 < 4 && (i + 1) % 6 != 0)
            {
                if (GetComponent<Kelime>().KolayKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().KolayKelimeler.Remove(GetComponent<Kelime>().KolayKelimeler[0]);
                }
                else if (GetComponent<Kelime>().NormalKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().NormalKelimeler.Remove(GetComponent<Kelime>().NormalKelimeler[0]);
                }
                else if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
                }
                else
                {

                }
            }
            else if ((i + 1) % 6 < 6 && (i + 1) % 6 != 0)
            {
                if (GetComponent<Kelime>().NormalKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().NormalKelimeler.Remove(GetComponent<Kelime>().NormalKelimeler[0]);
                }
                else if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
                }
                else
                {

                }
            }
            else
            {
                if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
                {
                    GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
                }
                else
                {

                }
            }

        }
        GenerateWord();
        // Time.timeScale 0 leaves the game paused until ToggleMenu sets it to 1.
        Time.timeScale = 0;
    }
    void Update()
    {
        // In the Editor only, X wipes all PlayerPrefs, including saved progress, points and hints.
        if (Application.isEditor && Input.GetKeyDown("x"))
        {
            PlayerPrefs.DeleteAll();
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape closes the zoom, hint and ParaMenu overlays together if any of them is open.
            if (ZoomObject.activeInHierarchy || HarfHelpObje.activeInHierarchy || ParaMenu.activeInHierarchy)
            {
                ZoomObject.SetActive(false);
                HarfHelpObje.SetActive(false);
                ParaMenu.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Sets up the round for word number kelime. It takes the front entry of the tier chosen by the
    /// six-word cycle, sets stage to 1, 2 or 3 for the list it came from, and removes that entry so
    /// the next call advances. If every eligible list is empty, Word and the images keep their
    /// previous values.
    /// </summary>
    void GenerateWord()
    {
        pressed = 0;
        if ((kelime + 1) % 6 < 4 && (kelime + 1) % 6 != 0)
        {
            if (GetComponent<Kelime>().KolayKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().KolayKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().KolayKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().KolayKelimeler[0].Gorsel2;
                stage = 1;
                GetComponent<Kelime>().KolayKelimeler.Remove(GetComponent<Kelime>().KolayKelimeler[0]);
            }
            else if (GetComponent<Kelime>().NormalKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().NormalKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().NormalKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().NormalKelimeler[0].Gorsel2;
                stage = 2;
                GetComponent<Kelime>().NormalKelimeler.Remove(GetComponent<Kelime>().NormalKelimeler[0]);
            }
            else if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().ZordKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel2;
                stage = 3;
                GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
            }
            else
            {

            }
        }
        else if ((kelime + 1) % 6 < 6 && (kelime + 1) % 6 != 0)
        {
            if (GetComponent<Kelime>().NormalKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().NormalKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().NormalKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().NormalKelimeler[0].Gorsel2;
                stage = 2;
                GetComponent<Kelime>().NormalKelimeler.Remove(GetComponent<Kelime>().NormalKelimeler[0]);
            }
            else if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().ZordKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel2;
                stage = 3;
                GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
            }
            else
            {

            }
        }
        else
        {
            if (GetComponent<Kelime>().ZordKelimeler.Count > 0)
            {
                Word = GetComponent<Kelime>().ZordKelimeler[0].kelime;
                kelime1resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel1;
                kelime2resim.texture = GetComponent<Kelime>().ZordKelimeler[0].Gorsel2;
                stage = 3;
                GetComponent<Kelime>().ZordKelimeler.Remove(GetComponent<Kelime>().ZordKelimeler[0]);
            }
            else
            {

            }
        }


        stg.text = stage.ToString();
        // The level label is one-based: after two solved words kelime is 2 and the label reads 3.
        lvl.text = (kelime + 1).ToString();
        keyword = new List<string>();
        for (int i = 0; i < Word.Length; i++) keyword.Add(Word[i].ToString());
        // Slots start empty, as a list of Word.Length nulls.
        plyword = new List<string>(new string[Word.Length]);
        secilecekler = new List<int>(keyword.Count);
        GetComponent<PoinntCalculater>().Zamanla(keyword.Count,stage+1);
        for (int i = 0; i < keyword.Count; i++)
        {
            secilecekler.Add(i);
        }
        // Positions already hinted for this word are stored under stage followed by kelime; for
        // example, stage 2 and kelime 14 give key 214. They are dropped from the candidates so a
        // hint never repeats a position.
        if (PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString()).Length > 0)
        {
            int[] hints = PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString());
            for (int i = 0; i < hints.Length; i++)
            {
                secilecekler.Remove(hints[i]);
            }
        }
        harfler = new List<string>();
        // Builds the 14 tile letters, with the word's letters first and random fillers after. A
        // 4-letter word gives 4 answer letters and 10 fillers; letters past the fourteenth of a
        // longer word never reach a tile.
        for (int i = 0; i < 14; i++)
        {
            if (Word.Length >= i + 1)
            {
                harfler.Add(Word[i].ToString());
            }
            else
            {
                harfler.Add((alphabet[UnityEngine.Random.Range(0, alphabet.Length)]).ToString());
            }
        }
        // Shuffling must come before putlettersinbox, which copies harfler onto the tiles in index
        // order.
        RandomizeKelimeler();
        putlettersinbox();
    }
    /// <summary>
    /// Fisher–Yates shuffle: Random.Range with int arguments excludes the maximum, so index i swaps
    /// with a random index from i to the end, giving every ordering an equal chance.
    /// </summary>
    public void RandomizeKelimeler()
    {
        for (int i = 0; i < harfler.Count; i++)
        {
            string temp = harfler[i];
            int randomIndex = UnityEngine.Random.Range(i, harfler.Count);
            harfler[i] = harfler[randomIndex];
            harfler[randomIndex] = temp;
        }
    }
    /// <summary>
    /// Refills all 14 tiles with the shuffled letters and re-enables their buttons, then builds the
    /// answer slots.
    /// </summary>
    void putlettersinbox()
    {

        for (int i = 0; i < 14; i++)
        {
            WordsVisual[i].gameObject.GetComponent<Image>().sprite = filled_sp;
            WordsVisual[i].gameObject.GetComponent<Harf>().mys.text = harfler[i];
            WordsVisual[i].gameObject.GetComponent<Button>().enabled = true;
        }
        createEmptyWord();
    }
    /// <summary>
    /// Creates one slot per letter, 65 units apart and centred on LayerWord, with Harf id set to
    /// the zero-based position. A 5-letter word gives middle 3 and x values of -130, -65, 0, 65 and
    /// 130; a 4-letter word gives middle 2.5 and x values of -97.5, -32.5, 32.5 and 97.5.
    /// </summary>
    void createEmptyWord()
    {
        if (Word.Length % 2 == 1)
        {
            int middle = (Word.Length + 1) / 2;
            print(middle);
            for (int i = 1; i < Word.Length + 1; i++)
            {
                GameObject slot = Instantiate(EmptyLetter, LayerWord.position, Quaternion.identity);
                slot.transform.parent = LayerWord.transform;
                slot.transform.localScale = new Vector3(1, 1, 1);
                slot.transform.localPosition = new Vector3((i - middle) * 65, 0, 0);
                WordVisual.Add(slot);
                slot.GetComponent<Harf>().id = i - 1;
            }
        }
        else
        {
            float middle = (Word.Length + 1) / 2f;
            print(middle);
            for (int i = 1; i < Word.Length + 1; i++)
            {
                GameObject slot = Instantiate(EmptyLetter, LayerWord.position, Quaternion.identity);
                slot.transform.parent = LayerWord.transform;
                slot.transform.localScale = new Vector3(1, 1, 1);
                slot.transform.localPosition = new Vector3((i - middle) * 65, 0, 0);
                WordVisual.Add(slot);
                slot.GetComponent<Harf>().id = i - 1;
            }
        }
        // Words longer than 7 letters shrink the row by 0.07 per extra letter; 10 letters give a
        // scale of 0.79.
        float extraLetters = Word.Length - 7;
        if (extraLetters > 0)
        {
            float s = 1 - extraLetters * 0.07f;
            LayerWord.transform.localScale = new Vector3(s, s, s);
        }
        // Hint markers are attached here because they need the slots just created.
        CheckForHelps();
    }
    /// <summary>
    /// Called by Harf with the clicked object's inbox flag and id. A pool tile (inbox true) moves
    /// its letter into the first empty slot while pressed is below the word length; otherwise the
    /// Nope sound plays. An answer slot (inbox false) gives its letter back to the first empty pool
    /// tile.
    /// </summary>
    public void LetterClicked(bool inbox, int id)
    {
        if (inbox)
        {
            if (pressed < keyword.Count)
            {
                pressed++;
                string letter = harfler[id];
                harfler[id] = null;
                WordsVisual[id].gameObject.GetComponent<Button>().enabled = false;
                WordsVisual[id].gameObject.GetComponent<Harf>().mys.text = string.Empty;
                WordsVisual[id].GetComponent<Image>().sprite = emtpy_sp;
                GetComponent<AudioSource>().PlayOneShot(click);
                putfirstinword(letter);
                print("yukarı");
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(Nope);
            }
        }
        else
        {
            if (pressed >= 0)
            {
                pressed--;
                string letter = plyword[id];
                plyword[id] = null;
                WordVisual[id].gameObject.GetComponent<Button>().enabled = false;
                WordVisual[id].gameObject.GetComponent<Harf>().mys.text = string.Empty;
                WordVisual[id].GetComponent<Image>().sprite = emtpy_sp;
                // Child 1 of a slot is its hint marker. It was parked at x 9999 while the slot was
                // filled and returns to the slot's centre now that the slot is empty.
                if (WordVisual[id].transform.childCount > 1)
                {
                    WordVisual[id].transform.GetChild(1).transform.localPosition = Vector3.zero;
                }
                GetComponent<AudioSource>().PlayOneShot(clickback);
                putfirstinbox(letter);
                // Taking a correct letter out of its own position makes that position eligible for
                // hints again, unless it is already hinted. With ipucu {2, 5}, id 3 reaches the
                // last entry without a match and is added; id 5 matches and is skipped.
                if (letter == keyword[id])
                {
                    print("h");
                    if (ipucu.Length > 0)
                    {
                        for (int i = 0; i < ipucu.Length; i++)
                        {
                            if (ipucu[i] == id)
                            {
                                print("y");
                                break;
                            }
                            else
                            {
                                if (i == ipucu.Length - 1)
                                {
                                    if (id != ipucu[i])
                                    {
                                        secilecekler.Add(id);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        secilecekler.Add(id);
                    }
                }
                print("aşşa");
            }
        }
    }
    /// <summary>
    /// Fills the leftmost empty slot, so a gap left by a removed letter is filled before any later
    /// slot.
    /// </summary>
    void putfirstinword(string let)
    {
        for (int i = 0; i < plyword.Count; i++)
        {
            if (plyword[i] == null)
            {
                plyword[i] = let;
                WordVisual[i].GetComponent<Harf>().mys.text = let;
                WordVisual[i].GetComponent<Button>().enabled = true;
                WordVisual[i].GetComponent<Image>().sprite = filled_sp;
                if (WordVisual[i].transform.childCount > 1)
                {
                    // Moves the hint marker far to the right so it does not show behind the placed
                    // letter.
                    WordVisual[i].transform.GetChild(1).transform.localPosition = new Vector3(9999, 0, 0);
                }
                // Each placement schedules a full-word check; a correct letter in its own position
                // is then removed from the hint candidates.
                checktimer();
                if (plyword[i] == keyword[i])
                {
                    secilecekler.Remove(i);
                }
                break;
            }
        }
    }
    /// <summary>
    /// Returns a letter to the lowest-index empty tile, which need not be the tile it came from.
    /// </summary>
    void putfirstinbox(string let)
    {
        for (int i = 0; i < harfler.Count; i++)
        {
            if (harfler[i] == null)
            {
                harfler[i] = let;
                WordsVisual[i].GetComponent<Harf>().mys.text = let;
                WordsVisual[i].GetComponent<Button>().enabled = true;
                WordsVisual[i].GetComponent<Image>().sprite = filled_sp;
                break;
            }
        }
    }
    void checktimer()
    {
        StartCoroutine(checkforword());
    }
    /// <summary>
    /// After 0.1 seconds of scaled time, compares every slot with the answer. The loop stops at the
    /// first mismatch, and an empty (null) slot never matches, so only a full match reaches the
    /// last index and completes the word.
    /// </summary>
    IEnumerator checkforword()
    {
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < keyword.Count; i++)
        {
            if (keyword[i] != plyword[i])
            {
                break;
            }
            if (i == keyword.Count - 1 && keyword[i] == plyword[i])
            {
                // Slots are destroyed and the list replaced before GenerateWord, so the new word's
                // slots start again at index 0.
                for (int j = 0; j < WordVisual.Count; j++)
                {
                    Destroy(WordVisual[j]);
                }
                WordVisual = new List<GameObject>();
                // kelime is incremented before saving, so the stored value is the next word to
                // play and the next hint key.
                kelime++;
                PlayerPrefs.SetInt("stage", stage);
                PlayerPrefs.SetInt("kelime", kelime);
                GetComponent<PoinntCalculater>().puanver();
                GetComponent<AudioSource>().PlayOneShot(win);
                WinEffect.SetActive(true);
                // After every fifth solved word (kelime 5, 10, and so on), TamEkranReklam is
                // enabled and started, unless PlayerPrefs ADS holds 2.
                if (kelime % 5 == 0 && PlayerPrefs.GetInt("ADS") != 2)
                {
                    GetComponent<TamEkranReklam>().enabled = true;
                    GetComponent<TamEkranReklam>().StartAdSession();
                }
                GenerateWord();
            }

        }
    }
    public void ZoomOpen(Texture show)
    {
        ZoomPhoto.texture = show;
        ZoomObject.gameObject.SetActive(true);
    }
    /// <summary>
    /// Picks a random candidate position, removes it from secilecekler and appends it to the stored
    /// hint array by copying the old entries into an array one longer. With stored {1, 4} and
    /// candidates {0, 2, 3}, picking 3 saves {1, 4, 3}. Nothing is stored when no candidate
    /// remains, but the markers are refreshed either way.
    /// </summary>
    public void LetterHelp()
    {

        if (secilecekler.Count > 0)
        {

            if (PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString()).Length > 0)
            {
                int[] hints = new int[PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString()).Length + 1];
                for (int i = 0; i < PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString()).Length; i++)
                {
                    hints[i] = PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString())[i];
                }
                int picked = secilecekler[UnityEngine.Random.Range(0, secilecekler.Count)];
                secilecekler.Remove(picked);
                hints[hints.Length - 1] = picked;
                PlayerPrefsX.SetIntArray(stage.ToString() + kelime.ToString(), hints);
            }
            else
            {
                int[] hints = new int[1];
                int picked = secilecekler[UnityEngine.Random.Range(0, secilecekler.Count)];
                secilecekler.Remove(picked);
                hints[hints.Length - 1] = picked;
                PlayerPrefsX.SetIntArray(stage.ToString() + kelime.ToString(), hints);
            }
        }

        CheckForHelps();
    }

    /// <summary>
    /// Reloads ipucu from storage and gives each hinted slot a HelperLetter child showing the
    /// correct letter. Slots with more than one child already have a marker and are skipped, so
    /// repeated calls never add one twice. Every stored index must be below WordVisual.Count.
    /// </summary>
    public void CheckForHelps()
    {
        print(stage.ToString() + kelime.ToString());
        ipucu = PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString());
        if (PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString()).Length > 0)
        {
            int[] hints = PlayerPrefsX.GetIntArray(stage.ToString() + kelime.ToString());
            for (int i = 0; i < hints.Length; i++)
            {
                if (WordVisual[hints[i]].transform.childCount > 1)
                {
                    continue;
                }
                GameObject helper = Instantiate(HelperLetter, WordVisual[hints[i]].transform.position, Quaternion.identity);
                helper.transform.parent = WordVisual[hints[i]].transform;
                helper.transform.localScale = new Vector3(1, 1, 1);
                helper.transform.GetChild(0).gameObject.GetComponent<Text>().text = keyword[hints[i]];
            }
        }
    }

    public void HarfMenuToggle()
    {
        if (HarfHelpObje.activeInHierarchy)
        {
            HarfHelpObje.SetActive(false);
        }
        else
        {
            HarfHelpObje.SetActive(true);
        }
    }
    /// <summary>
    /// Spends 50 of the pts value on a hint; with fewer than 50, the ParaMenu overlay opens
    /// instead. The hint chooser closes in both cases.
    /// </summary>
    public void harfhelp()
    {
        if (PlayerPrefs.GetInt("pts") >= 50)
        {

            PlayerPrefs.SetInt("pts", PlayerPrefs.GetInt("pts") - 50);
            GetComponent<PoinntCalculater>().Yaz();
            LetterHelp();
            GetComponent<AudioSource>().PlayOneShot(click);
        }
        else
        {
            ParaMenuOpen();
            GetComponent<AudioSource>().PlayOneShot(Nope);
        }
        HarfHelpObje.SetActive(false);
    }
    public void ParaMenuOpen()
    {
        ParaMenu.SetActive(true);
    }
    #region menuFunctions

    /// <summary>
    /// Flips MenuObject.Open and runs time at scale 1 while Open is true and 0 otherwise. Enabling
    /// MenuObject lets its Update slide the panel to the new position; it disables itself on
    /// arrival.
    /// </summary>
    public void ToggleMenu()
    {
        if (MenuObject.Open)
        {
            Time.timeScale = 0;
            MenuObject.Open = false;
        }
        else
        {
            Time.timeScale = 1;
            MenuObject.Open = true;
        }
        MenuObject.enabled = true;
    }
    public void OpenLink(string link)
    {
        Application.OpenURL(link);
    }
    #endregion menuFunctions
}
