/*
 * Loops forever, switching the light's range between 16 and 15.5 every flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Flicker1 : MonoBehaviour
{
	public float flickerSpeed=.005f;
	
	public virtual IEnumerator Main() {
		
	while(true){
	light.range=16;
	yield return new WaitForSeconds(flickerSpeed);
	light.range=15.5f;
	yield return new WaitForSeconds(flickerSpeed);
	}
		
	}
}
