using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ouvrearmoire : MonoBehaviour
{
	
	/// <summary>
	/// All three methods have empty bodies, so the component adds no behaviour.
	/// </summary>
	public new virtual void Start () {}
	
	public new virtual void Update () {}

	public new virtual void Main () {}
}
