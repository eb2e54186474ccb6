// Replacement of the standard water package: what PlanarReflection and WaterBase share as plain
// renderer stand-ins. Nothing is reflected or drawn; each records which tile was last rendered and
// by which camera.
using UnityEngine;

public class WaterTileListener : MonoBehaviour {
	public Transform renderedTile;
	public Camera renderingCamera;
	public int renderCount;

	public void WaterTileBeingRendered (Transform tr, Camera currentCam) {
		renderedTile = tr;
		renderingCamera = currentCam;
		renderCount++;
	}
}
