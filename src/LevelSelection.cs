/*
 * Static level number that AnimationScene.Play hands to Application.LoadLevel.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    public static int levelLoaded;
}
