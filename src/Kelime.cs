/*
 * Splits the entries of KelimeDb into three lists by zorluk 0, 1 and 2, keeping their order. It
 * then enables GameEngine, whose Start consumes these lists from the front.
 */
using UnityEngine;
using System.Collections.Generic;

public class Kelime : MonoBehaviour
{
    public List<Kelimeler> KelimeDb;
    public List<Kelimeler> KolayKelimeler;
    public List<Kelimeler> NormalKelimeler;
    public List<Kelimeler> ZordKelimeler;

    [System.Serializable]
    public class Kelimeler
    {
        public string kelime;
        public Texture Gorsel1;
        public Texture Gorsel2;
        public int zorluk;   // 0-kolay , 1-normal , 2-zor
    }

    void Start()
    {
        KolayKelimeler = new List<Kelimeler>();
        NormalKelimeler = new List<Kelimeler>();
        ZordKelimeler = new List<Kelimeler>();
        for (int i = 0; i < KelimeDb.Count; i++)
        {
            if (KelimeDb[i].zorluk == 0)
            {
                KolayKelimeler.Add(KelimeDb[i]);
            }
            // Entries whose zorluk is not 0, 1 or 2 join no list.
            if (KelimeDb[i].zorluk == 1)
            {
                NormalKelimeler.Add(KelimeDb[i]);
            }
            if (KelimeDb[i].zorluk == 2)
            {
                ZordKelimeler.Add(KelimeDb[i]);
            }
        }
        // GameEngine must start after the lists are filled; enabling it here is the hand-off that
        // triggers its Start.
        GetComponent<GameEngine>().enabled = true;
    }

    void Update()
    {

    }
}
