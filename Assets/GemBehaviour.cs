/*
 * Runs a repeating reaction prompt for a blue gem. On each frame where time is zero, Update resets
 * the Animator and, unless the current player is 0, starts Spawn. Spawn sets time to a nonzero
 * value at once, so only one Spawn runs at a time. It waits, moves the gem near Nav, picks a
 * direction, then polls the keys for a matching press. A correct key plays the smash sound and may
 * trigger a debuff through MasterScript. Spawn sets time back to zero, which lets the next round
 * start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GemBehaviour : MonoBehaviour
{
	public float time;
	public int point=4; //0=down 1=left 2=up 3=right
	public Animator Blue;
	public int Select;
	public float i;
	
	public Transform coord;
	public MasterScript m;
	// Use this for initialization
	public virtual void  Start (){
		m = (MasterScript)GameObject.Find("MasterScript").GetComponent(typeof(MasterScript));
		coord= GameObject.Find("Nav").transform;
		Blue.SetBool("Missed",false);
		Blue.SetBool("Pressed",false);
		Blue.SetInteger("Point",4);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	int player = ((MovementBasic)GameObject.Find("Louis").GetComponent(typeof(MovementBasic))).cp;
	
	
		if (time == 0)
		{
			Blue.SetBool("Missed",false);
			Blue.SetBool("Pressed",false);
			Blue.SetInteger("Point",4);
			if(player!=0)//blue should spawn
				StartCoroutine(Spawn());
		}
	}
	
	
	public virtual IEnumerator Spawn (){
		
		time=Random.Range(.5f,2.5f);
		float X = coord.position.x;
		float Y = coord.position.y;
		float Z = coord.position.z;
		yield return new WaitForSeconds(time);
		
		// X stays within 5 units of Nav, Y is 1 above it, and Z runs from 2 behind to 7 ahead.
		transform.position = new Vector3(Random.Range(X-5,X+5),Y+1,Random.Range(Z-2,Z+7));
		
		point=Random.Range(0,4);
		Blue.SetInteger("Point",point);
		
		// Polls up to 351 times, 0.01 s apart. The first of S, W, A or D pressed ends the round:
		// Pressed if it matches point, otherwise Missed.
		for(i=0;i<=350;i+=1){
		
					
			if(Input.GetKey(KeyCode.S)){
				
				if(Blue.GetInteger("Point")==0){
				m.isDebuff();
				Blue.SetBool("Pressed",true);
				Smash();
				break;
				}
				
				else{
				Blue.SetBool("Missed",true);
				break;
				}
				
			
			}
			else if(Input.GetKey(KeyCode.W)){
				
				if(Blue.GetInteger("Point")==2){
				m.isDebuff();
				Blue.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Blue.SetBool("Missed",true);
				break;
				}
				
				
			
			}
			else if(Input.GetKey(KeyCode.A)){
				
				if(Blue.GetInteger("Point")==1){
				m.isDebuff();
				Blue.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Blue.SetBool("Missed",true);
				break;
				}
				
				
			
			}
			
			else if(Input.GetKey(KeyCode.D)){
				
				
				if(Blue.GetInteger("Point")==3){
				m.isDebuff();
				Blue.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Blue.SetBool("Missed",true);
				break;
				}
				
			
			}
			
			yield return new WaitForSeconds(.01f);
		}
		
		// Only reached with i at 351, when no key was pressed. A break leaves i at 350 or less.
		if(i>350)
		{Blue.SetBool("Missed",true);}
		
		
		time=0;
		
	}
	
	public virtual void Smash() {
		AudioClip gemSmash = Resources.Load("SFX/gem_smash") as AudioClip;
		audio.PlayOneShot(gemSmash, 0.5F);

	}
	public virtual void Main() {
	
		Blue = (Animator)GetComponent(typeof(Animator));
	}
}
