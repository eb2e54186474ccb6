/*
 * Passes each camera's render of this water tile to the PlanarReflection and WaterBase found on
 * its parent, or on the tile itself when it has no parent, so those components can prepare per
 * camera, in the editor as well.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {

    public PlanarReflection reflection;
    public WaterBase waterBase;


    public void Start() {
        AcquireComponents();
    }

    /// <summary>
    /// Only fills references left empty in the inspector, so assigned ones are kept.
    /// </summary>
    void AcquireComponents() {
        if (!reflection) {
            if (transform.parent) {
                reflection = transform.parent.GetComponent<PlanarReflection>();
            }
            else {
                reflection = transform.GetComponent<PlanarReflection>();
            }
        }
        if (!waterBase) {
            if (transform.parent) {
                waterBase = transform.parent.GetComponent<WaterBase>();
            }
            else {
                waterBase = transform.GetComponent<WaterBase>();
            }
        }
    }

    /// <summary>
    /// Unity calls this once for each camera about to render the object, and Camera.current is that
    /// camera.
    /// </summary>
    public void OnWillRenderObject() {
        if (reflection) {
            reflection.WaterTileBeingRendered (transform, Camera.current);
        }
        if (waterBase) {
            waterBase.WaterTileBeingRendered (transform, Camera.current);
        }
    }
}
