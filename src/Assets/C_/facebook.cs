/*
 * A Facebook button. A press shrinks it, and a release restores its size, then either initializes
 * the SDK or posts a feed share, depending on the fbl and fbs flags. The init callback goes
 * straight into a read-permission login. The hide-Unity callback pauses or resumes the game
 * through Time.timeScale. The collider is off while the rating prompt is open, and a login button
 * deactivates itself once the user is logged in.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public class facebook : MonoBehaviour {

    public bool fbl, fbs;
	
	void OnMouseDown()
	{
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 0.8f;
	}

    void OnMouseUp()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 1.25f;


        if (fbl == true)
        {
            FB.Init(setinit, onhideunity);
        }

        // The else branch runs whenever sharing doesn't happen, whether fbs is unset or the user
        // is logged out. A login button therefore reaches FB.Init from both checks.
        if (fbs == true && FB.IsLoggedIn)
        {
            FbShare();
        }
        else
        {
            FB.Init(setinit, onhideunity);
        }

    }


    public void setinit()
    {
        Debug.Log("init done");



        // Both branches call fblogin, so a login is attempted whether or not the SDK reports
        // itself initialized.
        if (FB.IsInitialized)
        {
            Debug.Log("fb initialized");
            fblogin();

        }
        else
        {
            fblogin();
        }
    }

    public void onhideunity(bool isgameshow)
    {


        // A false argument means the game is being hidden, so time is frozen until it is shown
        // again.
        if (!isgameshow)
        {

            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    void fblogin()
    {


        List<string> permissions = new List<string>()
     {
        "public_profile",
        "email",
        "user_friends"
     };

        FB.LogInWithReadPermissions(permissions, AuthCallback);
    }

    public static void FbShare()
    {
        // The share text includes the current timer.counter value.
        FB.FeedShare(
              string.Empty,
              new System.Uri("https://play.google.com/store/apps/details?id=com.example.taptaprush"),
               "Tap Tap Rush",
              "Play this amazing game",
              "I'm got " + timer.counter + " scores! Try to beat me!",
                new System.Uri("https://cdn.example/tap-tap-rush.png"),
              string.Empty,
              LogCallback);
    }

    public static void LogCallback(IResult result)
    {
        // This logs the same message whatever the result holds.
        Debug.Log("it worked");
    }


    void AuthCallback(ILoginResult result)
    {
       

        if (FB.IsLoggedIn)
        {
            Debug.Log("login worked");
        }
        else
        {
            Debug.Log("login fail");
        }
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


        // Deactivating the object also stops this Update from running.
        if (fbl == true && FB.IsLoggedIn)
        {
            this.gameObject.SetActive(false);
        }
    }
}
