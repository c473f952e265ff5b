/*
 * Handles objects entering the bowl trigger and moves Baking's step forward. Each tag acts only at
 * its own step, so contact earlier or later does nothing. Coal at step 1 goes to step 2 at once.
 * Oil at step 2 plays the pour and reaches step 3 after two seconds. Match at step 3 lights the
 * fire, moves the grill in and goes to step 4.
 */
using UnityEngine;
using System.Collections;

public class bowlColl : MonoBehaviour
{
	public GameObject coal2;
	public GameObject bottle2;
	public GameObject fire;
	public Baking var;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void OnTriggerEnter(Collider other){
		if (other.CompareTag ("coal") && var.stepSwitch==1) {
						coal2.SetActive (true);
						print ("music");
			other.GetComponent<AudioSource>().Play();
						other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
						var.stepSwitch += 1;

				}
		else if(other.CompareTag ("oil") && var.stepSwitch==2){
			// Hides the coal object, which is found by tag, once oil is added.
			GameObject.FindGameObjectWithTag("coal").SetActive(false);
			bottle2.SetActive(true);
			bottle2.GetComponent<Animator>().SetTrigger("flow");
			other.GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			
			// The oil step is not raised here; bottleWait raises it after the pour animation has
			// had two seconds.
			StartCoroutine(bottleWait());
		}
		else if(other.CompareTag ("match") && var.stepSwitch==3)
		{
			GameObject.FindGameObjectWithTag("oil").SetActive(false);
			other.GetComponent<AudioSource>().Play();
			fire.SetActive(true);
			fire.GetComponent<Animator>().SetTrigger("fireS");
			fire.GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.MoveTo(GameObject.Find("grill"),iTween.Hash("x",0.11, "y", -1.11, "easeType", iTween.EaseType.easeOutElastic));
			var.stepSwitch+=1;
		}
		
	}

	IEnumerator bottleWait()
	{
		// This is scaled time, so while timeScale is 0 the step change waits.
		yield return new WaitForSeconds (2);
		print("routine");
		var.stepSwitch++;
		bottle2.SetActive(false);
		yield return null;
	}


}
