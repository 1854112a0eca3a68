/*
 * Destroys its game object when the attached particle system's playback time equals its duration.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ParticlesRemove : MonoBehaviour
{
	#region Other Functions	
	public void Update()
	{
		if (GetComponent<ParticleSystem>().time == GetComponent<ParticleSystem>().duration)
			UnityEngine.Object.Destroy(gameObject);
	}
	#endregion
}
