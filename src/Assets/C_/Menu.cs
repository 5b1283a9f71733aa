/*
 * A menu button that shrinks while pressed, then restores its size on release and runs the actions
 * chosen by its inspector flags: loading the game scene, opening store or social pages, or
 * quitting. Its collider is switched off while the rating prompt has set ratebtn.menugo, so taps
 * can't reach it then.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public bool play, rate, more, fb, ld, exit;

    void Update()
    {
        // This re-evaluates every frame, so the button becomes clickable again as soon as menugo
        // clears.
        if (ratebtn.menugo)
        {
            this.gameObject.GetComponent<Collider2D>().enabled = false;
        }
        else
        {
            this.gameObject.GetComponent<Collider2D>().enabled = true;
        }
    }
	void OnMouseDown()
	{
        Vector2 temp = this.gameObject.transform.localScale;

        // Scaling by 0.8 here and by 1.25 on release returns the original size, since 0.8 × 1.25 =
        // 1.
        this.gameObject.transform.localScale = temp * 0.8f;
	}

    void OnMouseUp()
    {
        Vector2 temp = this.gameObject.transform.localScale;

        this.gameObject.transform.localScale = temp * 1.25f;

        // Each flag is checked on its own, so a button with several flags set runs all of their
        // actions.
        if (play == true)
        {
            Application.LoadLevel("newgame");
        }


        if (rate == true)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.taptaprush");
        }


        if (more == true)
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        }


        if (fb == true)
        {
            Application.OpenURL("https://www.facebook.com/ExampleStudio");
        }
        if (ld == true)
        {
            Application.LoadLevel("newgame");
        }


        if (exit == true)
        {
            Application.Quit();
        }

    }

}
