/*
 * A Google Play Games button. It activates the platform at start and copies timer.counter into num
 * every frame. On release it either signs in and opens the leaderboard (login) or reports num as a
 * score (post), signing in first if needed. A successful post opens the leaderboard, which runs
 * authentication again. The collider is off while the rating prompt is open.
 */
using UnityEngine;
using GooglePlayGames;

public class googleplay : MonoBehaviour
{
    public bool login, post;

    long num;

    bool lugin;

    void Start()
    {

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

    }
    void Update()
    {
        if (ratebtn.menugo)
        {
            this.gameObject.GetComponent<Collider2D>().enabled = false;
        }
        else
        {
            this.gameObject.GetComponent<Collider2D>().enabled = true;
        }

        // The cast drops the fraction, so a counter of 12.7 is reported as 12.
        num = (long)timer.counter;

    }

    void OnMouseDown()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 0.8f;
    }

    void OnMouseUp()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 1.25f;

        if (login == true)
        { 
                ShowLeaderboard();
           

        }

        if (post == true)
        {
            // If the player isn't signed in, glogin authenticates first and then posts from its
            // callback.
            if (PlayGamesPlatform.Instance.IsAuthenticated() == true)
            {


                Posts();
            }
            else
            {
                glogin();
            }
        }
    }


    void ShowLeaderboard()
    {


        // The callback runs when authentication finishes, so the leaderboard opens only after a
        // successful sign-in.
        Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");

            }
            else
            {
                Debug.Log("google login failed");
            }
        });
        
    }


    void Posts ()
	{
		// The score is reported from num, which holds the truncated counter as of the last Update.
		Social.ReportScore(num, "LEADERBOARD_ID", (bool success) => {
			if (success) {
				ShowLeaderboard(); // After post highscore, it will route you to Leaderboard Scene.
			} else {
                Debug.Log ("post failed");
			}
		});
	}


    void glogin()
    {


        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Posts();


            }
            else
            {
                Debug.Log("google login failed");
            }
        });

    }
}
