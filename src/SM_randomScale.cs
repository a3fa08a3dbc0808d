/*
 * Gives the object a uniform random scale between minScale and maxScale once on Start.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_randomScale : MonoBehaviour {
    public float minScale = 1;
    public float maxScale = 2;
    
    public void  Start (){
    	float newScale = UnityEngine.Random.Range(minScale, maxScale);
		// Equal axes keep the model's proportions.
		transform.localScale = new Vector3(newScale, newScale, newScale);
	}
	
	public void  Update (){
	}
}
