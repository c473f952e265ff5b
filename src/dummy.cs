using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads, so there is only ever one while the scene holding it
/// isn't reloaded.
/// </summary>
public class dummy : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		print ("called");
		DontDestroyOnLoad(gameObject);
	}
	

}
