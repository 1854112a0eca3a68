/*
 * Grows the pillar from zero height back to its original y scale in eased steps. Each frame it
 * fades the pillar by an amount that bounces between 0.05 and 0.6 over time.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Pillar : MonoBehaviour
{

	#region Public variables
	public float pingPong;
	public float orgScaleY;
	#endregion

	#region Other Functions
	public void Start()
	{
		orgScaleY = transform.localScale.y;
		Vector3 scale = transform.localScale;
		scale.y = 0;
		transform.localScale = scale;
	}

	public void Update()
	{
		// Uses the value computed on the previous frame, so the first frame passes 0.
		CustomFunctions.Fade(gameObject, pingPong, 0.05f);
		pingPong = Mathf.PingPong(Time.time / 5, 0.55f) + 0.05f;
		
		float tempScale = CustomFunctions.LerpEase(transform.localScale.y, orgScaleY, 0.05f);
		Vector3 scale = transform.localScale;
		scale.y = tempScale;
		transform.localScale = scale;
	}
	#endregion
}
