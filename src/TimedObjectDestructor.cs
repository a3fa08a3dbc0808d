/*
 * Destroys its GameObject timeOut seconds after Awake, optionally detaching children first.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour {
	public float timeOut = 1f;
	public bool detachChildren;
	
	public void  Awake (){
		// Invoke finds DestroyNow by name, so renaming that method stops the timer.
		Invoke("DestroyNow", timeOut);
	}
	
	public void  DestroyNow (){
		if (detachChildren) {
			// Detached children stay in the scene.
			transform.DetachChildren();
		}
		DestroyObject(gameObject);
	}
}
