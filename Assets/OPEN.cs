using UnityEngine;

[System.Serializable]
public class OPEN : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start (){
		
	}
	
	// Update is called once per frame
	public virtual void Update (){
		
	}
	public virtual void OnTriggerEnter ( Collider col  )
	{
		// Assumes the entering collider has a Controller; the door opens only after getIdol.
		if(((Controller)col.GetComponent(typeof(Controller))).idol)
		((Opener)GameObject.Find("DOOR").GetComponent(typeof(Opener))).Open();
		
	}
	public virtual void Main() {
	
	}
}
