/*
 * Counts distance at 20 per second while the player is alive and shows it rounded. After death it
 * drops its sorting order.
 */
using UnityEngine;

public class timer : MonoBehaviour {
    public static float counter;


    Renderer rend;



    void Start()
    {
        rend = GetComponent<Renderer>();
        rend.sortingOrder = 4;

        // counter is static and keeps its value across scene reloads, so it must be reset here.
        counter = 0f;
    }

    void Update () {

        if(playerdie.move == true)
        {
            counter += 20*Time.deltaTime;
        }

        GetComponent<TextMesh>().text = counter.ToString("F0") + " meter";


        if(playerdie.move == false)
        {
            rend.sortingOrder = -4;
        }

    }
}
