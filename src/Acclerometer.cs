using UnityEngine;

public class Acclerometer : MonoBehaviour
{
		public GameObject parrot;
	public GameObject sausage1;
	public GameObject cook;
public GameObject tiltingB;
	Vector3 acc;
	public bool x;

	// Use this for initialization
	void Start ()
	{
		// Starts with the cooking animation off so it only plays after the tilt is detected.
		cook.GetComponent<Animator> ().SetBool ("cSwitch", false);
		acc = Input.acceleration;
		Debug.Log ("x = " + Input.acceleration.x + ", y = " + Input.acceleration.y + ", z = " + Input.acceleration.z);
	}

	// Update is called once per frame
	void Update ()
	{
		if(x==true)
		{
			// Fires once the current tilt on y has moved more than half a g either way from the tilt
			// stored when the sausage was picked; clearing x stops it repeating every frame.
			if(Mathf.Abs((Baking.accelerationAtPick.y)-(Input.acceleration.y))>0.5f)
			{
				Debug.Log ("accela");
				tiltingB.SetActive(false);
				cook.GetComponent<Animator> ().enabled = true;
				cook.GetComponent<Animator> ().SetBool ("cSwitch", true);
				x=false;
			}
		}
	}
}
