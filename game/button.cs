/*
 * Draws two fixed IMGUI buttons in the top-left corner, one with a texture and one with text, and
 * logs a message when either is clicked.
 */
using UnityEngine;

public class button : MonoBehaviour {


    public  Texture btnTexture;

    // Use this for initialization
    public virtual void Start () {

    }

    public virtual void OnGUI()
    {
        
        // With no texture assigned, every GUI pass logs the error and draws neither button.
        if (!btnTexture)
        {
            Debug.LogError("Please assign a texture on the inspector");
            return;
        }

        if (GUI.Button(new Rect(10, 10, 50, 50), btnTexture))
        {
            Debug.Log("Clicked the button with an image");
        }

        if (GUI.Button(new Rect(10, 70, 50, 30), "Click"))
        {
            Debug.Log("Clicked the button with text");
        }
    }

}
