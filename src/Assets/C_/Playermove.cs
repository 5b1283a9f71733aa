/*
 * Moves the player between an upper lane at y 0.96 and a lower lane at y -1.55 on each new touch,
 * and plays a sound. This only happens while playerdie.move is true and time is not paused. The
 * lower lane also turns the player upside down.
 */
using UnityEngine;

public class Playermove : MonoBehaviour {

    Vector2 tempos;

    public GameObject flip;

    public AudioClip sound;

    AudioSource src;


    void Start()
    {
        tempos = this.transform.position;

        src = this.gameObject.GetComponent<AudioSource>();
    }


    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            // tapstart pauses with timeScale 0, so taps before the game starts are ignored.
            if (playerdie.move == true && Time.timeScale == 1)
            {
                src.PlayOneShot(sound);

                // Exact float comparisons work because y is only ever set to these two literals. A
                // start height matching neither makes every tap do nothing.
                if (this.transform.position.y == 0.96f)
                {
                    tempos.y = -1.55f;

                    this.transform.position = tempos;


                    // 180° about both Y and Z equals a 180° turn about X, which turns the object
                    // upside down.
                    this.transform.rotation = Quaternion.Euler(Vector3.zero + (Vector3.right * 0) + (Vector3.up * 180) + (Vector3.forward * 180));

                }


                else if (this.transform.position.y == -1.55f)
                {
                    tempos.y = 0.96f;

                    this.transform.position = tempos;

                    this.transform.rotation = Quaternion.Euler(Vector3.zero + (Vector3.right * 0) + (Vector3.up * 0) + (Vector3.forward * 0));
                }

            }

        }
    }
}
