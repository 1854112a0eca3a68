/*
 * Turns this object to face Player on the horizontal plane only, using its own height in the look
 * point. It runs in LateUpdate, after all Update calls.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class lookAtPlayer : MonoBehaviour
{
	#region Public variables
	public GameObject target;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		target = GameObject.Find ("Player");
	}
	
	public void LateUpdate()
	{
		if (target != null)
			transform.LookAt(new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z));
	}
	#endregion
}
