/*
 * Stores the current time in PlayerPrefs under CurrentTime and later reports the whole seconds
 * elapsed since then, through the static Instance.
 */
using UnityEngine;
using System;

public class PlaySpinTimeDB
{
    //单例实实
    public static PlaySpinTimeDB Instance = new PlaySpinTimeDB();

    public PlaySpinTimeDB() { }

    public void SaveDate()
    {
        DateTime time = System.DateTime.Now;
        // Stored with the current culture's format, and GetTime parses it back with DateTime.Parse
        // in the current culture.
        PlayerPrefs.SetString("CurrentTime",time.ToString());
    }


    public int GetTime()
    {
        int timelong = 1;
        string currentTime = PlayerPrefs.GetString("CurrentTime");
        if (string.IsNullOrEmpty(currentTime))
        {
            // With no stored time, GetTime returns 180.
            timelong = 180;
        }
        else
        {
            DateTime time1 = DateTime.Parse(currentTime);
            DateTime time2 = System.DateTime.Now;
            // The cast truncates fractional seconds. A system clock set earlier than the stored
            // time gives a negative result.
            timelong = (int)(time2 - time1).TotalSeconds;
        }
        return timelong;
    }
}
