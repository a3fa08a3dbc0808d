/*
 * Moves the object each frame by a per-second velocity scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_moveThis : MonoBehaviour {
	public float translationSpeedX;
	public float translationSpeedY = 1;
	public float translationSpeedZ;
	public bool local = true;
	
	public void  Update (){
		if (local == true) {
			// Translate defaults to the object's own axes, so its rotation steers the travel.
			transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
		}
		if (local == false) {	
			// World axes ignore the object's rotation.
			transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime, Space.World);
		}
	}
}
