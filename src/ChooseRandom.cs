/*
 * On start, randomly activates one of three assigned game objects and deactivates the other two;
 * OpenURL passes a URL to Application.OpenURL.
 */
using UnityEngine;

public class ChooseRandom : MonoBehaviour {
    public GameObject antSmasher;
    public GameObject zigZag;
    public GameObject birdSmasher;

    // Use this for initialization
    void Start()
    {
        // Integer Random.Range excludes its upper bound, so this gives 1, 2 or 3 with equal odds;
        // 3 takes the else branch.
        int gameToPlay = Random.Range(1, 4);
        if (gameToPlay == 1)
        {
            antSmasher.SetActive(true);
            zigZag.SetActive(false);
            birdSmasher.SetActive(false);
        }
        else if (gameToPlay == 2)
        {
            antSmasher.SetActive(false);
            zigZag.SetActive(true);
            birdSmasher.SetActive(false);
        }
        else
        {
            antSmasher.SetActive(false);
            zigZag.SetActive(false);
            birdSmasher.SetActive(true);
        }
    }

    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }


}
