/*
 * Sets a 60 frames-per-second target on Start; Update and OnGUI are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Fps : MonoBehaviour {
	public float updateInterval = 0.5f;
	
	public void  Start (){
		Application.targetFrameRate = 60;
	}
	
	public void  Update (){	
	}
	
	public void  OnGUI (){		
	}
}
