/*
 * Fades the shot's white line from opaque toward transparent, using the frame time as the blend,
 * and destroys the object once alpha falls below 0.01.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class smoke : MonoBehaviour
{
	#region Public variables
	public float alpha;
	public LineRenderer lineRenderer;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		alpha = 1.0f;
		lineRenderer = ((LineRenderer)GetComponent(typeof(LineRenderer)));
	}
	
	public void Update()
	{
		alpha = CustomFunctions.LerpEase(alpha, 0, Time.deltaTime);
		lineRenderer.SetColors(new Color(1, 1, 1, alpha), new Color(1, 1, 1, alpha));
		if (alpha < 0.01f)
			UnityEngine.Object.Destroy(gameObject);
	}
	#endregion
}
