/*
 * Grows the splash from zero scale with an elastic ease. After that it slides two leaf sprites
 * into place and, three seconds later, loads the next scene by build index.
 */
using UnityEngine;
using System.Collections;

public class VelnoNix_Splash : MonoBehaviour {

	[SerializeField] private float time = 1.0f;
	[SerializeField] private iTween.EaseType easeType = iTween.EaseType.easeOutElastic;
	[SerializeField] private float delay;
	void Start () {

		iTween.ScaleFrom(gameObject, iTween.Hash("x", 0, "y", 0, "easeType", easeType, "time", time,"delay",delay));

		StartCoroutine(Leaf_Animation());


	}

	IEnumerator Leaf_Animation()
	{
		// Waits only for time and ignores delay, so a nonzero delay lets the leaves appear before
		// the scale-in ends.
		yield return new WaitForSeconds(time);
		GameObject.Find("leaf_2").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("leaf_1").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("leaf_2"),iTween.Hash("time", 0.35, "x", -0.496f, "y", 1.784f, "easetype", iTween.EaseType.easeInOutBounce));

		iTween.MoveTo(GameObject.Find("leaf_1"),iTween.Hash("time", 0.7f, "x", -0.246f, "y", 1.574f, "easetype", iTween.EaseType.easeInOutBounce));

		yield return new WaitForSeconds(3);
		print("LoadingLevel");
		Application.LoadLevel(Application.loadedLevel+1);
	}
	 void splashC()
	{
		Application.LoadLevel (1);
	}
}
