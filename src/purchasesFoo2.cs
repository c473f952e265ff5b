/*
 * A Unity component whose Start, Update and four unlock methods all have empty bodies.
 */
using UnityEngine;

public class purchasesFoo2 : MonoBehaviour {


void Start () {

}

void Update () {
	
}


	void unlockAll()
	{
}

	void unlockVeges()
	{
	}

	void unlockBuns()
	{
	}

	void unlockPlates()
	{
	}
}
