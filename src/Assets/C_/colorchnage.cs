/*
 * Once a second, tints the material with a random palette color at alpha lowered by 0.1.
 */
using UnityEngine;
using System.Collections;

public class colorchnage : MonoBehaviour {
	Color color;
	Renderer rend;

	Color[] colors = new Color[6];

	int i;

	void Start () {
		colors[0] = Color.blue;
		colors[1] = Color.cyan;
		colors[2] = Color.green;
		colors[3] = Color.magenta;
		colors[4] = Color.red;
		colors[5] = Color.yellow;
		rend = GetComponent<Renderer>();
		StartCoroutine (changecolor ());
		
	}
	
	void Update () {
	}

	IEnumerator changecolor(){
		yield return new WaitForSeconds(1);
		// Integer Random.Range excludes the maximum, giving 0 to 4, so i+1 stays inside the
		// six-entry array.
		i = Random.Range(0,5);
		// Time.time is at least 1 after the first wait, and Lerp clamps t, so the result is
		// colors[i+1].
		color = Color.Lerp(colors[i],colors[i+1] , Time.time);

		color.a -= .1f;

		rend.material.color = color;

		StartCoroutine (changecolor ());
	}
}
