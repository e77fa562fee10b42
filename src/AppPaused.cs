/*
 * Survives scene loads and measures time away: a pause stores the time of day, and a resume
 * replaces it with the elapsed time unless the saved FirstTime flag is 0.
 */
using UnityEngine;
using System;

public class AppPaused : MonoBehaviour {

    private bool isPaused;
    private bool isFocused;
    private int hour;
    private int minute;
    private int seconds;
    static bool FirstTime;
	void Awake ()
	{
		DontDestroyOnLoad(this);
	}

    void OnApplicationPause(bool pauseStatus)
    {

        int isFirstTime = PlayerPrefs.GetInt("FirstTime", 0);

        if (isFirstTime == 0)
        {
            FirstTime = true;

            if (!pauseStatus)
            {
                PlayerPrefs.SetInt("FirstTime", 1);
            }
        }
        else if (isFirstTime == 1)
        {
            FirstTime = false;
        }

        if (!pauseStatus && !FirstTime)
        {

            // Adding a day keeps a gap across midnight positive, and Hours drops the extra day:
            // paused 23:50:00, resumed 00:10:00 gives -23:40 plus one day, so 0:20:0.
            TimeSpan away = DateTime.Now.TimeOfDay - new TimeSpan(hour, minute, seconds) + TimeSpan.FromDays(1);
            hour = away.Hours;
            minute = away.Minutes;
            seconds = away.Seconds;
            Debug.Log("resume: " + hour + ":" + minute + ":" + seconds);

        }
        else
        {
            hour = (DateTime.Now.Hour);
            minute = (DateTime.Now.Minute);
            seconds = (DateTime.Now.Second);
        }
        isPaused = pauseStatus;
    }

    void OnApplicationQuit()
    {
        // Resets the flag for the next launch.
        PlayerPrefs.SetInt("FirstTime", 0);
    }

}
