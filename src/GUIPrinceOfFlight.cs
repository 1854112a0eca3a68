/*
 * Drives a step-by-step lesson through the modes start, startTemp, lift, gravity, drag and thrust.
 * Steps advance on presses of this object, and later steps also need the matching ExplanText
 * object to be moved past a position threshold. Each step change goes through ResetScene, which
 * loads that step's audio, resets the plane's PlaneDrag state and position, calls setFade(false)
 * on the arrows, and broadcasts the new mode to every object tagged modeText. Plane destinations
 * and arrow rotations come from two four-entry arrays that ResetScene consumes in order.
 */
using UnityEngine;
using UnityScript.Lang;



[System.Serializable]
public class GUIPrinceOfFlight : MonoBehaviour{
    
    /// <summary>
    /// Current step; compared as a string every frame and sent to modeText objects.
    /// </summary>
    public string mode;
    public GameObject plane;
    public bool fadeInArrow;
    public int arrowAlpha;
    public GameObject arrows;
    /// <summary>
    /// Start writes indices 0 to 3 without allocating, so both arrays need four slots, which Main
    /// allocates.
    /// </summary>
    public Vector3[] destinationArray;
    public Vector3[] arrowArray;
    public int destinationIndex;
    public int arrowIndex;
    public string language;
    public float alpha;
    
    
    public virtual void Start ()
    {
        language = ((AppManager) UnityEngine.GameObject.Find("AppManager").GetComponent(typeof (AppManager))).language;
        mode = "start";
        sendMessages();
        plane = UnityEngine.GameObject.Find("Plane");
        arrows = UnityEngine.GameObject.Find("arrows");
        Color arrowColor = arrows.GetComponent<Renderer>().material.color;
        arrowColor.a = 0;
        arrows.GetComponent<Renderer>().material.color = arrowColor;
        arrowAlpha = 0;
        //
        // destinationArray
        //
        destinationArray[0] = new Vector3(0, 11, 0);
        destinationArray[1] = new Vector3(0, -14, 0);
        destinationArray[2] = new Vector3(20, -2.5f, 0);
        destinationArray[3] = new Vector3(-20, -2.5f, 0);
        //
        // arrowArray
        //
        arrowArray[0] = new Vector3(0, 0, 0);
        arrowArray[1] = new Vector3(0, 0, 180);
        arrowArray[2] = new Vector3(0, 0, 270);
        arrowArray[3] = new Vector3(0, 0, 90);
    }

    public virtual void Update ()
    {
        // Passes the current alpha as the fade target every frame; the intro step sets it to 1 and
        // the next press sets it back to 0.
        CustomFunctions.Fade(gameObject, alpha, 0.05f);
        
        if ( CustomFunctions.IsPressedUp(gameObject) == true)
        {
            if (mode == "start")
            {
                ((SpriteRenderer) GetComponent(typeof (SpriteRenderer))).sprite = Resources.Load("PrinciplesOfFlight/"+language+"/ExplanTextliftIntro", typeof (Sprite)) as Sprite;
                alpha = 1;
                UnityEngine.GameObject.Find("TextStart").SendMessage("setMode", string.Empty);
                UnityEngine.GameObject.Find("Titlelift").SendMessage("setMode", "lift");
                // startTemp is a holding step, so the next press runs the lift setup instead of
                // repeating the intro.
                mode = "startTemp";
                plane.GetComponent<AudioSource>().Stop();
                plane.GetComponent<AudioSource>().clip = (( PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).liftVoice;
                plane.GetComponent<AudioSource>().Play();
            }
            else if (mode == "startTemp")
            {

                ResetScene("lift");
                plane.GetComponent<Renderer>().enabled = true;
                alpha = 0;
                {
                    var messages = GameObject.FindGameObjectsWithTag("message");
                    for ( var i = 0; i < messages.Length; ++i )
                    {
                        var message = messages[i];
                        message.SendMessage("setMode", "lift");
                    }
                }
            }
            // These are separate ifs, so after startTemp enters lift, the lift check runs on the
            // same press, and one press can pass several steps if their texts are already past the
            // threshold.
            if (mode == "lift")
                if ((UnityEngine.GameObject.Find("ExplanTextlift").transform.position.y <= -0.5f))
                    ResetScene("gravity");
            if (mode == "gravity")
                if ((UnityEngine.GameObject.Find("ExplanTextgravity").transform.position.y >= 0.5f))
                    ResetScene("drag");
            if (mode == "drag")
                if ((UnityEngine.GameObject.Find("ExplanTextdrag").transform.position.x <= -0.5f))
                    ResetScene("thrust");
        }
        // This sits outside the press check, so the finish runs on every frame once the thrust
        // text is right of 0.5.
        if (mode == "thrust")
            if ((UnityEngine.GameObject.Find("ExplanTextthrust").transform.position.x >= 0.5f))
            {
                UnityEngine.GameObject.Find("Titlethrust").SendMessage("setMode", string.Empty);
                UnityEngine.GameObject.Find("NextBar").SendMessage("SlideOutNext");
            }
    }

    public virtual void ResetScene ( string modeNext )
    {
        // The clip is chosen from the step being entered, so each step plays its own explanation.
        GetComponent<AudioSource>().clip = Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Expl"+modeNext) as AudioClip;
        print("PrinciplesOfFlight/"+language+"/Audio/Expl"+modeNext);
        GetComponent<AudioSource>().Play();
        (plane.GetComponent(typeof (SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("PrinciplesOfFlight/ACFlyin/SideFlyIn0", typeof (Sprite)) as Sprite;
        ((PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).introAnimationindex = 0;
        plane.transform.position = new Vector3(0, 0, 0);
        ((PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).slideOver = false;
        ((PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).experenceOver = false;
        plane.GetComponent<AudioSource>().Stop();
        ((PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).audioDone = false;
        arrows.SendMessage("setFade", false);
        
        // mode must be set before sendMessages, which broadcasts the field rather than a
        // parameter.
        mode = modeNext;
        sendMessages();
        ((PlaneDrag) plane.GetComponent(typeof (PlaneDrag))).destination = destinationArray[destinationIndex];
        arrows.transform.localEulerAngles = arrowArray[arrowIndex];
        destinationIndex++;
        arrowIndex++;
    }

    public virtual void sendMessages ()
    {
        var modeTexts = GameObject.FindGameObjectsWithTag("modeText");
        for ( var i = 0; i < modeTexts.Length; ++i )
        {
            var go = modeTexts[i];
            go.SendMessage("setMode", mode);
        }
    }

    public virtual void Main ()
    {
        destinationArray = new Vector3[4];
        arrowArray = new Vector3[4];
    }
}
