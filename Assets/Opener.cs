using UnityEngine;

[System.Serializable]
public class Opener : MonoBehaviour
{
	public Animator DOOR;
	// Use this for initialization
	public virtual void Start (){
		
	}
	
	// Update is called once per frame
	public virtual void Update (){
		
	}
	public virtual void Open() {
		// The animator's idolslot flag plays the opening.
		DOOR.SetBool("idolslot",true);
	}
	public virtual void Main() {
		DOOR = (Animator)GetComponent(typeof(Animator));
	
	}
}
