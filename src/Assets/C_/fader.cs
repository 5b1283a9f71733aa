/*
 * Runs a splash screen. Start runs FadeSplash for each texture in turn, and FadeSplash moves the
 * alpha that OnGUI uses to draw the current splash full-screen in black tint. Each pass fades out,
 * fades in, swaps obj's sprite, and fades out again. It then fades in while starting chenge, which
 * loads the menu scene three seconds later.
 */
using UnityEngine;
using System.Collections;

public class fader : MonoBehaviour {
    public Texture2D[] tex;
    public float faderSpeed;

    private float alpha;
    private Texture2D splash;

    public Sprite spr;
    public GameObject obj;
	IEnumerator Start()
    {
        int i = 0;
        while(i < tex.Length)
        {
            yield return StartCoroutine(FadeSplash(tex[i]));

            i++;
        }

        // A null splash stops OnGUI from drawing anything.
        splash = null;


    }
	
	IEnumerator chenge()
    {
        yield return new WaitForSeconds(3f);

        Application.LoadLevel("menu");

    }

    IEnumerator FadeSplash(Texture2D pSplash)
    {
        alpha = 1f;
        splash = pSplash;

        while (alpha > 0f)
        {
            yield return null;

            // Alpha falls by faderSpeed per second, so with faderSpeed 0.5 a fade from 1 to 0
            // takes two seconds.
            alpha -= Time.deltaTime * faderSpeed;
        }



        yield return new WaitForSeconds (1f);

        alpha = 0f;
        splash = pSplash;
        while (alpha < 1f)
        {
            yield return null;

            alpha += Time.deltaTime * faderSpeed;
        }
        alpha = 1f;

        yield return new WaitForSeconds(1f);

        obj.gameObject.GetComponent<SpriteRenderer>().sprite = spr;
        while (alpha > 0f)
        {
            yield return null;

            alpha -= Time.deltaTime * faderSpeed;
        }

        yield return new WaitForSeconds(1f);

        alpha = 0f;

        splash = pSplash;

        // Reaching 200 at faderSpeed 1 would take 200 seconds, so the first chenge loads the menu
        // long before this loop ends. A new chenge coroutine starts every frame until then.
        while (alpha < 200f)
        {
            yield return null;

            alpha += Time.deltaTime * faderSpeed;
            StartCoroutine("chenge");
        }




    }

    void OnGUI()
    {
        if (splash != null)
        {
            GUI.color = new Color(0, 0, 0, alpha);
            GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), splash);
            // The color is set back to opaque afterwards so later OnGUI drawing isn't tinted with
            // this alpha.
            GUI.color = new Color(0, 0, 0, 1);
           
        }
    }
}
