/*
 * Sprites for each card colour and the message colours, reached through the instance that Awake
 * sets.
 */
using UnityEngine;

public class ReferenceHolder : MonoBehaviour {

	public static ReferenceHolder instance;

	public Sprite Blue;
	public Sprite Green;
	public Sprite Yellow;
	public Sprite Orange;
	public Sprite Red;

	public Color errorColor = Color.red;
	public Color successColor = Color.green;

	private void Awake(){
		instance = this;
	}
}
