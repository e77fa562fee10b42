/*
 * xUnit checks of each script, run through Program's scene helpers. They advance stub time for the
 * signal, move the car for the cameras, call Play for level loading, and send pause messages while
 * the console is captured. The scene list, Time and PlayerPrefs are static, so state carries over
 * between tests.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Program;

public class JobTests
{
    [Fact]
    public void SignalLightsOneLampAtATimeOnItsTimes()
    {
        var (signal, _, _) = Scene();
        // Totals from the start are 0.9, 1.1, 8.4, 8.6, 16.1 and 23.6 s, bracketing each lamp
        // change.
        foreach (var (wait, lit) in new[] { (0.9f, ""), (0.2f, "red hazard"), (7.3f, "red hazard"), (0.2f, "yellow hazard"), (7.5f, "green"), (7.5f, "red hazard") })
        {
            Time.Advance(wait);
            Assert.Equal(lit, Lit(signal));
        }
    }

    [Fact]
    public void CameraSwitchesWithinHalfAUnit()
    {
        var (_, intro, _) = Scene();
        // 0.51 keeps the main camera and 0.5 switches, so the switch happens at 0.5 itself.
        Assert.Equal("main True, action False", MoveCar(intro, 0.51f));
        Assert.Equal("main False, action True", MoveCar(intro, 0.5f));
    }

    [Fact]
    public void PlayShowsLoadingScreenAndLoadsLevel()
    {
        var (_, intro, _) = Scene();
        LevelSelection.levelLoaded = 3;
        intro.Play();
        Assert.Equal((true, 3), (intro.LoadingScreen.activeSelf, Application.loadedLevel));
    }

    [Fact]
    public void AppPausedLogsTimeAwayAndResetsOnQuit()
    {
        var (_, _, pauser) = Scene();
        var log = new StringWriter();
        Console.SetOut(log);
        pauser.SendMessage("OnApplicationPause", false);
        pauser.SendMessage("OnApplicationPause", true);
        // pausedAt is one second before the current hour: at 14:20:05 it is 13:59:59, so away is
        // 0:20:06, logged as "0:20:6".
        DateTime before = DateTime.Now, pausedAt = before.Date.AddHours(before.Hour).AddSeconds(-1);
        foreach (var (field, value) in new[] { ("hour", pausedAt.Hour), ("minute", 59), ("seconds", 59) })
        {
            typeof(AppPaused).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pauser.GetComponent<AppPaused>(), value);
        }
        pauser.SendMessage("OnApplicationPause", false);
        // The clock may tick before the resume, so either time's text passes.
        Assert.Contains(log.ToString().Trim(), new[] { before, DateTime.Now }.Select(now => $"resume: {now - pausedAt:h\\:m\\:s}"));
        pauser.SendMessage("OnApplicationQuit");
        // The default of 1 shows the key was set to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("FirstTime", 1));
    }
}
