using UnityEngine;

public class rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // This counts loads of scenes holding this object; ratesplash prompts when the count is
        // exactly 3.
        PlayerPrefs.SetInt("rate", PlayerPrefs.GetInt("rate") + 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
