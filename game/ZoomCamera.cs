using UnityEngine;

/// <summary>
/// Camera zoom: while focale is raised (skating) it widens to zoomMax unless anulfocale holds it,
/// otherwise it comes back to zoomMin; it never leaves [zoomMin, zoomMax]. The zones in activeobj
/// change the range.
/// </summary>
public class ZoomCamera : MonoBehaviour {
	static public bool focale;
	static public bool anulfocale;
	static public float zoomMin = 0;
	static public float zoomMax = 2.68f;

	public float zoom;
	public float vitesse = 2;

	public void FixedUpdate () {
		float cible = (focale && !anulfocale) ? zoomMax : zoomMin;
		zoom = Mathf.Clamp(Mathf.MoveTowards(zoom, cible, vitesse * Time.deltaTime), zoomMin, zoomMax);
	}
}
