/*
 * Each frame lowers the material's _AllPower from startStr by speed times startStr per second.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_TransRimShaderFader : MonoBehaviour {
	public float str;
	public float startStr = 2;
	public float speed = 3;
	public float currStr;
	public float timeGoes;
	
	public void  Update (){
		timeGoes += (Time.deltaTime * speed) * startStr;
		// With defaults 2 and 3, power drops 6 per second, hitting zero after a third of a second,
		// then going negative.
		currStr = startStr - timeGoes;

		renderer.material.SetFloat("_AllPower", currStr);
	}

}
