/*
 * Pushes the character down slopes steeper than angleForSlide. Each frame it casts a ray 5 units
 * down from the object and moves the shared CameraRelativeControl.character along the ground
 * normal, but only in frames where the ray hits such a slope.
 */
using UnityEngine;

public class Sliding : MonoBehaviour {

    public float slideSpeed;
    public float angleForSlide = 30;


    
    private float cosSlideAngle;
    private Vector3 moveDirection = Vector3.zero;
    



    public virtual void Start(){

        cosSlideAngle = Mathf.Cos( angleForSlide * Mathf.Deg2Rad );



    }


    public virtual void Update () {
        bool areSliding = false;
        RaycastHit hitInfo;
        hitInfo = new RaycastHit();
        if ( Physics.Raycast( transform.position, -Vector3.up, out hitInfo,5 ) )
        { 
            // Recomputing the cosine on every hit lets changes to angleForSlide take effect while
            // the game runs.
            cosSlideAngle = Mathf.Cos( angleForSlide * Mathf.Deg2Rad );
            float dotProduct = Vector3.Dot( Vector3.up, hitInfo.normal );

            // The dot product of up and the unit normal is the cosine of the slope's tilt. With
            // the limit at 30 degrees (about 0.866), a 40-degree slope (0.766) slides and flat
            // ground (1) does not.
            if ( dotProduct <= cosSlideAngle )
            { 
                areSliding = true;
                // Speed grows with steepness: on a 40-degree slope it is slideSpeed times 0.234.
                float slideSpeedModifier = slideSpeed * ( 1 - dotProduct );
                // Flipping the normal's y makes the move point downhill. Dropping z keeps sliding
                // in the x-y plane.
                moveDirection = new Vector3( hitInfo.normal.x, -hitInfo.normal.y, 0 );
                moveDirection = moveDirection.normalized;
                moveDirection *= slideSpeedModifier;
            }
        }
        if ( areSliding )
            CameraRelativeControl.character.Move( moveDirection * Time.deltaTime );
    }
	
	

}
