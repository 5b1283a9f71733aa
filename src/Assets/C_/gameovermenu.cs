/*
 * After the player dies (playerdie.move false), slides game-over panels into place at 20 units per
 * second. The up and gmt panels move down, and the down and gm panels move up, each until it
 * passes its threshold.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class gameovermenu : MonoBehaviour {
    float speed;

    public bool up, down,gm,gmt;

    public InterstitialAd interstitial;
    // Use this for initialization
    void Start () {
        speed = 20.0f;
       
        

    }
	
	// Update is called once per frame
	void Update () {

        if (playerdie.move == false)
        {
            if (up == true)
            {
                // The move stops only once y drops below 5.3, so the panel can overshoot by one
                // frame's step. At 60 fps that step is about 0.33 units.
                if(this.transform.position.y >= 5.3f)
                {
                    this.transform.Translate(Vector3.down * speed * Time.smoothDeltaTime);
                }
               



            }

             if (gmt == true)
            {
                if (this.transform.position.y >= 6.94f)
                {
                    this.transform.Translate(Vector3.down * speed * Time.smoothDeltaTime);
                }




            }


            if (down == true)
            {
                if (this.transform.position.y <= -5.8)
                {
                    this.transform.Translate(Vector3.up * speed * Time.smoothDeltaTime);
                }



            }

            if (gm == true)
            {
                // gm panels rise until y passes -8, in the same way that down panels stop at -5.8.
                if (this.transform.position.y <= -8f)
                {
                    this.transform.Translate(Vector3.up * speed * Time.smoothDeltaTime);
                }



            }
        }
    }
}
