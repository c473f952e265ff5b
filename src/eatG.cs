using UnityEngine;

/// <summary>
/// Holds no behaviour; it exists only to be attached in a scene.
/// </summary>
public class eatG : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
