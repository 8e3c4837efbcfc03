/*
 * Loops forever, switching the light's range between 6 and 5.5 every flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Flicker : MonoBehaviour
{
	public float flickerSpeed=.005f;
	
	public virtual IEnumerator Main() {
		
	while(true){
	light.range=6;
	yield return new WaitForSeconds(flickerSpeed);
	light.range=5.5f;
	yield return new WaitForSeconds(flickerSpeed);
	}
		
	}
}
