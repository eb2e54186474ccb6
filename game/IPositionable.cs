/*
 * Members for UI elements that expose a size and a settable world position.
 */
using UnityEngine;

public interface IPositionable
{
	float width { get; }
	float height { get; }
	Vector3 position { get; set; }
}
