/*
 * Flies the player's plane each frame. While unpaused, it steers from gyro or editor mouse input,
 * sets speed and engine and wind sound from pitch and roll, nudges the plane away from the ground
 * and the ceiling, and flags leaving the square play area. The plane then moves forward by
 * speedOfPlane whether paused or not. The ground and ceiling checks only write offsetXGround and
 * offsetXCeiling, which Movement adds to the pitch rate, so their correction shows in the next
 * frame's rotation. Flip arrives by SendMessage from the swipe scripts and drives a roll that
 * Movement finishes.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class MovementInterent : MonoBehaviour
{
	# region Public variables
	public GUIStyle style;
	public bool setOffset;
	public Vector3 offset;
	public float offsetX;
	public float offsetZ;
	public Vector3 gyro;
	public int score;
	public int sensitivity;
	public int sensitivityX;
	public float distance;
	public bool gameStart;
	public float collDistanceMin;
	public AudioSource audioEngine;
	public AudioSource audioWind;
	public AudioSource fire;
	public bool pause;
	public float previousX;
	public float previousY;
	public int timer;
	public int timer2;
	public bool traslateOnY;
	public float speedOfPlane;
	public float OrgSpeedOfPlane;
	public Vector3 rotation;
	public bool fixZRotation;
	public float lastz;
	public float sensitiveZ;
	public bool crashed;
	public bool flipPlane;
	/// <summary>
	/// Set to -1 by the first Flip and back to 1 by the return flip, so it alternates between the
	/// two halves of a flip.
	/// </summary>
	public int reverse;
	public float offSetZ;
	public float offSetZGoal;
	public float maxHeight;
	public float keepBelowCeilingSensitivity;
	public Vector2 maxBoundary;
	public Vector2 mixBoundary;
	/// <summary>
	/// Counts down one per frame while outside the boundary and is reset to 300 inside.
	/// </summary>
	public int outOfBoundsTimer;
	public int coolDown;
	public GameObject arrow;
	public GameObject GUI3D;
	public GameObject clouldParticles;
	public bool flipActive;
	public string modeTurn;
	public float tempCounter;
	public float acc;
	public float rotationOnZ;
	public string directionFlip;
	public float goalRotationZ;
	public float offsetXCeiling;
	public float offsetXGround;
	public float groundDistanceLimit;
	public bool checkpoint;
	#endregion
	
	#region Other Functions	
	public void Awake()
	{
		Input.gyro.enabled = true;
		sensitivity = 100;
		sensitivityX = 200;
		collDistanceMin = 2;
		audioEngine.Play();
		audioWind.Play();
		// Makes the first Movement call take the current mouse or gyro reading as the neutral
		// zero.
		setOffset = true;
		speedOfPlane = 2;
		// Base speed that planeAudio scales from, so the flying speed stays between 1.5 and 2.5.
		OrgSpeedOfPlane = speedOfPlane;
		reverse = 1;
		maxHeight = 1000;
		keepBelowCeilingSensitivity = 5;
		maxBoundary = new Vector2(2000, 2000);
		// Together with maxBoundary this makes a square from -2000 to 2000 on x and z.
		mixBoundary = -maxBoundary;
		outOfBoundsTimer = 300;
		groundDistanceLimit = 200;
		arrow = GameObject.Find ("Arrow");
		GUI3D = GameObject.Find ("GUI3DGame");
		clouldParticles = GameObject.Find ("CloudParticles");
		acc = 1;
	}
	
	public void Update()
	{
		if (!pause)
		{	
			Movement();			
			planeAudio();
			KeepAboveGround();
			KeepBelowCeiling();
			KeepPlayerInArea();
			if (!audioWind.isPlaying) audioWind.Play();
			if (!audioEngine.isPlaying) audioEngine.Play();
		}
		else
		{
			audioWind.Stop();
			audioEngine.Stop();
			// The translate below still runs while paused, so the plane coasts to a stop rather
			// than freezing.
			speedOfPlane = CustomFunctions.LerpEase(speedOfPlane, 0, 0.05f);
		}
		
		transform.Translate(Vector3.forward * speedOfPlane);
	}
	
	public void KeepAboveGround()
	{
		var hit = new RaycastHit();
		// Casts straight down. Only a hit closer than groundDistanceLimit lifts the plane and
		// bends the pitch offset. With no hit, or a far one, the offset eases back toward 0.
		var ray = new Ray(transform.position, -Vector3.up);
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.distance < groundDistanceLimit)
			{
				if (transform.eulerAngles.z < 100)
				{
					// The lift grows as the plane gets lower. At a hit distance of 50 with a limit
					// of 200, the target is y + 150/16 = 9.375 higher, with blend 0.75. The offset
					// blend is doubled and can pass 1 below half the limit.
					float tempY = CustomFunctions.LerpEase(transform.position.y, transform.position.y + ((groundDistanceLimit - hit.distance)/16), 1 - (hit.distance / groundDistanceLimit));
					Vector3 tempPosition = transform.position;
					tempPosition.y = tempY;
					transform.position = tempPosition;
					if (transform.eulerAngles.x < 200)
						offsetXGround = CustomFunctions.LerpEase(offsetXGround, offsetXGround - ((groundDistanceLimit - hit.distance)/32), (1 - (hit.distance / groundDistanceLimit)) * 2);
					else
						offsetXGround = CustomFunctions.LerpEase(offsetXGround, 0 , 0.05f);
				}
				else
				{
					// This branch is the same as the one above except that offsetXGround is pushed
					// up instead of down. It is chosen when roll is 100 degrees or more.
					float tempY = CustomFunctions.LerpEase(transform.position.y, transform.position.y + ((groundDistanceLimit - hit.distance)/16), 1 - (hit.distance / groundDistanceLimit));
					Vector3 tempPosition = transform.position;
					tempPosition.y = tempY;
					transform.position = tempPosition;
					if (transform.eulerAngles.x < 200)
						offsetXGround = CustomFunctions.LerpEase(offsetXGround, offsetXGround + ((groundDistanceLimit - hit.distance)/32), (1 - (hit.distance / groundDistanceLimit)) * 2);
					else
						offsetXGround = CustomFunctions.LerpEase(offsetXGround, 0 , 0.05f);
				}
			}
			else
				offsetXGround = CustomFunctions.LerpEase(offsetXGround, 0 , 0.05f);
		}
		else
			offsetXGround = CustomFunctions.LerpEase(offsetXGround, 0 , 0.05f);
	}
	
	public void KeepBelowCeiling()
	{		
		// Height as a fraction of maxHeight also drives cloud density. At y = 750, 0.75 - 0.5 =
		// 0.25 gives 500 particles, and at 1.5 times maxHeight or above it gives 2000.
		float tempCeil = transform.position.y / maxHeight;
		clouldParticles.GetComponent<ParticleSystem>().maxParticles = (int)(2000 * (Mathf.Clamp(tempCeil - .5f, 0, 1)));
		if (transform.position.y > maxHeight)
		{			
			if (transform.eulerAngles.x > 200)
			{
				offsetXCeiling = CustomFunctions.LerpEase(offsetXCeiling, offsetXCeiling + keepBelowCeilingSensitivity, tempCeil - 1);
				// planeAudio has already set this frame's speed, so the cut only affects this
				// frame's move. At y = 1100 the speed is scaled by 1000/1100, about 0.91.
				speedOfPlane *= (maxHeight/transform.position.y);
			}
			else
				offsetXCeiling = CustomFunctions.LerpEase(offsetXCeiling, 0, 0.05f);
		}
		else
			offsetXCeiling = CustomFunctions.LerpEase(offsetXCeiling, 0, 0.05f);
	}
	
	public void KeepPlayerInArea()
	{
		// maxBoundary.y and mixBoundary.y bound the z axis, not height.
		if (transform.position.x > maxBoundary.x || transform.position.z > maxBoundary.y || transform.position.x < mixBoundary.x || transform.position.z < mixBoundary.y)
		{
			arrow.SendMessage ("setOutOfBounds", true);
			GUI3D.SendMessage ("setOutOfBounds", true);
			outOfBoundsTimer--;
		}
		else
		{
			arrow.SendMessage ("setOutOfBounds", false);
			GUI3D.SendMessage ("setOutOfBounds", false);
			outOfBoundsTimer = 300;
		}	
	}
	
	public void ResetPlaneToCenter()
	{
		transform.position = new Vector3(0, 600, -1000);
		// Looks up the Arrow object again instead of using the cached field, and faces the plane
		// along it.
		transform.forward = GameObject.Find ("Arrow").transform.forward;
		// Takes the plane's current angles as the per-frame rotation.
		rotation = transform.eulerAngles;
		reverse = 1;
		offSetZ = 0;
		offSetZGoal = 0;
	}
	
	public void Movement() // move plane based on x, y axis of gyro 
	{	
		// While flipActive is set, new input is ignored and gyro keeps the value Loop writes to
		// it.
		if (!flipActive)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
			{
				// In the editor, the mouse position scaled by 0.1 stands in for tilt, measured
				// from the first reading.
				gyro = new Vector3(-Input.mousePosition.x * 0.1f, Input.mousePosition.y * 0.1f, 0);
				if (setOffset == true) { offset = gyro; setOffset = false; }	
				gyro -= offset;
			}
			else
			{
				if(setOffset == true) { offsetX = Input.gyro.attitude.x; offsetZ = Input.gyro.attitude.z; setOffset = false; }
				// On a device, sideways tilt comes from the gravity vector times 100. Forward tilt
				// is attitude.x relative to the value captured on the first frame, times 200.
				gyro = new Vector3((Vector3.Dot(Input.gyro.gravity, Vector3.right) * sensitivity), -((Input.gyro.attitude.x - offsetX ) * sensitivityX), 0);
			}
			
				// The swap puts forward tilt into gyro.x, which drives pitch, and sideways tilt
				// into gyro.y, which drives yaw.
				var temp = gyro.x;
				gyro.x = -gyro.y;
				gyro.y = temp;
		}
		rotation.x = (gyro.x + offsetXCeiling + offsetXGround) / 50;
		rotation.y = gyro.y / 50;
		// A flip rolls at a target rate of ±1 degree per frame. checkpoint is set once the plane
		// is nearly upside down (dot above 0.8). The roll stops only when it is upright again (dot
		// at or below -0.9), so a full turn is made.
		if (directionFlip == "RIGHT") { goalRotationZ = 1; if (Vector3.Dot(transform.up, Vector3.down) > 0.8f) checkpoint = true; if (Vector3.Dot(transform.up, Vector3.down) <= -0.9f && checkpoint == true) { directionFlip = String.Empty; goalRotationZ = 0; checkpoint = false; } }
		if (directionFlip == "LEFT") { goalRotationZ = -1; if (Vector3.Dot(transform.up, Vector3.down) > 0.8f) checkpoint = true; if (Vector3.Dot(transform.up, Vector3.down) <= -0.9f && checkpoint == true) { directionFlip = String.Empty; goalRotationZ = 0; checkpoint = false; } }
		print(Vector3.Dot(transform.up, Vector3.down));
		// Eases the roll rate instead of jumping, so the flip starts and stops smoothly.
		rotation.z = CustomFunctions.LerpEase(rotation.z, goalRotationZ, 0.05f);
		
		Quaternion qt = Quaternion.identity;
		qt.eulerAngles = rotation;		
		GetComponent<Rigidbody>().rotation = GetComponent<Rigidbody>().rotation * qt;
	}
	
	public void setZ(float RotationOnZ)
	{
		rotationOnZ = RotationOnZ;
	}
	
	public void Loop()
	{
		// A loop starts only when roll is between 160 and 200 degrees and no loop is already
		// running. Pitch x below 200 picks "up".
		if (transform.eulerAngles.z > 160 && transform.eulerAngles.z < 200 && !flipActive) 
		{ flipActive = true; if (transform.eulerAngles.x < 200) modeTurn = "up"; else modeTurn = "down"; }

		if (flipActive == true)
		{
			if (modeTurn == "up") { gyro.x += 1; tempCounter += 1; }
			else if (modeTurn == "down") { gyro.x -= 1; tempCounter += 1; }
		}
		// The loop ends after 120 calls for up or 130 for down, then clears its state.
		if ((tempCounter >= 130 && modeTurn == "down") || (tempCounter >= 120 && modeTurn == "up")) 
		{ modeTurn = String.Empty; flipActive = false; tempCounter = 0; acc = 1; }
	}
	
	public void Flip(string direction)
	{

		// Movement reads this on the next frame and performs the roll.
		directionFlip = direction;
		
		
		
		if (reverse > 0)
		{
			reverse = -1;
			if (direction == "RIGHT")
				offSetZGoal = 180;
			else
				offSetZGoal = -180;
		}
		else
		{
			// The return flip happens only once offSetZ is more than 90% of its goal. For example,
			// 170/180 is about 0.94.
			if (!(offSetZ / offSetZGoal <= 0.9f))
			{
				reverse = 1;
				if (direction == "RIGHT")
				{
					offSetZ = -180;
					offSetZGoal = 0;
				}
				else
				{
					offSetZ = 180;
					offSetZGoal = 0;				
				}
			}
		}
		
	}
	
	public void planeAudio()
	{
		// Local pitch is mapped from 0–360 to -180–180, then to 1 + angle/100. At 20 degrees this
		// gives 1.2, which means speed 2.4 and engine pitch 1.2. At -40 degrees it gives 0.6,
		// which clamps speed to 1.5 and engine pitch to 0.7.
		float pitch = transform.localEulerAngles.x;
		
		if (pitch > 180)
			pitch = pitch - 360;
		
		pitch = pitch / 100;
		pitch = pitch + 1;
		
		speedOfPlane = Mathf.Clamp(OrgSpeedOfPlane * pitch, OrgSpeedOfPlane * .75f, OrgSpeedOfPlane * 1.25f);
		
		pitch = Mathf.Clamp(pitch, 0.7f, 1.5f);
		
		audioEngine.pitch = pitch;
		
		
		float volume = transform.localEulerAngles.z;
		
		if (volume > 180)
			volume = volume - 360;
		
		// Wind gets louder with roll: 5 degrees either way gives 0.5.
		audioWind.volume = Mathf.Abs(volume/10);
	}
	
	public void Shoot()
	{
		fire.Play();
		var hit = new RaycastHit();
		// With no hit along the nose, only the firing sound plays.
		if (Physics.Raycast(transform.position, transform.forward, out hit))
		{			
			var smokeInstance = Instantiate(Resources.Load("3DGame/smoke") as GameObject, transform.position, transform.rotation);
			LineRenderer lineRenderer = ((LineRenderer)smokeInstance.GetComponent(typeof(LineRenderer)));
			lineRenderer.SetPosition(0, transform.position);
			lineRenderer.SetPosition(1, hit.point);
			string name = hit.collider.gameObject.name;
			if (name == "water" || name == "ground")
			{
				// The hit object's name builds the resource path, either "3DGame/particlewater" or
				// "3DGame/particleground".
				Instantiate(Resources.Load("3DGame/particle" + name) as GameObject, hit.point, Quaternion.Euler(270, 0, 0));
			}
			// Only objects tagged target are told they were hit and add 100 points through GUI3D.
			if (hit.collider.gameObject.tag == "target")
			{
				hit.collider.gameObject.SendMessage ("Hit");
				GUI3D.SendMessage ("AddScore", 100);
			}
		}
	}
	
	public void isPaused(bool paused)
	{
		pause = paused;
	}
	#endregion
}
