// Replacement for PlayerPrefsX, an outside script that no registry serves: just the two calls the game makes,
// an int array kept in PlayerPrefs as a comma-separated string; an unset key gives an empty array.
using System;
using UnityEngine;

public class PlayerPrefsX
{
    public static int[] GetIntArray(string key)
    {
        string value = PlayerPrefs.GetString(key);
        return value == "" ? new int[0] : Array.ConvertAll(value.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] value)
    {
        PlayerPrefs.SetString(key, string.Join(",", value));
    }
}
