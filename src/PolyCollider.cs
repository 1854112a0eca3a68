/*
 * Collision body for the player. Touching an object tagged terrain sends crashedOnGround to
 * playerObject, with true only when that object is named water, and then destroys this object.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PolyCollider : MonoBehaviour
{

	#region Public variables
	public GameObject arrow;
	public bool hit;
	public bool toggleHit;
	public int counter;
	public bool pause;
	public AudioSource crash;
	public bool mode;
	public UnityScript.Lang.Array pillarLocations = new UnityScript.Lang.Array();
	public int arrayIndex;
	public GameObject playerObject;
	#endregion

	#region Other Functions
	public void Start()
	{
		arrow = GameObject.Find ("Arrow");
		pillarLocations[0] = new Vector3(-823, 0, -820);
		pillarLocations[1] = new Vector3(1216, 0, -444);
		pillarLocations[2] = new Vector3(-455, 0, 750);
	}
	
	public void Update()
	{
		if (!pause)
		{
		// Once hit is set, the collider stays off and counter rises each unpaused frame.
		if (hit == true)
		{
			GetComponent<Collider>().enabled = false;
			counter++;
		}
		// After 91 unpaused frames the collider comes back on and the cooldown resets. Pausing
		// freezes the count.
		if (counter > 90)
		{
			GetComponent<Collider>().enabled = true;
			hit = false;
			counter = 0;
		}
		}
	}

	public void isPaused(bool paused)
	{
		pause = paused;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "terrain")
		{
			if (other.name == "water")
			{
				playerObject.SendMessage("crashedOnGround", true);
			}
			else
			{
				playerObject.SendMessage("crashedOnGround", false);
			}
			Destroy (gameObject);
		}
	}
	#endregion
}
