/*
 * Flies one plane, either from player input or as an AI chaser, with the tag checked in Awake
 * deciding which. Each physics step FixedUpdate, unless paused, picks Movement for a living player
 * or AIMovement for AI and dead planes. It then runs planeAudio and, for living planes, the
 * ground, ceiling, stall, boundary and damage corrections. Every step writes its change into the
 * shared `rotation` angles, which are applied to the transform at the end before moving forward by
 * speedOfPlane. `reverse` holds +1 or -1 and flips the sign of pitch corrections while the plane
 * flies inverted.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class PlaneControls : MonoBehaviour
{
    public bool setOffset;
    public Vector3 offset;
    public float offsetX;
    public float offsetY;
    public float offsetZ;
    public Vector3 gyro;
    public int sensitivity;
    public int sensitivityX;
    public float distance;
    public float collDistanceMin;
    public Vector3 rotation;
    public int reverse;
    public float offSetZ;
    public float offSetZGoal;
    public float speedOfPlane;
    public float OrgSpeedOfPlane;
    public bool airBrake;
    public float tempAccX;
    public float tempAccZ;
    public bool useXInput;
    public bool useYAxis;
    public Vector3 aiPreviousRotation;
    public Vector3 aicurrentTarget;
    public float giveUpTuringCount;
    public float aiTurnSpeed;
    public float aiTargetOffset;
    public bool goInfrontOfPlayer;
    public bool isAI;
    public Transform targetPlane;
    public Transform targetFrontOfPlane;
    public Transform targetCurrent;
    public float shootTimerRate;
    public AudioSource audioEngine;
    public AudioSource audioWind;
    public AudioSource fire;
    public AudioSource pullUpSound;
    public AudioSource crashResetPlane;
    public AudioSource landingSound;
    public bool pause;
    public int health;
    public float maxHeight;
    public float keepBelowCeilingSensitivity;
    public Vector2 maxBoundary;
    public Vector2 mixBoundary;
    public GameObject clouldParticles;
    public float groundDistanceLimit;
    public bool useUpMode;
    public bool planeIsFlipped;
    public bool playPullUpOnce;
    public bool currentlyLanding;
    public bool playerNeedsToPullUp;
    public float planeStallCounter;
    public bool planeDead;
    public ParticleSystem damageParticles;
    public Vector3 brokenOffset;
    public GameObject arrow;
    public GameObject GUI3D;
    public PlaneControls() : base()
    {
    }
    /// <summary>
    /// pullUpSound, audioEngine and damageParticles are used here without checks, so they must
    /// already be assigned when Awake runs.
    /// </summary>
    public virtual void Awake()
    {
        this.sensitivity = 300;
        this.sensitivityX = 300;
        this.collDistanceMin = 2;
        this.setOffset = true;
        this.speedOfPlane = 100;
        // OrgSpeedOfPlane is the cruise speed that planeAudio eases toward, within 75% to 125% of
        // it.
        this.OrgSpeedOfPlane = this.speedOfPlane;
        this.reverse = 1;
        this.maxHeight = 2000;
        this.keepBelowCeilingSensitivity = 9;
        this.maxBoundary = new Vector2(1650, 2200);
        this.mixBoundary = new Vector2(-6000, -2880);
        this.groundDistanceLimit = 100;
        this.pullUpSound.volume = 0F;
        this.audioEngine.volume = 0F;
        // Planes start paused, so FixedUpdate only slows them down until isPaused(false) clears
        // the flag.
        this.pause = true;
        // These objects exist only for the player. The boundary, cloud and pull-up code reach them
        // only when isAI is false.
        if (this.gameObject.tag == "planePlayer")
        {
            this.arrow = this.transform.Find("Arrow").gameObject;
            this.GUI3D = GameObject.Find("GUI3DGame");
            this.clouldParticles = this.transform.Find("Poly/CloudParticles").gameObject;
        }
        // AI planes remove the player-only children. Each Find must succeed, or the `.gameObject`
        // access throws.
        if (this.gameObject.tag == "planeAI" || this.gameObject.tag == "planeHelpAI")
        {
            this.isAI = true;
            this.speedOfPlane = 50;
            this.OrgSpeedOfPlane = this.speedOfPlane;
            UnityEngine.Object.Destroy(this.transform.Find("Arrow").gameObject);
            UnityEngine.Object.Destroy(this.transform.Find("crosshair").gameObject);
            UnityEngine.Object.Destroy(this.transform.Find("CameraLocP").gameObject);
            UnityEngine.Object.Destroy(this.transform.Find("Poly/CloudParticles").gameObject);
            UnityEngine.Object.Destroy(this.GetComponent("SwipeFlip"));
        }
        if (this.gameObject.tag == "planeAI")
        {
            this.targetPlane = GameObject.Find("Player").transform;
            this.targetFrontOfPlane = GameObject.Find("Player/InFrontOfPlayerTarget").transform;
            this.aicurrentTarget = this.targetPlane.position;
            // The helper plane below finds this plane by the name "PlayerAI", so that lookup works
            // only once a planeAI plane has run its Awake.
            this.gameObject.name = "PlayerAI";
        }
        if (this.gameObject.tag == "planeHelpAI")
        {
            this.targetPlane = GameObject.Find("PlayerAI").transform;
            this.targetFrontOfPlane = GameObject.Find("PlayerAI/InFrontOfPlayerTarget").transform;
            this.aicurrentTarget = this.targetPlane.position;
            this.gameObject.name = "PlayerHelpAI";
        }
        this.health = 10;
        this.planeStallCounter = 20;
        this.aiTurnSpeed = 3;
        this.damageParticles.GetComponent<UnityEngine.ParticleSystem>().emissionRate = 0;
        // No branch sets targetPlane for the player, so targetCurrent stays null until Hit sets it
        // to CrashGoal.
        this.targetCurrent = this.targetPlane;
    }
    public virtual void AIMovement()
    {
        // When the current target is gone, each AI side switches to the other side's plane, where
        // there is one, and takes it as its target; with none the plane flies straight on.
        if (this.targetCurrent == null)
        {
            if (this.gameObject.tag == "planeAI" && GameObject.Find("PlayerHelpAI") != null)
            {
                this.targetPlane = GameObject.Find("PlayerHelpAI").transform;
                this.targetFrontOfPlane = GameObject.Find("PlayerHelpAI/InFrontOfPlayerTarget").transform;
                this.aicurrentTarget = this.targetPlane.position;
            }
            if (this.gameObject.tag == "planeHelpAI" && GameObject.Find("PlayerAI") != null)
            {
                this.targetPlane = GameObject.Find("PlayerAI").transform;
                this.targetFrontOfPlane = GameObject.Find("PlayerAI/InFrontOfPlayerTarget").transform;
                this.aicurrentTarget = this.targetPlane.position;
            }
            this.targetCurrent = this.targetPlane;
            if (this.targetCurrent == null)
                return;
        }
        Vector3 v;
        // Turns toward the target by lerping from the current rotation to the look rotation by
        // deltaTime/aiTurnSpeed. With aiTurnSpeed 3 and a 0.02 s step that is about 0.0067 per
        // step, so a larger aiTurnSpeed turns more slowly.
        v = this.targetCurrent.position - this.transform.position;
        Quaternion q;
        q = Quaternion.Lerp(this.transform.rotation, Quaternion.LookRotation(v), UnityEngine.Time.deltaTime / this.aiTurnSpeed);
        this.rotation.x = q.eulerAngles.x;
        this.rotation.y = q.eulerAngles.y;
        this.rotation.z = q.eulerAngles.z;
        Vector3 vdifA = default(Vector3);
        if (!this.planeDead)
        {
            // Banks into the turn: the yaw change since the last step becomes a roll target 100
            // times as large with the opposite sign. For example, a yaw gain of 0.2° gives a roll
            // target of -20°, eased toward by 5% per step.
            vdifA = this.rotation - this.aiPreviousRotation;
            this.rotation.z = Mathf.LerpAngle(this.rotation.z, - vdifA.y * 100, 0.05F);
        }
        else
            this.rotation.z = this.rotation.z + 2;
        // vdifA stays zero for a dead plane, so this counter only grows while a living plane keeps
        // turning by more than 0.3° per step.
        if (Mathf.Abs(vdifA.y) > 0.3F)
            this.giveUpTuringCount += UnityEngine.Time.deltaTime;
        else
            this.giveUpTuringCount = 0;
        // goInfrontOfPlayer is set after more than 10 s of hard turning, and only while
        // aiTurnSpeed is above 1.5.
        if (this.giveUpTuringCount > 10 && this.aiTurnSpeed > 1.5F && !this.planeDead)
            this.goInfrontOfPlayer = true;
        // Fires when the target is within 5° of the nose and more than 0.08 s have passed since
        // the last shot.
        if (Vector3.Angle(this.transform.forward, this.targetCurrent.transform.position - this.transform.position) < 5 && this.shootTimerRate > 0.08F)
        {
            this.Shoot();
            this.shootTimerRate = 0;
        }
        this.shootTimerRate += UnityEngine.Time.deltaTime;
        // Saved so that the next step can measure this step's yaw change.
        this.aiPreviousRotation = this.rotation;
    }
    public virtual void FixedUpdate()
    {
        // Pressing Q applies a hit to a player plane, whether or not the game is paused.
        if (Input.GetKeyDown(KeyCode.Q) && !this.isAI)
            this.Hit();
        if (!this.pause)
        {
            // Hit sets isAI on death, so a dead player plane is flown by AIMovement toward
            // CrashGoal.
            if (!this.isAI)
                this.Movement();
            else
                this.AIMovement();
            this.planeAudio();
            // Dead planes skip the ground, ceiling, boundary and damage corrections, so nothing
            // pulls them up.
            if (!this.planeDead)
            {
                this.KeepAboveGround();
                this.KeepBelowCeiling();
                if (!this.isAI)
                    this.KeepPlayerInArea();
                this.Damage();
            }
            if (!this.audioWind.isPlaying)
                this.audioWind.Play();
            this.audioEngine.volume = 1;
        }
        else
        {
            this.audioWind.Stop();
            this.audioEngine.volume = 0;
            // While paused, speed eases toward zero instead of stopping at once.
            this.speedOfPlane = CustomFunctions.LerpEase(this.speedOfPlane, 0, 0.05F);
        }
        // The rotation is applied only after every step above has changed it. Translate uses local
        // forward, so speed is in units per second along the nose.
        this.transform.rotation = Quaternion.Euler(this.rotation);
        this.transform.Translate((Vector3.forward * this.speedOfPlane * UnityEngine.Time.deltaTime));
    }
    public virtual void KeepAboveGround()
    {
        RaycastHit hitinfo;
        Ray ray;
        ray = new Ray(this.transform.position, - Vector3.up);
        // Only ground within groundDistanceLimit that is neither a landing strip nor a plane
        // pushes the plane up.
        if (Physics.Raycast(ray, out hitinfo) && hitinfo.distance < this.groundDistanceLimit && hitinfo.collider.gameObject.tag != "landingStrip" && hitinfo.collider.gameObject.tag.Contains("plane") != true)
            if (Vector3.Dot(this.transform.up, Vector3.down) < 0 && this.reverse == 1 || Vector3.Dot(this.transform.up, Vector3.down) > 0 && this.reverse == -1)
            {
                float d;
                d = CustomFunctions.LerpEase(this.transform.position.y, this.transform.position.y + (this.groundDistanceLimit - hitinfo.distance) / 16, 1 - hitinfo.distance / this.groundDistanceLimit);
                Vector3 position;
                position = this.transform.position;
                position.y = d;
                this.transform.position = position;
                this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x - (this.groundDistanceLimit - hitinfo.distance) / 4, 1 - hitinfo.distance / this.groundDistanceLimit);
            }
            else
            {
                float d1;
                d1 = CustomFunctions.LerpEase(this.transform.position.y, this.transform.position.y + (this.groundDistanceLimit - hitinfo.distance) / 16, 1 - hitinfo.distance / this.groundDistanceLimit);
                Vector3 position;
                position = this.transform.position;
                position.y = d1;
                this.transform.position = position;
                this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x + (this.groundDistanceLimit - hitinfo.distance) / 4, 1 - hitinfo.distance / this.groundDistanceLimit);
            }
        // Within 2 units of a strip, and not in the pull-up state, the plane lands. It is held 2
        // units above the strip, loses 0.5 speed per step, and plays the landing sound only on the
        // first step. planeAudio skips its speed easing while landing, so the loss is not undone.
        if (Physics.Raycast(ray, out hitinfo) && hitinfo.distance < 2 && hitinfo.collider.gameObject.tag == "landingStrip" && !this.playerNeedsToPullUp)
        {
            float d2;
            d2 = hitinfo.point.y + 2;
            Vector3 position;
            position = this.transform.position;
            position.y = d2;
            this.transform.position = position;
            this.speedOfPlane -= 0.5F;
            if (!this.currentlyLanding)
                this.landingSound.Play();
            this.currentlyLanding = true;
            // Below speed 5 the plane pauses. For the player, CameraLocP is also moved 10 units
            // forward.
            if (this.speedOfPlane < 5)
            {
                this.pause = true;
                if (!this.isAI)
                    GameObject.Find("CameraLocP").transform.Translate(new Vector3(0, 0, 10));
            }
        }
        else
            this.currentlyLanding = false;
        // Touching a strip within 5 units while still diving steeply counts as a crash, and the
        // plane is reset.
        if (Physics.Raycast(ray, out hitinfo) && hitinfo.distance < 5 && hitinfo.collider.gameObject.tag == "landingStrip" && this.playerNeedsToPullUp == true)
        {
            this.ResetPlaneToCenter();
            this.crashResetPlane.Play();
        }
        // Pitch angles between 50 and 130 mean a steep nose-down dive. This sets the pull-up state
        // and warning, and the early return skips the clearing below. A groundDistanceLimit of 0
        // turns the check off.
        if (this.transform.eulerAngles.x > 50)
            if (this.transform.eulerAngles.x < 130 && this.groundDistanceLimit != 0)
            {
                if (!this.isAI)
                    this.GUI3D.SendMessage("SetPullUp", true);
                this.playerNeedsToPullUp = true;
                return;
            }
        if (!this.isAI)
            this.GUI3D.SendMessage("SetPullUp", false);
        this.playerNeedsToPullUp = false;
    }
    public virtual void KeepBelowCeiling()
    {
        float ceilingPos;
        // ceilingPos is height as a fraction of maxHeight. With maxHeight 2000, a height of 1500
        // gives 0.75 and 500 cloud particles. At 1000 or below there are none, and at 3000 or
        // above there are 2000.
        ceilingPos = this.transform.position.y / this.maxHeight;
        if (!this.isAI)
            this.clouldParticles.GetComponent<UnityEngine.ParticleSystem>().maxParticles = (int)(2000 * Mathf.Clamp((ceilingPos - 0.5F), 0, 1));
        // Above the ceiling, pitch is eased nose-down with factor ceilingPos-1, and speed is
        // scaled every step by maxHeight/y. For example, at y 2200 the factor is 0.1 and speed is
        // multiplied by about 0.91.
        if (this.transform.position.y > this.maxHeight)
            if (this.reverse == 1)
            {
                this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x + this.keepBelowCeilingSensitivity, ceilingPos - 1);
                this.speedOfPlane *= this.maxHeight / this.transform.position.y;
            }
            else
            {
                this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x - this.keepBelowCeilingSensitivity, ceilingPos - 1);
                this.speedOfPlane *= this.maxHeight / this.transform.position.y;
            }
        // PlaneStall is called only from here, so it runs only for living planes.
        this.PlaneStall();
    }
    public virtual void PlaneStall()
    {
        // The stall counter falls by 0.5 per second while the plane's up axis points partly
        // downward (dot between -0.6 and -0.1) with the nose raised (euler x above 200). Otherwise
        // it recovers at the same rate toward 20.
        if (Vector3.Dot(this.transform.up, Vector3.up) < -0.1F && Vector3.Dot(this.transform.up, Vector3.up) > -0.6F && this.transform.eulerAngles.x > 200)
            this.planeStallCounter -= UnityEngine.Time.deltaTime / 2;
        else if (this.planeStallCounter < 20)
            this.planeStallCounter += UnityEngine.Time.deltaTime / 2;
        if (this.planeStallCounter < 20)
        {
            // The scaling compounds each step: a counter of 16 multiplies speed by 0.8 every step.
            // Below 18 the nose is also eased down, harder as the counter falls; at 9 the factor
            // is 0.5.
            this.speedOfPlane *= this.planeStallCounter / 20;
            if (this.planeStallCounter < 18)
                if (this.reverse == 1)
                    this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x + this.keepBelowCeilingSensitivity, 1 - this.planeStallCounter / 18);
                else
                    this.rotation.x = CustomFunctions.LerpEase(this.rotation.x, this.rotation.x - this.keepBelowCeilingSensitivity, 1 - this.planeStallCounter / 18);
        }
        // Once the nose is in the steep-dive band, the stall ends at once.
        if (this.transform.eulerAngles.x > 50)
            if (this.transform.eulerAngles.x < 130 && this.groundDistanceLimit != 0)
                if (this.planeStallCounter < 20)
                    this.planeStallCounter = 20;
    }
    public virtual void KeepPlayerInArea()
    {
        // The play area is a rectangle in x and z. x runs from -6000 to 1650 and z from -2880 to
        // 2200, with z checked against the `.y` components. The flag is sent every step in both
        // states.
        if (this.transform.position.x > this.maxBoundary.x || this.transform.position.z > this.maxBoundary.y || this.transform.position.x < this.mixBoundary.x || this.transform.position.z < this.mixBoundary.y)
        {
            this.arrow.SendMessage("setOutOfBounds", true);
            this.GUI3D.SendMessage("setOutOfBounds", true);
            return;
        }
        this.arrow.SendMessage("setOutOfBounds", false);
        this.GUI3D.SendMessage("setOutOfBounds", false);
    }
    public virtual void ResetPlaneToCenter()
    {
        this.transform.position = new Vector3(0, 600, -1000);
        // Faces along the first object named "Arrow"; AI planes destroyed their own arrows in
        // Awake.
        this.transform.forward = GameObject.Find("Arrow").transform.forward;
        // `rotation` is copied back from the transform, because FixedUpdate would otherwise
        // reapply the old angles.
        this.rotation = this.transform.eulerAngles;
        this.reverse = 1;
        this.offSetZ = 0;
        this.offSetZGoal = 0;
    }
    public virtual bool isPlaneFlipped()
    {
        // Returns true when the plane's up axis is more than about 104.5° from world up, since cos
        // 75.5° ≈ 0.25.
        return Vector3.Dot(this.transform.up, Vector3.down) > 0.25F;
    }
    public virtual void Movement()
    {
        // Two touches or the P key act as an air brake, losing 0.5 speed per step. planeAudio does
        // not restore speed while airBrake is set.
        if (Input.touchCount >= 2 || Input.GetKey(KeyCode.P))
        {
            if (this.speedOfPlane > 0)
                this.speedOfPlane -= 0.5F;
            this.airBrake = true;
        }
        else
            this.airBrake = false;
        // In the editor the mouse steers. The first reading is stored as the neutral offset.
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            this.gyro = new Vector3((-Input.mousePosition.x * 0.1F), (Input.mousePosition.y * 0.1F), 0);
            if (this.setOffset == true)
            {
                this.offset = this.gyro;
                this.setOffset = false;
            }
            this.gyro -= this.offset;
        }
        else
        {
            // On devices the first step calibrates the neutral hold. The size of acceleration.z
            // chooses which axis measures pitch. With useYAxis, pitch is 1+acc.y, with its sign
            // flipped when acc.z is not negative; for example, acc.y -0.8 with acc.z -0.7 gives
            // 0.2.
            if (this.setOffset == true)
            {
                if (Mathf.Abs(Input.acceleration.z) < 0.6F)
                    this.useYAxis = false;
                else
                    this.useYAxis = true;
                if (this.useYAxis == true)
                {
                    float f;
                    f = 1 + Input.acceleration.y;
                    if (!(Input.acceleration.z < 0))
                        f *= -1;
                    this.offsetX = f;
                }
                else
                    this.offsetX = Input.acceleration.z;
                this.offsetZ = Input.acceleration.x;
                this.setOffset = false;
            }
            // Tilt is smoothed relative to the calibration. Pitch is scaled by 200 here and roll
            // by 125 below.
            this.tempAccX = CustomFunctions.LerpEase(this.tempAccX, Input.acceleration.x - this.offsetZ, 0.1F);
            if (this.useYAxis == true)
            {
                float g;
                g = 1 + Input.acceleration.y;
                if (!(Input.acceleration.z < 0))
                    g *= -1;
                this.tempAccZ = CustomFunctions.LerpEase(this.tempAccZ, (g - this.offsetX) * 200, 0.1F);
            }
            else
                this.tempAccZ = CustomFunctions.LerpEase(this.tempAccZ, -((Input.acceleration.z - this.offsetX) * 200), 0.1F);
            this.gyro = new Vector3((this.tempAccX * 125), -this.tempAccZ, 0);
        }
        float temp;
        temp = this.gyro.x;
        // The axes are swapped: gyro.x becomes the pitch input and gyro.y the turn input, each
        // clamped to ±70. Pitch then changes by at most 1.4° per step, with its sign set by
        // reverse.
        this.gyro.x = -this.gyro.y;
        this.gyro.y = temp;
        this.gyro.x = Mathf.Clamp(this.gyro.x, -70, 70);
        this.gyro.y = Mathf.Clamp(this.gyro.y, -70, 70);
        this.rotation.x = this.rotation.x + this.gyro.x / 50 * this.reverse;
        this.rotation.y = this.rotation.y + this.gyro.y / 50;
        // Roll follows the turn input directly, plus offSetZ. offSetZ eases by 2% per step toward
        // offSetZGoal to animate a flip.
        this.rotation.z = Mathf.Clamp(- this.gyro.y, -70, 70) + this.offSetZ;
        this.offSetZ = CustomFunctions.LerpEase(this.offSetZ, this.offSetZGoal, 0.02F);
    }
    public virtual void Flip(string direction)
    {
        // The first flip inverts the plane and rolls it toward ±180 in the given direction.
        if (this.reverse > 0)
        {
            this.reverse = -1;
            if (direction == "RIGHT")
                this.offSetZGoal = 180;
            else
                this.offSetZGoal = -180;
        }
        else
        {
            // A flip back is allowed only once the roll is past 90% of its goal: 170 of 180
            // passes, while 150 returns.
            if (this.offSetZ / this.offSetZGoal <= 0.9F)
                return;
            this.reverse = 1;
            if (direction == "RIGHT")
            {
                // offSetZ jumps to the opposite ±180, which looks the same, and then eases to 0,
                // so the roll carries on in the chosen direction.
                this.offSetZ = -180;
                this.offSetZGoal = 0;
            }
            else
            {
                this.offSetZ = 180;
                this.offSetZGoal = 0;
            }
        }
    }
    public virtual void planeAudio()
    {
        float pitchShift;
        // Pitch is mapped to -180..180 and then to 1+angle/100. A 20° dive gives 1.2, and a 30°
        // climb (x 330) gives 0.7.
        pitchShift = this.transform.localEulerAngles.x;
        if (pitchShift > 180)
            pitchShift -= 360;
        pitchShift /= 100;
        pitchShift += 1;
        if (!this.currentlyLanding && !this.airBrake)
        {
            float goalSpeed;
            // With OrgSpeedOfPlane 100, a factor of 1.2 sets a goal speed of 120, so diving speeds
            // the plane up. The goal is clamped to between 75 and 125.
            goalSpeed = Mathf.Clamp(this.OrgSpeedOfPlane * pitchShift, this.OrgSpeedOfPlane * 0.75F, this.OrgSpeedOfPlane * 1.25F);
            this.speedOfPlane = CustomFunctions.LerpEase(this.speedOfPlane, goalSpeed, 0.05F);
        }
        pitchShift = Mathf.Clamp(pitchShift, 0.7F, 1.5F);
        this.audioEngine.pitch = pitchShift;
        float windShift;
        windShift = this.transform.localEulerAngles.z;
        if (windShift > 180)
            windShift -= 360;
        // Wind volume is roll/10, so 5° of roll gives 0.5.
        this.audioWind.volume = Mathf.Abs(windShift / 10);
    }
    public virtual void Shoot()
    {
        this.fire.Play();
        RaycastHit hit;
        // The ray runs from the nose without a length limit. The smoke line is drawn only when
        // something is hit.
        if (Physics.Raycast(this.transform.position, this.transform.forward, out hit))
        {
            GameObject smokeInstance;
            smokeInstance = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("3DGame/smoke") as GameObject, this.transform.position, this.transform.rotation);
            LineRenderer linerender;
            linerender = (LineRenderer)(smokeInstance.GetComponent(typeof(LineRenderer)));
            linerender.SetPosition(0, this.transform.position);
            linerender.SetPosition(1, hit.point);
            string str;
            str = hit.collider.gameObject.name;
            if (str == "water" || str == "terrain")
            {
                // The impact prefab path is built from the hit object's name, and only for "water"
                // and "terrain".
                UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("3DGame/particle" + str) as GameObject, hit.point, Quaternion.Euler(270, 0, 0));
            }
            // Any object whose tag contains "plane" takes a hit.
            if (hit.collider.gameObject.tag.Contains("plane") == true)
                hit.collider.gameObject.SendMessage("Hit");
        }
    }
    public virtual void Hit()
    {
        // The drift comes from random Euler angles divided by health*400, taken before health
        // drops. At health 10 it is at most 0.09° per step; at health 1 it reaches 0.9°. Damage
        // adds it to pitch and yaw every step.
        this.brokenOffset = UnityEngine.Random.rotation.eulerAngles / (this.health * 400);
        this.health--;
        this.damageParticles.GetComponent<UnityEngine.ParticleSystem>().emissionRate = 250;
        // At zero health the plane is marked dead and given CrashGoal as its target. Setting isAI
        // makes FixedUpdate route it through AIMovement at a cruise speed of 150.
        if (this.health <= 0)
        {
            if (!this.isAI)
            {
                GameObject.Find("Main Camera").SendMessage("setScreenBlackAndWhite");
                GameObject.Find("Main Camera").SendMessage("setVignetGoal", 5F);
            }
            this.targetCurrent = GameObject.Find("CrashGoal").transform;
            this.isAI = true;
            this.planeDead = true;
            this.OrgSpeedOfPlane = 150;
        }
    }
    public virtual void Damage()
    {
        // Smoke emission, set to 250 by Hit, fades toward 0 by 5% per step.
        this.damageParticles.GetComponent<UnityEngine.ParticleSystem>().emissionRate = CustomFunctions.LerpEase(this.damageParticles.GetComponent<UnityEngine.ParticleSystem>().emissionRate, 0, 0.05F);
        this.rotation.x = this.rotation.x + this.brokenOffset.x;
        this.rotation.y = this.rotation.y + this.brokenOffset.y;
    }
    public virtual void crashedOnGround(bool water)
    {
        // Handled like a crash on a landing strip: the plane is reset to the center and the crash
        // sound plays.
        this.ResetPlaneToCenter();
        this.crashResetPlane.Play();
    }
    public virtual void isPaused(bool paused)
    {
        this.pause = paused;
    }
    public virtual void Main()
    {
    }
}
