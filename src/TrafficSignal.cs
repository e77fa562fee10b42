/*
 * Cycles a traffic light through red, yellow and green, keeping gameOverCol active except during
 * green.
 */
using UnityEngine;


public class TrafficSignal : MonoBehaviour
{

    /// <summary>
    /// Exactly one flag is true at a time, and Blink passes it on in the order first, second,
    /// third, first.
    /// </summary>
    private bool firstIsActive = true, secondIsActive, thirdIsActive;
    public GameObject redLight;
    public GameObject yellowLight;
    public GameObject greenLight;
    public GameObject gameOverCol;


    // Use this for initialization
    void Start()
    {
        // Each phase lasts 7.5 seconds, so red shows at 1 s, yellow at 8.5 s and green at 16 s.
        InvokeRepeating("Blink", 1f, 7.5f);

    }


    private void Blink()
    {
        if (firstIsActive)
        {
            redLight.SetActive(true);
            yellowLight.SetActive(false);
            greenLight.SetActive(false);
            gameOverCol.SetActive(true);

            firstIsActive = false;
            secondIsActive = true;
        }

        else if (secondIsActive)
        {
            redLight.SetActive(false);
            yellowLight.SetActive(true);
            greenLight.SetActive(false);
            gameOverCol.SetActive(true);

            secondIsActive = false;
            thirdIsActive = true;
        }
        else if (thirdIsActive)
        {
            redLight.SetActive(false);
            yellowLight.SetActive(false);
            greenLight.SetActive(true);
            // Green is the only phase that turns gameOverCol off.
            gameOverCol.SetActive(false);


            thirdIsActive = false;
            firstIsActive = true;
        }
    }

    private void Update()
    {



    }

}
