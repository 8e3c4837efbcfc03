/*
 * Tracks the active player on the object named Louis. cp picks a row of key names. Update adds
 * 0.005 to the score for each frame a direction key is held and drives the Animator's direction,
 * and addscore credits whichever of the four score fields cp selects. OnDeath passes control to
 * the next player and freezes input during the respawn sequence. Other scripts read cp and
 * keyboardEnabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MovementBasic : MonoBehaviour
{
	public SpriteRenderer sprite;
	/// <summary>
	/// 0 down, 1 left, 2 up, 3 right and 4 idle, matching the codes the gems use for point.
	/// </summary>
	public int direction=4;
	public bool keyboardEnabled=true;
	public Animator ani;
	public int cp;
	public string[,] players = new string[4, 4];
	public float score0;
	public float score1;
	public float score2;
	public float score3;
	// Use this for initialization
	public virtual void  Start (){
		sprite = (SpriteRenderer) GetComponent(typeof(SpriteRenderer));
		ani.SetBool("Dusted",false);
		ani.SetInteger("direction",4);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(keyboardEnabled){
			if(Input.GetKey(players[cp, 2])){
				
				addscore(.005f);
				direction=0;
				ani.SetInteger("direction",direction);
			}
			else if(Input.GetKey(players[cp, 0])){
				
				addscore(.005f);
				direction=2;
				ani.SetInteger("direction",direction);
			}
			else if(Input.GetKey(players[cp, 1])){
				
				addscore(.005f);
				direction=1;
				ani.SetInteger("direction",direction);
			}
			
			else if(Input.GetKey(players[cp, 3])){
				
				addscore(.005f);
				direction=3;
				ani.SetInteger("direction",direction);
				
			}
			else{
				direction=4;
				ani.SetInteger("direction",direction);
			}
		}
		else{
		Input.ResetInputAxes();
		}
	}
	
	public virtual IEnumerator OnDeath (){
		
		// Advances cp in the cycle 0, 1, 2, 3, 0. With cp at 3, cp+1 is 4, so it wraps to 0.
		if(cp+1!=4)
			cp++;
		else
			cp =0;
		
		keyboardEnabled=false;
		ani.SetBool("Dusted",true);
		Dusty();
		yield return new WaitForSeconds(1);
		ani.SetBool("Dusted",false);
		yield return new WaitForSeconds(2.5f);
		// After 1 s of Dusted and a further 2.5 s, every Player-tagged object is moved to (0, 5.5,
		// 0). Input returns 2 s later, 5.5 s in all.
		GameObject[] respawns = GameObject.FindGameObjectsWithTag("Player"); 
			
		foreach(GameObject obj in respawns)
		{
			obj.transform.position = new Vector3(0,5.5f,0);
		}
		yield return new WaitForSeconds(2);
		keyboardEnabled=true;

	}
	public virtual void Dusty(){
		AudioClip death = Resources.Load("SFX/death_1") as AudioClip;
		audio.PlayOneShot(death, 0.99F);
	}
	public virtual void  addscore ( float  amount  ){
		if(cp==0)
			score0+=(amount);
		else if (cp==1)
			score1+=(amount);
		else if (cp==2)
			score2+=(amount);
		else if (cp==3)
			score3+=(amount);
		else
			Debug.Log(string.Empty);
	}
	public virtual void Main() {
	
		
		players[0, 0] = "w";
		players[0, 1] = "a";
		players[0, 2] = "s";
		players[0, 3] = "d";
		
		players[1, 0] = "y";
		players[1, 1] = "g";
		players[1, 2] = "h";
		players[1, 3] = "j";
		
		players[2, 0] = "p";
		players[2, 1] = "l";
		players[2, 2] = ";";
		players[2, 3] = "'";
		
		players[3, 0] = "up";
		players[3, 1] = "left";
		players[3, 2] = "down";
		players[3, 3] = "right";
		
		ani  = (Animator) GetComponent(typeof(Animator));
	}
}
