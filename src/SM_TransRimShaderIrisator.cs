/*
 * Makes the material's _AllPower swing between botStr and topStr, drawing a new random speed
 * between minSpeed and maxSpeed at each turn.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_TransRimShaderIrisator : MonoBehaviour {
	public float str;
	public float topStr = 2;
	public float botStr = 1;
	public float speed;
	public float minSpeed = 1;
	public float maxSpeed = 1;
	public float timeGoes;
	public bool timeGoesUp = true;
	
	public void  RandomizeSpeed (){
		speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}
	
	public void  Start (){
		// Begins at the lower bound; timeGoesUp starts true, so the value first rises.
		timeGoes = botStr;
		speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}
	
	public void  Update (){
		// Direction flips only once a bound is crossed, so the value can overshoot by one frame's
		// step.
		if(timeGoes > topStr) {
			timeGoesUp = false;
			RandomizeSpeed();
		}
		if(timeGoes < botStr) {
			timeGoesUp = true;
			RandomizeSpeed();
		}
		
		if (timeGoesUp == true) {
			timeGoes += (Time.deltaTime * speed);
		}
		
		if (timeGoesUp == false) {
			timeGoes -= (Time.deltaTime * speed);
		}
		
		// The oscillating time value is itself the shader power.
		renderer.material.SetFloat("_AllPower", timeGoes);
	}
}
