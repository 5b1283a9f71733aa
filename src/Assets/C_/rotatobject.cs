/*
 * Runs a timed loop of rotation animations on anim. go waits five seconds and starts sequence,
 * which plays, pauses and resumes clips on a fixed schedule. Along the way it vibrates, spawns
 * bhole if no object is tagged bh, sets Blackcubemove.speed to 24, and then restarts go. After
 * death, Update disables the animator, stops the loop and eases the rotation back to zero.
 */
using UnityEngine;
using System.Collections;

public class rotatobject : MonoBehaviour {

    public GameObject bhole;
    public Animator anim;
    AnimationState animstate;

    public GameObject[] holecount = new GameObject[10];
    // Use this for initialization
    void Start() {
        StartCoroutine(go());

    }
	
	// Update is called once per frame
	void Update () {
        if(playerdie.move == false)
        {
            anim.enabled = false;
            // Each frame covers a quarter of the remaining angle, so after four frames about 68%
            // of the turn is done (1 − 0.75⁴).
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0f, 0f, 0f), .25f);
            StopAllCoroutines();
        }

       
        // This also eases the rotation back to zero during sequence's pauses, when the animator is
        // disabled.
        if(anim.enabled == false)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0f, 0f, 0f), .25f);
        }

        // holecount is refreshed every frame, and sequence reads it for the bh check.
        holecount = GameObject.FindGameObjectsWithTag("bh");

    }

    IEnumerator go()
    {
        yield return new WaitForSeconds(5f);

        anim.enabled = true;

        anim.Play("rotateanime");
        // go starts sequence and sequence restarts go, so only one chain runs at a time.
        StartCoroutine(sequence());
    }

    IEnumerator sequence()
    {
        yield return new WaitForSeconds(3f);

        anim.Play("rotategol");

        yield return new WaitForSeconds(5f);

        anim.enabled = false;

        yield return new WaitForSeconds(1f);

        anim.enabled = true;

        anim.Play("rotateanime");

        yield return new WaitForSeconds(6f);

        anim.enabled = false;

        yield return new WaitForSeconds(1f);

        anim.enabled = true;

        yield return new WaitForSeconds(6f);

        anim.Play("rotateanimeup");

        Handheld.Vibrate();

        yield return new WaitForSeconds(1.5f);


        anim.Play("rotatenew");

        yield return new WaitForSeconds(8.6f);

        anim.enabled = false;

        yield return new WaitForSeconds(1f);

        anim.enabled = true;

        anim.Play("rotateswing");

        yield return new WaitForSeconds(8f);

        anim.enabled = false;

        yield return new WaitForSeconds(2f);

        // Spawning only when no bh object exists keeps this to one black hole per cycle.
        if (holecount.Length <= 0)
        {
            Instantiate(bhole, this.transform.position, Quaternion.identity);
        }

        yield return new WaitForSeconds(7f);

        Blackcubemove.speed = 24;



        StartCoroutine(go());
    }
}
