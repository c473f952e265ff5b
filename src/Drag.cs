/*
 * Lets a sprite be dragged under the pointer and puts it back where the press began when it is
 * released. It raises down, move and release events for listeners. While held it draws at sorting
 * order 20, and afterwards at 13. setPosOnUP is static, so every Drag instance shares one return
 * point.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
		public static Vector2 setPosOnUP;
		public static int z;
		private int counter;
		Vector3 screenPoint;
		Vector3 offset;
		private bool once;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	void OnMouseDown()
	{
			// Keeps the gap between the grab point and the object's position, so the object does
			// not jump to centre itself on the pointer.
			offset =gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			Cursor.visible = true;
			setPosOnUP = gameObject.transform.position;
			gameObject.transform.GetComponent<Renderer> ().sortingOrder = 20;

			if (ActionDownEvent != null) {
					ActionDownEvent ();
			}

	}

	void OnMouseDrag()
	{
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
			gameObject.transform.GetComponent<Renderer> ().sortingOrder = 13;

			// Restores the pressed position on x and y but keeps the current z.
			gameObject.transform.position = new Vector3(setPosOnUP.x, setPosOnUP.y, gameObject.transform.position.z);
			Cursor.visible = true;


			if (ActionUpEvent != null) {
					ActionUpEvent ();
			}


	}
}
