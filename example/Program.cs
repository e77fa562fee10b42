// The example: plays the Unity engine's part and prints what the scripts did.
using UnityEngine;

// Scene builds every object by hand and sends Awake and Start itself, since nothing here plays the
// engine's startup.
var (signal, intro, pauser) = Scene();
// The loop condition is checked before each advance, so time goes 1, 8.5, 16 and then 23.5; the
// last print lands past 20 s.
for (float wait = 1f; Time.time < 20f; wait = 7.5f)
{
    // Advance runs every repeating call that falls due up to the new time, so lamps change between
    // prints.
    Time.Advance(wait);
    Console.WriteLine($"{Time.time} s: {Lit(signal)}");
}
// The reach point sits at the origin, so each distance is the car's gap to it; the tests show the
// cameras switch at 0.5 or less.
foreach (float distance in new[] { 1f, 0.5f, 0f })
{
    Console.WriteLine($"car at {distance}: {MoveCar(intro, distance)}");
}
// The Play test shows Application.loadedLevel taking this value, so this run should report level
// 2.
LevelSelection.levelLoaded = 2;
intro.Play();
Console.WriteLine($"loading screen {intro.LoadingScreen.activeSelf}, level {Application.loadedLevel}");
// Pausing and then resuming makes AppPaused log how long the app was away.
foreach (bool paused in new[] { false, true, false })
{
    pauser.SendMessage("OnApplicationPause", paused);
}
pauser.SendMessage("OnApplicationQuit");

public partial class Program
{
    /// <summary>
    /// Each GameObject adds itself to one static scene list, so objects from earlier Scene calls
    /// stay there too.
    /// </summary>
    static GameObject Make(string name, bool active = true) => new GameObject(name) { activeSelf = active };

    public static (TrafficSignal, AnimationScene, GameObject) Scene()
    {
        var signal = Make("signal").AddComponent<TrafficSignal>();
        signal.redLight = Make("red", false);
        signal.yellowLight = Make("yellow", false);
        signal.greenLight = Make("green", false);
        signal.gameOverCol = Make("hazard", false);
        // GameObject.Find returns the last active match, so the newest MainCamera is the one
        // MoveCar reads.
        Make("MainCamera").AddComponent<Camera>();
        var intro = Make("intro").AddComponent<AnimationScene>();
        intro.Car = Make("Car");
        // MoveCar finds the inactive ActionCamera by name as a child of the car's transform.
        Make("ActionCamera", false).transform.parent = intro.Car.transform;
        intro.CarReachPoint = Make("CarReachPoint");
        intro.LoadingScreen = Make("LoadingScreen", false);
        var pauser = Make("pauser");
        pauser.AddComponent<AppPaused>();
        pauser.SendMessage("Awake");
        signal.gameObject.SendMessage("Start");
        return (signal, intro, pauser);
    }

    /// <summary>
    /// Lists active lamps in the fixed order red, yellow, green, hazard; it gives an empty string
    /// when none is lit.
    /// </summary>
    public static string Lit(TrafficSignal signal) => string.Join(" ", new[] { signal.redLight, signal.yellowLight, signal.greenLight, signal.gameOverCol }.Where(o => o.activeSelf).Select(o => o.name));

    public static string MoveCar(AnimationScene intro, float distance)
    {
        intro.Car.transform.position = new Vector3(distance, 0, 0);
        intro.gameObject.SendMessage("Update");
        return $"main {GameObject.Find("MainCamera").GetComponent<Camera>().enabled}, action {intro.Car.transform.Find("ActionCamera").gameObject.activeSelf}";
    }
}
