/*
 * On a left click while test is set, clones myMask at the pointer's world point plus a start-time
 * offset, then hides eatTxt and this object's sprite and button.
 */
using UnityEngine;

public class masK : MonoBehaviour
{
	
	private Vector3 offset;
	public GameObject myMask, myMask2,eatTxt;
	public bool test;
	

	void Start()
	{
		// Measured only once, so every spawn is shifted by the gap between this object and the
		// pointer at startup.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
	}
	void Update()
	{
		if (Input.GetMouseButtonDown (0) && test) 
		{
			Vector3 mousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			Vector3 objPosition = Camera.main.ScreenToWorldPoint (mousePosition) + offset;
	  		myMask2 = Instantiate (myMask, new Vector3(objPosition.x,objPosition.y,-0.31f), Quaternion.identity) as GameObject;
			eatTxt.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<tk2dButton>().enabled = false;
		}
	}
}
