/*
 * Scrolls four texture layers on this object's material, each at its own rate. Start scales the
 * inspector speeds down by ten once, then Update multiplies elapsed time by them and sets the
 * offsets every frame.
 */
using UnityEngine;

//script handles the shader values that control the movement and motion of the floating underwater shader

public class AnimateUnderwater : MonoBehaviour {


	public Vector2 texture1Speed;
	public Vector2 texture2Speed;
	public Vector2 distort1Speed;
	public Vector2 distort2Speed;
	
	private Vector2 texture1UV;
	private Vector2 texture2UV;
	private Vector2 distortionMap1UV;
	private Vector2 distortionMap2UV;
	
	void Start () {
		// An inspector speed of (1, 0) scrolls 0.1 units per second.
		texture1Speed = texture1Speed / 10.0f;
		texture2Speed = texture2Speed / 10.0f;
		distort1Speed = distort1Speed / 10.0f;
		distort2Speed = distort2Speed / 10.0f;
	}
	
	void Update () {

		
		// Offsets come from total elapsed time rather than summed frame steps, so frame rate does
		// not change the motion.
		texture1UV.x = Time.time * texture1Speed.x;
		texture1UV.y = Time.time * texture1Speed.y;
		
		texture2UV.x = Time.time * texture2Speed.x;
		texture2UV.y = Time.time * texture2Speed.y;
		
		distortionMap1UV.x = Time.time * distort1Speed.x;
		distortionMap1UV.y = Time.time * distort1Speed.y;
		
		distortionMap2UV.x = Time.time * distort2Speed.x;
		distortionMap2UV.y = Time.time * distort2Speed.y;
		
		// These property names must match the shader's texture slots.
		GetComponent<Renderer>().material.SetTextureOffset("_Texture1", texture1UV);
		GetComponent<Renderer>().material.SetTextureOffset("_Texture2", texture2UV);     
		GetComponent<Renderer>().material.SetTextureOffset("_DistortionMap1", distortionMap1UV);
		GetComponent<Renderer>().material.SetTextureOffset("_DistortionMap2", distortionMap2UV);
		
	}
}
