/*
 * Moves the Nav object's rigidbody using the key table row of the current player, which it reads
 * each frame from cp on the object named Louis. Velocity is a unit axis times inv times velocity,
 * so setting inv to -1 reverses every direction. The box collider is reshaped to fit the axis of
 * travel, and any collision stops movement.
 */
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour
{
	public BoxCollider boxCollider;
	public int velocity=5;
	
	/// <summary>
	/// Either 1 or -1. With inv -1 and velocity 5, the forward key gives forward*1*-1*5, a velocity
	/// of (0,0,-5).
	/// </summary>
	public int inv=1;
	
	public float timer=5;

	public int player;

	public bool idol;

	/// <summary>
	/// Rows are player indices 0 to 3 and columns are 0 forward, 1 left, 2 back and 3 right, stored
	/// as Unity key names. Main fills the table.
	/// </summary>
	public string[,] players = new string[4, 4];
	
	// Use this for initialization
	public virtual void Start (){
		boxCollider = (BoxCollider)GetComponent(typeof(BoxCollider));

	}
	public virtual void getIdol() {

		idol = true;
		
	}
	// Update is called once per frame
	public virtual void Update (){
		int player = ((MovementBasic)GameObject.Find("Louis").GetComponent(typeof(MovementBasic))).cp;
		if(((MovementBasic)GameObject.Find("Louis").GetComponent(typeof(MovementBasic))).keyboardEnabled){
		if(Input.GetKey(players[player, 2])){
				rigidbody.velocity =Vector3.forward*-1*inv*velocity;
				boxCollider.size = new Vector3(.8f,1.6f,.3f);
			}
			else if(Input.GetKey(players[player, 0])){
				rigidbody.velocity =Vector3.forward*1*inv*velocity;
				boxCollider.size = new Vector3(.8f,1.6f,.3f);
			}
			else if(Input.GetKey(players[player, 1])){
				rigidbody.velocity = Vector3.right*-1*inv*velocity;
				boxCollider.size = new Vector3(.5f,1.6f,.8f);
			}
			
			else if(Input.GetKey(players[player, 3])){
				rigidbody.velocity = Vector3.right*1*inv*velocity;
				boxCollider.size = new Vector3(.5f,1.6f,.8f);
			}
			else{
				rigidbody.velocity = Vector3.zero;
			}
		}
		else{
			new WaitForSeconds(1);
			rigidbody.velocity = Vector3.zero;
		Input.ResetInputAxes();
		}
	}
	
	
	public virtual void  OnCollisionEnter ( Collision  colli  ){
		rigidbody.velocity = Vector3.zero;
	}
	public virtual void  OnCollisionStay ( Collision  colli  ){
		rigidbody.velocity = Vector3.zero;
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
	
		Screen.SetResolution (1280, 720, true);
	}

	
	
}
