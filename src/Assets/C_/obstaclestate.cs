/*
 * An obstacle that turns itself off on entering an enter trigger and plays its sound when the
 * player touches it.
 */
using UnityEngine;

public class obstaclestate : MonoBehaviour {


    public AudioClip sound;

    AudioSource src;
    // Use this for initialization
    void Start () {
        // Start runs once, so once other code activates this object it stays active.
        this.gameObject.SetActive(false);

        src = this.gameObject.GetComponent<AudioSource>();
    }
	

     void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "enter")
        {
            this.gameObject.SetActive(false);
        }

        if (col.gameObject.tag == "Player")
        {
            src.PlayOneShot(sound);

            src.Play();
        }

    }


    
}
