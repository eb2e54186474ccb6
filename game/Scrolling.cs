/*
 * Animates a sprite sheet by moving and scaling the main texture's UV window each physics step,
 * and can start a looping scale tween. The frame is derived from total elapsed time, so it does
 * not depend on when the component started. StartFollowPath is independent of the animation and
 * only needs iTween.
 */
using UnityEngine;
using System.Collections;

public class Scrolling : MonoBehaviour{

    public float uvAnimationTileX = 24f; //Here you can place the number of columns of your sheet.
    public float uvAnimationTileY = 1f; //Here you can place the number of rows of your sheet.
    public float framesPerSecond = 10f;
    public Vector3 scale;




    public virtual void StartFollowPath()
    {
        // iTween takes its options as a Hashtable. Linear easing with pingpong looping grows the
        // object to scale over 0.3 seconds, shrinks it back, and repeats.
        Hashtable param = new Hashtable();

        param.Add("scale", scale);
        param.Add("easetype", "linear");
        param.Add("looptype", "pingpong");
        param.Add("time",0.3f);

        iTween.ScaleTo(this.gameObject, param);
    }










    public virtual void FixedUpdate()
    {
        int currentFrame = (int)(Time.time * framesPerSecond);
        // The frame wraps over the tile count. With 24 by 1 tiles at 10 fps, at 3.5 seconds frame
        // 35 becomes 11.
        currentFrame = (int)(currentFrame % (uvAnimationTileX * uvAnimationTileY));
        Vector2 size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
        float u = currentFrame % uvAnimationTileX;
        float v = (int)(currentFrame / uvAnimationTileX);
        // V is measured from the bottom of the texture. Row 0 gets an offset of 1 - size.y, so
        // frames start at the top row of the sheet.
        Vector2 offset = new Vector2(u * size.x, (1f - size.y) - v * size.y);
        this.renderer.material.SetTextureOffset("_MainTex", offset);
        this.renderer.material.SetTextureScale("_MainTex", size);

    }



















}
