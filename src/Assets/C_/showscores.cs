/*
 * Keeps the saved highscore at least as large as timer.counter every frame. After death, it slides
 * its text label in and fills it: an hs label moves left and shows the high score, and a score
 * label moves right and shows this run's score.
 */
using UnityEngine;

public class showscores : MonoBehaviour {


    public bool score, hs;

    Renderer rend;

    // Use this for initialization

    void Start()
    {
        rend = GetComponent<Renderer>();
        rend.sortingOrder = 9;
    }

    float num;

    // Update is called once per frame
	void Update () {
        // When the two values are equal, the else branch rewrites the same value.
        if(PlayerPrefs.GetFloat("highscore") > timer.counter)
        {
            num = PlayerPrefs.GetFloat("highscore");
        }
        else
        {
            PlayerPrefs.SetFloat("highscore", timer.counter);
            num = PlayerPrefs.GetFloat("highscore");

        }

        if (playerdie.move == false)
        {
            if (hs == true)
            {
                if (this.transform.position.x > 6.66f)
                {
                    // F0 rounds to whole numbers, so 12.6 shows as 13.
                    GetComponent<TextMesh>().text = "High Score: " + num.ToString("F0") + " meters";
                    this.transform.Translate(Vector3.left * 20f * Time.smoothDeltaTime);
                }
            }

            if (score == true)
            {
                // The label moves only while x is below -4.91, so it stops just past that point,
                // as the hs label does at 6.66.
                if (this.transform.position.x < -4.91f)
                {
                    GetComponent<TextMesh>().text = "Your Score: " + timer.counter.ToString("F0") + " meters";
                    this.transform.Translate(Vector3.right * 20f * Time.smoothDeltaTime);
                }
            }
        }
    }
}
