/*
 * Buttons for the rating prompt that turn gray while pressed. On release, ok opens the store page,
 * sets rateyes and sets the saved rate counter to 8. Both ok and later clear menugo and destroy
 * the prompt, which re-enables the other buttons.
 */
using UnityEngine;

public class ratebtn : MonoBehaviour
{
    public bool ok, later;
    public GameObject target;

    public static bool menugo, rateyes = false;

    Renderer ren;

    // Use this for initialization
    void Start () {

        rateyes = false;
        ren = GetComponent<Renderer>();
    }
	

    void OnMouseDown()
    {
        ren.material.color = Color.gray;
    }

    void OnMouseUp()
    {
        ren.material.color = Color.white;
      

        if(ok == true)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.taptaprush");

            rateyes = true;

            // The counter only rises from 8, so ratesplash's equals-3 check no longer fires.
            PlayerPrefs.SetInt("rate", 8);

            menugo = false;

            Destroy(target);
        }
        

        if(later == true)
        {
            menugo = false;

            Destroy(target);
        }
     


    }
}
