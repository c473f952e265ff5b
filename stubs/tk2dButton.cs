// Stand-in for 2D Toolkit's button: only the item number that the game's screens read.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public int itemName;
}
