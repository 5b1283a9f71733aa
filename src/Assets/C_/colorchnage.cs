using UnityEngine;
using System.Collections;

public class colorchnage : MonoBehaviour {
	Color coll;
	Renderer rend;

	Color[] col = new Color[6];

	int i;

	void Start () {
		col[0] = Color.blue;
		col[1] = Color.cyan;
		col[2] = Color.green;
		col[3] = Color.magenta;
		col[4] = Color.red;
		col[5] = Color.yellow;
		rend = GetComponent<Renderer>();
		StartCoroutine (update1 ());
		
	}
	
	void Update () {
	}

	IEnumerator update1(){
		yield return new WaitForSeconds(1);
		i = Random.Range(0,5);
		coll = Color.Lerp(col[i],col[i+1] , Time.time);

		coll.a -= .1f;

		rend.material.color = coll;

		StartCoroutine (update1 ());
	}
}
