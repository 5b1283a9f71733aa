/*
 * Hides the rating prompt at start. When the saved rate counter equals 3, it blocks the menu
 * buttons and shows the prompt one second later, resetting the counter.
 */
using UnityEngine;
using System.Collections;

public class ratesplash : MonoBehaviour {

    public GameObject rates;


    // Use this for initialization
    void Start () {
         
    rates.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {

        // A new coroutine starts every frame during that second. The first one to finish resets
        // the counter and stops the rest.
        if(PlayerPrefs.GetInt("rate") == 3)
        {
            StartCoroutine(go());

            ratebtn.menugo = true;
        }

	}

    IEnumerator go()
    {
        yield return new WaitForSeconds(1f);
        rates.gameObject.SetActive(true);

        PlayerPrefs.SetInt("rate", 0);

        StopAllCoroutines();
    }
}
