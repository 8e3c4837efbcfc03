/*
 * Applies a chance-based debuff when a gem is hit. isDebuff starts debuff one time in ten, and
 * debuff reverses the Nav Controller's movement for five seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MasterScript : MonoBehaviour
{
	
	public int currentPlayer;
	public string[,] players = new string[4, 4];
	
	public virtual void  isDebuff (){
		Debug.Log("isDebuff");
		// Random.Range with ints excludes the upper bound, giving 0 to 9, so only 1 of the 10
		// values passes.
		int debuffChance= Random.Range(0,10); //10% chance to get debuff
		if(debuffChance==1){
			StartCoroutine(debuff());	
		}
	}
	public virtual IEnumerator debuff (){
		Debug.Log("debuff");
		// Gives 1 to 4. Every case sets inv to -1, waits 5 seconds, then sets it back to 1.
		int choice = Random.Range(1,5);
		
	switch(choice){
		
	case 1://Inverse keyboard
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=-1;
		yield return new WaitForSeconds(5);
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=1;
		break;
		
	case 2:
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=-1;
		yield return new WaitForSeconds(5);
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=1;
		break;
		
	case 3:
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=-1;
		yield return new WaitForSeconds(5);
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=1;
		break;
		
	case 4:
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=-1;
		yield return new WaitForSeconds(5);
		((Controller)GameObject.Find("Nav").GetComponent(typeof(Controller))).inv=1;
		break;
	}
	yield break;	//break from coroutine
	}
	public virtual void Main() {
		
	}
}
