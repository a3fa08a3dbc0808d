/*
 * Applies one random rotation on Start, each axis within plus or minus its maximum in degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_randomRotation : MonoBehaviour {
	public float rotationMaxX;
	public float rotationMaxY = 360;
	public float rotationMaxZ;
	
	public void  Start (){	
		float rotX = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float rotY = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float rotZ = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);
		// Rotate adds to the current rotation; with defaults only Y turns.
		transform.Rotate(rotX, rotY, rotZ);
	}
}
