/*
 * Target that sinks its parent 160 units below its starting position after being shot. Otherwise
 * it eases the parent back and keeps its collider on.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class WaterTarget : MonoBehaviour
{

	#region Public variables
	public bool hit;
	public Vector3 orgLoc;
	public float timer;
	#endregion

	#region Other Functions
	public void Start()
	{
		orgLoc = transform.parent.position;
	}

	public void Update()
	{
		if (hit == true)
			transform.parent.position = CustomFunctions.LerpEaseVector(transform.parent.position, orgLoc - new Vector3(0, 160, 0), 0.05f);
		else
		{
			transform.parent.position = CustomFunctions.LerpEaseVector(transform.parent.position, orgLoc, 0.05f);
			GetComponent<Collider>().enabled = true;
		}
	}
	
	public void Hit()
	{
		hit = true;
		GetComponent<Collider>().enabled = false;
		for(int i = 0; i < 3; i++)
		{
			UnityEngine.Object.Instantiate(Resources.Load ("3DGame/particlewater") as GameObject, transform.parent.position, Quaternion.Euler(270, 0, 0));
		}
		// The retag comes before the search so this object is not picked as the next target. The
		// Arrow is pointed at the first remaining target only if one exists.
		gameObject.tag = "special";
		GameObject[] targets = GameObject.FindGameObjectsWithTag("target");
		if (targets.Length != 0) 
			GameObject.Find ("Arrow").SendMessage("SetNewTarget", targets[0].gameObject);
		GetComponent<AudioSource>().Play();
	}
	#endregion
}
