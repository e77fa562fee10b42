using UnityEngine;
using System;

public class AppPaused : MonoBehaviour {

    private bool isPaused;
    private bool isFocused;
    private int hour;
    private int mint;
    private int seconds;
    static bool FirstTime;
	void Awake ()
	{
		DontDestroyOnLoad(this);
	}

    void OnApplicationPause(bool pauseStatus)
    {

        // The flag is kept in PlayerPrefs and reset to 0 on quit, so the first resume after launch
        // only records the time.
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

            // Each clock field is subtracted on its own: pausing at 10:59:50 and resuming at
            // 11:00:05 logs 1:-59:5.
            hour = (int)(DateTime.Now.Hour - hour);
            mint = (DateTime.Now.Minute - mint);
            seconds = (DateTime.Now.Second - seconds);
            if (seconds < 0)
            {
                seconds = (DateTime.Now.Second);
            }
            string planettime = hour.ToString() + ":" + mint.ToString() + ":" + seconds.ToString();
            Debug.Log("resume: " + planettime);

        }
        else
        {
            hour = (DateTime.Now.Hour);
            mint = (DateTime.Now.Minute);
            seconds = (DateTime.Now.Second);
        }
        isPaused = pauseStatus;
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("FirstTime", 0);
    }

}
