/*
 * Drives the material's _AllPower through a fade in, a hold and a fade out, timed from the first
 * Update.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_TransRimShaderInOut : MonoBehaviour {
	public float str = 1;
	public float currStr;
	public float fadeIn = 1;
	public float stay = 1;
	public float fadeOut = 1;
	public float timeGoes;
	
	public void  Start (){
		// Pushes currStr, zero unless set, before the first Update runs.
		renderer.material.SetFloat("_AllPower", currStr);
	}
	
	public void  Update (){
		//time
		timeGoes += Time.deltaTime;
		
		//fade in
		if (timeGoes < fadeIn) {
			// Rises linearly from 0 to str over fadeIn seconds.
			currStr = timeGoes * str * (1/fadeIn);
		}
		//hold on
		if(timeGoes > fadeIn && timeGoes < fadeIn+stay) {
			currStr = str;
		}
		//fade out
		if (timeGoes > fadeIn+stay) {
			// Falls by 1/fadeOut per second whatever str is, so str 1 and fadeOut 2 reach zero two
			// seconds after the hold ends.
			currStr = str - ( (timeGoes-(fadeIn+stay)) *(1/fadeOut) );
		}
		
		renderer.material.SetFloat("_AllPower", currStr);
	}
}
