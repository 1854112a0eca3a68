/*
 * Passes CustomFunctions.Fade a target of 0 while fadeOut is set; after setFade(false), the target
 * follows Mathf.PingPong of time between 0 and 1.
 */
using UnityEngine;
using UnityScript.Lang;



[System.Serializable]
public class Arrows : MonoBehaviour{
    
    public bool fadeOut;
    public float pingPong;
    
    
    public virtual void Start ()
    {
        fadeOut = true;
    }

    public virtual void Update ()
    {
        if (fadeOut == true)
            CustomFunctions.Fade(gameObject, 0, 0.05f);
        else
        {
            CustomFunctions.Fade(gameObject, pingPong, 0.05f);
            // Updated after the Fade call, so each frame uses the previous frame's value.
            pingPong = Mathf.PingPong(Time.time, 1);
        }
    }

    public virtual void setFade ( bool fade )
    {
        fadeOut = fade;
    }

    public virtual void Main ()
    {
    }
}
