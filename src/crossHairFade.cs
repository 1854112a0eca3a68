/*
 * Fades the crosshair sprite in while both fade and fadeTemp are set, and out otherwise, starting
 * from full transparency. Objects whose name contains Bomb start with fade off. dontShootAlly
 * swaps in the dontShoot sprite for two seconds.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class crossHairFade : MonoBehaviour
{
	#region Public variables
	public bool fade;
	public GameObject tempChross;
	public bool fadeTemp;
	public Sprite dontShoot;
	public Sprite currentChrossHair;
	public float dontShootTimer;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		// Remembers the starting sprite so it can be restored after the warning sprite.
		currentChrossHair = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite;
		if (gameObject.name.Contains("Bomb"))
			fade = false;
		else
			fade = true;
		fadeTemp = true;
		Color tempColor = gameObject.GetComponent<Renderer>().material.color;
		tempColor.a = 0;
		gameObject.GetComponent<Renderer>().material.color = tempColor;
		tempChross = GameObject.Find ("ChrosshairSpriteGUI");
	}
	
	public void Update()
	{
		if (fade == true && fadeTemp == true)
			CustomFunctions.Fade(gameObject, 1, 0.05f);
		else
			CustomFunctions.Fade(gameObject, 0, 0.05f);
		// The timer counts down in seconds. Once it reaches 0, the saved sprite is reapplied every
		// frame.
		if (dontShootTimer > 0) 
			dontShootTimer -= Time.deltaTime;
		else
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = currentChrossHair;
	}
	
	public void setFade(bool Fade)
	{
		fade = Fade;
	}
	
	public void setFadeTemp(bool FadeTemp)
	{
		fadeTemp = FadeTemp;
	}
	
	public void dontShootAlly()
	{
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = dontShoot;
		dontShootTimer = 2;
	}
	#endregion
}
