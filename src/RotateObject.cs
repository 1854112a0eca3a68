/*
 * Spins this object every frame by axis, read as degrees per second about each local axis.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class RotateObject : MonoBehaviour
{
	public Vector3 axis;
	public virtual void  Update (){
		transform.Rotate(axis*Time.deltaTime);
	}
}
