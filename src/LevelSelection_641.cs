using UnityEngine;

public class LevelSelection_641 : MonoBehaviour
{
    public static int levelLoaded;
}
