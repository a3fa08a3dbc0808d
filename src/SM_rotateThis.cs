/*
 * Spins the object each frame at the given degrees per second about its local axes.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_rotateThis : MonoBehaviour {
	public float rotationSpeedX = 90;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public Vector3 rotationVector = new Vector3(90, 0, 0);

	public void  Update (){
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
}
