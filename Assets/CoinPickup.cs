/*
 * When a Player-tagged collider enters this trigger, it adds 10 to the current player's score on
 * the object named Louis, plays the coin sound at the coin and destroys the coin.
 */
using UnityEngine;

[System.Serializable]
public class CoinPickup : MonoBehaviour
{
	public AudioClip CoinSound;
	
	public virtual void  OnTriggerEnter ( Collider  info  ){
		if(info.tag=="Player"){
		((MovementBasic)GameObject.Find("Louis").GetComponent(typeof(MovementBasic))).addscore(10);
		AudioClip CoinSound = Resources.Load ("SFX/Coin_Sound") as AudioClip;            // Load clip
		AudioSource.PlayClipAtPoint(CoinSound,gameObject.transform.position);
			
			Destroy(gameObject);//Object is destroyed
			
		}
	}
	
	
	public virtual void Main() {
	
	}
}
