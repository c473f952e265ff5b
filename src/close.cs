using UnityEngine;

public class close : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// Hides the object that holds this script, such as the purchase dialog.
	/// </summary>
	void closeInApp()
	{
		this.gameObject.SetActive(false);
	}
}
