/*
 * Runs a per-word countdown that sets how many points a solve is worth, shows that value on a
 * label and a fill bar, and adds points to the total saved under "pts". Zamanla starts the
 * countdown, Update lowers it each frame and picks the value, and puanver adds the current value
 * to the total. Music and mute flags live in PlayerPrefs, where a stored 1 means music off or
 * sound muted. Start applies these flags, and the two toggles flip and reapply them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class PoinntCalculater : MonoBehaviour
{
    public Color green;
    public Color orange;
    public Color bronze;
    public float timer;
    public float timerstart;
    public int zorluk;
    public Text puanyazar;
    public Image puanbar;
    public int puan;
    public Text totalpuan;
    public Image Music;
    public Image Mute;
    public AudioSource musicPlayer;
    // Start is called before the first frame update
    void Start()
    {
        totalpuan.text = PlayerPrefs.GetInt("pts").ToString();
        if (PlayerPrefs.GetInt("Music")==1)
        {
            Music.color = new Color(1f, 1f, 1f, .5f);
            musicPlayer.Stop();
        }
        else
        {
            Music.color = new Color(1f, 1f, 1f, 1f);
            musicPlayer.Play();
        }
        if (PlayerPrefs.GetInt("Mute")  == 1)
        {
            Mute.color = new Color(1f, 1f, 1f, 1f);
            AudioListener.pause=true;
        }
        else
        {
            Mute.color = new Color(1f, 1f, 1f, 0.5f);
            AudioListener.pause = false;
        }
    }
    public void Zamanla(int harfsayisi,int lvl)
    {
        zorluk = lvl;
        // Allows four seconds per letter, so a 5-letter word gets a 20-second countdown.
        timerstart = harfsayisi * 4f;
        timer = timerstart;
    }
    public void OdulluReklam()
    {
        // Adds a flat 50 to the saved total, whatever the timer shows.
        PlayerPrefs.SetInt("pts", PlayerPrefs.GetInt("pts") + 50);

        totalpuan.text = PlayerPrefs.GetInt("pts").ToString();
    }
    public void Yaz()
    {
        totalpuan.text = PlayerPrefs.GetInt("pts").ToString();
    }
    public void puanver()
    {
        PlayerPrefs.SetInt("pts", PlayerPrefs.GetInt("pts") + puan);

        totalpuan.text = PlayerPrefs.GetInt("pts").ToString();
        // Clones the score label at the same spot and parent and attaches puanyokol to the clone,
        // so the live label keeps counting.
        GameObject kopya = Instantiate(puanyazar.gameObject, puanyazar.transform.position, 
            puanyazar.transform.rotation, puanyazar.transform.parent);
        kopya.AddComponent<puanyokol>();
    }
    // Update is called once per frame
    void Update()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            // With timerstart 20, more than 15 s left is worth 100, more than 10 s is worth 50,
            // and anything less is worth 20.
            if (timer>timerstart*0.75f)
            {
                puanyazar.color = green;
                puanyazar.text = "100";
                puan = 100;
            }
            else if(timer>timerstart/2)
            {
                puanyazar.color = orange;
                puanyazar.text = "50";
                puan = 50;
            }
            else
            {
                puanyazar.color = bronze;
                puanyazar.text = "20";
                puan = 20;
            }
            // The bar drains from 1 to 0, so 10 of 20 seconds left gives 0.5.
            puanbar.fillAmount = timer / timerstart;
        }
        else
        {
            // Once time runs out, or before Zamanla is first called, the timer stays at 0 and a
            // solve is worth 10.
            timer = 0;
            puanyazar.color = Color.gray;
            puanyazar.text = "10";
            puan = 10;
            puanbar.fillAmount = 0;
        }
    }
    public void Muter()
    {    
        if (PlayerPrefs.GetInt("Mute")==1)
        {
            PlayerPrefs.SetInt("Mute",0);
        }
        else
        {
            PlayerPrefs.SetInt("Mute", 1);
        }
        // Reapplies the flag that was just flipped, using the same logic as Start, so a full-alpha
        // icon means sound is muted.
        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            Mute.color = new Color(1f, 1f, 1f, 1f);
            AudioListener.pause = true;
        }
        else
        {
            Mute.color = new Color(1f, 1f, 1f, .5f);
            AudioListener.pause = false;
        }
    }

    public void musicToggle()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            PlayerPrefs.SetInt("Music", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Music", 1);
        }
        // A value of 1 means music off, so the icon is dimmed to half alpha and the player is
        // stopped.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            Music.color = new Color(1f, 1f, 1f, 0.5f);
            musicPlayer.Stop();
        }
        else
        {
            Music.color = new Color(1f, 1f, 1f, 1f);
            musicPlayer.Play();
        }
    }
}
