/*
 * Switches to the car's action camera once the car reaches its point; Play shows the loading
 * screen and loads the chosen level.
 */
using UnityEngine;

public class AnimationScene : MonoBehaviour
{

	public GameObject LoadingScreen;
	public GameObject CarReachPoint;
	public GameObject Car;

    void Start()
    {
        
    }

    //animation camera
    void Update()
    {
		// This runs every frame, so the camera switch repeats while the car stays within 0.5
		// units.
		if (Vector3.Distance(CarReachPoint.transform.position,Car.transform.position) <= 0.5f) {
			GameObject.Find ("MainCamera").GetComponent<Camera> ().enabled = false;
			Car.transform.Find ("ActionCamera").gameObject.SetActive (true);
		}
		


    }

	public void Play(){
		LoadingScreen.SetActive (true);
		Application.LoadLevel (LevelSelection.levelLoaded);

	
	}



}
