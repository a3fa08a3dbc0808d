/*
 * Destroys its GameObject destroyTime seconds after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_destroyThisTimed : MonoBehaviour {
	public float destroyTime = 5;
	
	public void  Start (){
		Destroy(gameObject, destroyTime);
	}
	
	public void  Update (){
	}
}
