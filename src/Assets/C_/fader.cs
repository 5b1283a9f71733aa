using UnityEngine;
using System.Collections;

public class fader : MonoBehaviour {
    public Texture2D[] tex;
    public float faderSpeed;

    private float fader1;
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

        splash = null;


    }
	
	IEnumerator chenge()
    {
        yield return new WaitForSeconds(3f);

        Application.LoadLevel("menu");

    }

    IEnumerator FadeSplash(Texture2D pSplash)
    {
        fader1 = 1f;
        splash = pSplash;

        while (fader1 > 0f)
        {
            yield return null;

            fader1 -= Time.deltaTime * faderSpeed;
        }



        yield return new WaitForSeconds (1f);

        fader1 = 0f;
        splash = pSplash;
        while (fader1 < 1f)
        {
            yield return null;

            fader1 += Time.deltaTime * faderSpeed;
        }
        fader1 = 1f;

        yield return new WaitForSeconds(1f);

        obj.gameObject.GetComponent<SpriteRenderer>().sprite = spr;
        while (fader1 > 0f)
        {
            yield return null;

            fader1 -= Time.deltaTime * faderSpeed;
        }

        yield return new WaitForSeconds(1f);

        fader1 = 0f;

        splash = pSplash;

        while (fader1 < 200f)
        {
            yield return null;

            fader1 += Time.deltaTime * faderSpeed;
            StartCoroutine("chenge");
        }




    }

    void OnGUI()
    {
        if (splash != null)
        {
            GUI.color = new Color(0, 0, 0, fader1);
            GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), splash);
            GUI.color = new Color(0, 0, 0, 1);
           
        }
    }
}
