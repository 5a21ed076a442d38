/*
 * Enemy projectile moving along its local z at 5 × rockspeed units per second; entering a trigger
 * tagged targetTag sends Poisoning to the Player-tagged object and destroys the projectile.
 */
using UnityEngine;

public class Enemy_Bullet_plane : MonoBehaviour {

	public string targetTag;
	GameObject Player;
	public float rockspeed;

	public Enemy_Bullet_plane (){
	}
	// Use this for initialization
	public virtual void Start () {
		if(!Player)
			Player = GameObject.FindWithTag("Player");
	}
	
	public virtual void OnTriggerEnter (Collider other){
		if (other.tag==targetTag) {
			Player.SendMessage ("Poisoning");
			Destroy(this.gameObject);//子彈消失
		}

	}
	
	public virtual void Update (){
		this.transform.Translate(0,0,Time.deltaTime * 5 * rockspeed);
	}
	public void Main () {
		
	}
}
