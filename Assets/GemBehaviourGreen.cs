/*
 * Runs the same repeating reaction prompt as the blue gem, for a green gem using player 2's keys.
 * On each frame where time is zero, Update resets the Animator and, unless the current player is
 * 2, starts Spawn. Spawn makes time nonzero at once, waits, moves the gem near Nav, picks a
 * direction and polls for a matching key. A correct key plays the smash sound and may trigger a
 * debuff through MasterScript. Setting time back to zero starts the next round.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GemBehaviourGreen : MonoBehaviour
{
	public float time;
	public int point=4; //0=down 1=left 2=up 3=right
	public Animator Green;
	public int Select;
	public float i;
	
	public Transform coord;
	public MasterScript m;
	// Use this for initialization
	public virtual void  Start (){
		m = (MasterScript)GameObject.Find("MasterScript").GetComponent(typeof(MasterScript));
		coord= GameObject.Find("Nav").transform;
		Green.SetBool("Missed",false);
		Green.SetBool("Pressed",false);
		Green.SetInteger("Point",4);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	int player = ((MovementBasic)GameObject.Find("Louis").GetComponent(typeof(MovementBasic))).cp;
	
	
		if (time == 0)
		{
			Green.SetBool("Missed",false);
			Green.SetBool("Pressed",false);
			Green.SetInteger("Point",4);
			if(player!=2)//  green should spawn
				StartCoroutine(Spawn());
		}
	}
	
	
	public virtual IEnumerator Spawn (){
		
		time=Random.Range(.5f,2.5f);
		float X = coord.position.x;
		float Y = coord.position.y;
		float Z = coord.position.z;
		yield return new WaitForSeconds(time);
		
		// X stays within 10 units of Nav and Z runs from 5 behind to 15 ahead, a wider area than
		// the blue gem's.
		transform.position = new Vector3(Random.Range(X-10,X+10),Y+1,Random.Range(Z-5,Z+15));
		
		point=Random.Range(0,4);
		Green.SetInteger("Point",point);
		
		for(i=0;i<=350;i+=1){
		
					
			// Semicolon, P, L and Quote map to points 0, 2, 1 and 3. These are player 2's back,
			// forward, left and right keys in the movement table.
			if(Input.GetKey(KeyCode.Semicolon)){
				
				if(Green.GetInteger("Point")==0){
				m.isDebuff();
				Green.SetBool("Pressed",true);
				Smash();
				break;
				}
				
				else{
				Green.SetBool("Missed",true);
				break;
				}
				
			
			}
			else if(Input.GetKey(KeyCode.P)){
				
				if(Green.GetInteger("Point")==2){
				m.isDebuff();
				Green.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Green.SetBool("Missed",true);
				break;
				}
				
				
			
			}
			else if(Input.GetKey(KeyCode.L)){
				
				if(Green.GetInteger("Point")==1){
				m.isDebuff();
				Green.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Green.SetBool("Missed",true);
				break;
				}
				
				
			
			}
			
			else if(Input.GetKey(KeyCode.Quote)){
				
				
				if(Green.GetInteger("Point")==3){
				m.isDebuff();
				Green.SetBool("Pressed",true);
				Smash();
				break;
				}
				else{
				Green.SetBool("Missed",true);
				break;
				}
				
			
			}
			
			yield return new WaitForSeconds(.01f);
		}
		
		// Reached with i at 351 only when no key was pressed within the polling window.
		if(i>350)
		{Green.SetBool("Missed",true);}
		
		
		time=0;
		
	}
	
	public virtual void Smash() {
		AudioClip gemSmash = Resources.Load("SFX/gem_smash") as AudioClip;
		audio.PlayOneShot(gemSmash, 0.5F);

	}
	public virtual void Main() {
	
		Green = (Animator)GetComponent(typeof(Animator));
	}
}
