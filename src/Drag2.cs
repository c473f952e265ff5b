/*
 * Drags a sprite that Update clamps to a fixed strip each frame, and pauses scaled time while it
 * is held. Unlike Drag, it stays where it is released, and its sorting order is left alone.
 * setPosOnUP is static but separate from the one in Drag.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
	public static Vector2 setPosOnUP;
	public bool vs;
	public static int z;
	private int counter;
	Vector3 screenPoint;
	Vector3 offset;
	private bool once;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	void Update()
	{
		// Keeps x within -1.9 to 1.9 and y within -2.3 to -1.8, with z at 0. For example, a drag
		// to (2.5, -1) becomes (1.9, -1.8). Update runs per frame even while timeScale is 0.
		transform.position = new Vector3(
			Mathf.Clamp(transform.position.x, -1.9f, 1.9f),
		                                 Mathf.Clamp(transform.position.y, -2.3f, -1.8f),
		                                 0.0f);
	}

	void OnMouseDown()
	{
		// Sets timeScale to 0 on press and on every drag frame, and OnMouseUp sets it back to 1.
		Time.timeScale = 0;
		offset =gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
		Cursor.visible = true;
		setPosOnUP = gameObject.transform.position;
		
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		
	}
	
	void OnMouseDrag()
	{Time.timeScale = 0;
		print ("IN DRAG");
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
		
		Vector3 curPosition  =  Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		transform.position=curPosition;
		
		print ("STILL");
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()
	{
		Time.timeScale = 1;
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
		
		Vector3 curPosition  =  Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		// Places the object at the release point; if that is outside the strip, the next Update
		// pulls it back in.
		transform.position=curPosition;
		Cursor.visible = true;
		
		

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		
		
	}
}
