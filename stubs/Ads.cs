// Stand-ins for the ad services, which are not rebuilt here: they only write to the console that an ad is shown.
using System;
using UnityEngine;

// The full-screen ad that GameEngine starts after every fifth solved word.
public class TamEkranReklam : MonoBehaviour
{
    public void StartAdSession()
    {
        Console.WriteLine("[ad stand-in] full-screen ad shown");
    }
}

// The rewarded ad of the coin menu: it is always watched to the end, and pays the reward it is given.
public static class OdulluReklamServisi
{
    public static void Show(Action reward)
    {
        Console.WriteLine("[ad stand-in] rewarded ad watched");
        reward();
    }
}
