/*
 * Shows a click-to-continue sprite loaded for the AppManager language. Every frame it is passed to
 * CustomFunctions.Fade with a target of 1 or 0 depending on fade, which FadeToggle flips.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class clickMessage : MonoBehaviour{
    
    //
    //  Allows the Toggling of the clickToContinue message
    //
    
    public bool fade;
    
    public clickMessage()
    {
    }

    public virtual void Start ()
    {
        var language = ((AppManager) UnityEngine.GameObject.Find("AppManager").GetComponent(typeof (AppManager))).language;
        
        // Alpha is zeroed at start, so the message begins hidden before the first Fade call
        // targets 1.
        Color color = GetComponent<Renderer>().material.color;
        color.a = 0;
        GetComponent<Renderer>().material.color = color;
        fade = true;
        ((SpriteRenderer) GetComponent(typeof (SpriteRenderer))).sprite = Resources.Load("Obervation/"+language+"/clickMessage", typeof (Sprite)) as Sprite;
    }

    public virtual void  Update ()
    {
        if (fade == true)
            CustomFunctions.Fade(gameObject, 1, 0.05f);
        else
            CustomFunctions.Fade(gameObject, 0, 0.05f);
    }
    
    public virtual void FadeToggle ()
    {
        fade = !fade;
    }

    public virtual void Main ()
    {
    }
}
