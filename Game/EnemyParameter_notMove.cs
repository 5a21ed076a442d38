/*
 * Drives a stationary enemy that never translates: it loops its look-around clip, flinches on
 * hits, and is stunned and then downed by the same two-pool damage rules and GamePlay down
 * messages as the moving enemies. Every down path calls backFlower first and then sets dead, which
 * makes later hits and collisions do nothing. A stun lasts dizyTimeSet seconds, after which Update
 * refills both pools.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_notMove : MonoBehaviour {
	public float enemyHpSet = 20f;
	public float enemyExtraHpSet = 40f;

	public float dizyTimeSet = 5f;
	public float dizyPrefabHeight = 1f;
	GameObject dizyPrefab, dizyPrefabTmp;

	private float enemyHp, enemyExtraHp;

	private bool stunned;
	private float dizyTime;

	GameObject gamePlay, player;

	CharacterController controller;

	private bool dead, dead_check;

	public float enemy_movespeed = .2f;

	Vector3 BombPosition;
	Vector3 StartPosition;
	
	private bool getFlower, goback, getCenter;
	GameObject flowerIcon, flowerIconTmp, flowerTarget;

	int enemy_treenum;

	bool lookaround;
	float tmpspeed;

	bool goback_flag;
	bool stunned_flag;

	bool treegoback;

	string tmpAni;
	GameObject banner, tmpbanner;
	
	GameObject FlowerEffect;

	public virtual void setMovespeed(float tmp) {
		enemy_movespeed = tmp;
	}

	public virtual void setBombPosition(Vector3 tmppos) {
		BombPosition = tmppos;
	}

	/// <summary>
	/// Puts a held flower back with its tag, effect and "grow" animation, and tells GamePlay with
	/// AddFlower; dead_check is true on both paths when this returns.
	/// </summary>
	public virtual void backFlower() {
		dead_check = false; 

		if (getFlower) {
			flowerTarget.tag = "flower";
			gamePlay.SendMessage("AddFlower");

			GameObject FX= (GameObject)(Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation));
			FX.transform.eulerAngles = new Vector3(-90f, 180f, 0);
			FX.AddComponent("FlowerEffect");

			flowerTarget.SetActiveRecursively(true);
			flowerTarget.SendMessage("aniPlay", "grow");
			
			getFlower = false;
			dead_check = true;
		}

		else dead_check = true;
	}

	public virtual void Start () {
		tmpAni = "run";

		animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);

		if (!gamePlay) gamePlay=GameObject.FindWithTag("GamePlay");
		if (!player) player=GameObject.FindWithTag("Player");

		// These scene objects found by tag serve as templates for Instantiate in ApplyDamage and
		// OnTriggerEnter.
		dizyPrefab = GameObject.FindWithTag("star");
		flowerIcon = GameObject.FindWithTag("flower_icon");
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");

		enemyHp = enemyHpSet;
		enemyExtraHp = enemyExtraHpSet;

		transform.LookAt(player.transform);

		animation.wrapMode = WrapMode.Loop;

		// A random start time of 0 to 39 and a speed of 0.7 to 1.3 keep stationary enemies from
		// looking around in step.
		tmpspeed = Random.Range(0, 40);
		animation["run"].time = tmpspeed;
		animation["lookAround"].time = tmpspeed;

		float tmpspeed2 = Random.Range(.7f, 1.3f);
		animation["lookAround"].speed = tmpspeed2;

		animation["underAttack"].layer = 1;
		animation["underAttack"].wrapMode = WrapMode.Once;

		// Hides the leader armband and head band held by this enemy's other components.
		SendMessage("closeLeaderArmBand");
		SendMessage("closeHeadBand");
	}
	
	public virtual void Update () {
		// After dizyTimeSet seconds of stun the enemy wakes with both health pools refilled.
		if (dizyTime > dizyTimeSet) {
			dizyTime = 0;
			stunned = false;
			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;
			if (dizyPrefabTmp) Destroy(dizyPrefabTmp);
		}

		// This enemy never moves, so the frame only picks the stun or idle clip.
		if (stunned) {
			dizyTime += Time.deltaTime;
			animation.CrossFade("stun");
		}

		else animation.CrossFade("lookAround");
	}
	
	public virtual void ApplyPush(int count) {
		if (!dead) {
			// With no helmet phase, any push returns a held flower and downs the enemy.
			backFlower();

			if (dead_check) {
				// Counts of 6 or more jitter the direction by up to 0.7 on x, add 0.5 on z and
				// convert it to world space.
				if (count >= 6) {
					BombPosition.x = BombPosition.x + Random.Range(-.7f, .7f);
					BombPosition.z = BombPosition.z + .5f;
					gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);
				}
				
				else gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);

				gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDown", gameObject);
				dead = true;
			}
		}
	}
	
	/// <summary>
	/// With the defaults 20 and 40, two hits of 10 leave 10 and then stun the enemy, since 0 is not
	/// above 0, leaving 30 extra. Hits during the stun drain only the extra pool, and the one that
	/// would take it to 0 or below downs the enemy.
	/// </summary>
	public virtual void ApplyDamage(float damage) {
		if (enemyHp - damage > 0) {
			enemyHp -= damage;
			animation.CrossFade("underAttack");
		}

		else {
			// The star is spawned once per stun, dizyPrefabHeight above the enemy, as its child.
			if (!stunned) {
				dizyPrefabTmp = (GameObject)(Instantiate(dizyPrefab, transform.position, transform.rotation));
				Vector3 dizyPos = dizyPrefabTmp.transform.position;
				dizyPos.y = dizyPos.y + dizyPrefabHeight;
				dizyPrefabTmp.transform.position = dizyPos;
				dizyPrefabTmp.transform.parent = gameObject.transform;
			}

			enemyHp = 0;
			stunned = true;

			if (enemyExtraHp - damage > 0) enemyExtraHp -= damage;
			else {
				backFlower();

				if (dead_check && !dead) {
					gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true;
				}
			}
		}

	}

	public virtual void OnCollisionStay(Collision other) {
		if (!dead) {
			if (other.gameObject.tag == "Bomb" || other.gameObject.tag == "GumMan") {
				// The touching object must carry an EnemyCount component, and a count of at least
				// 1 downs the enemy.
				EnemyCount parent=(EnemyCount)other.gameObject.GetComponent("EnemyCount");
				int bombcount=parent.getbombCount();

				if (bombcount >= 1) {
					backFlower();

					if (dead_check) {
						// The bomb is retagged "none" so it no longer matches, and the negated
						// first contact normal goes to GamePlay as the knock-back direction.
						if (other.gameObject.tag == "Bomb") other.gameObject.tag = "none";

						BombPosition=other.contacts[0].normal;

						gamePlay.SendMessage("setbombPos", BombPosition * -1, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("setCountNum", bombcount, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("EnemyDown", gameObject);
						dead = true;
					}
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision other) {
		if (!dead) {
			// A mine wave downs the enemy on first contact with a fixed count of 6.
			if (other.gameObject.tag == "mine_wave") {
				backFlower();

				if (dead_check) {
					BombPosition=other.contacts[0].normal;
					gamePlay.SendMessage("setbombPos", BombPosition * -1, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true;
				}
			}
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		bool go=true;

		if (!dead) {
			if (other.tag == "flower") {
				// A taken flower is hidden and retagged rather than destroyed, so backFlower can
				// restore it; an icon is parented one unit above the enemy.
				if (!getFlower && !treegoback) {
					other.tag = "flower_take";
					other.gameObject.SetActiveRecursively(false);
					flowerTarget=other.gameObject;
					
					gamePlay.SendMessage("SubFlower");

					getFlower = true;
					goback = true;

					flowerIconTmp = (GameObject)(Instantiate(flowerIcon, transform.position, transform.rotation));
					Vector3 iconPos = flowerIconTmp.transform.position;
					iconPos.y = iconPos.y + 1f;
					flowerIconTmp.transform.position = iconPos;
					flowerIconTmp.transform.parent = gameObject.transform;
				}
			}

			else if (other.tag == "center") {
				// The center marks the enemy for the wall check, and sets goback when checkZero on
				// GamePlay's FlowerLifeControl returns true.
				getCenter = true;

				FlowerLifeControl parent_center=(FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
				bool check_lifecontrol = parent_center.checkZero();
				if (check_lifecontrol == go) goback = true;
			}

			else if (other.tag == "wall" && getCenter) {
				// After the center, a wall always removes the enemy; a flower carrier first
				// triggers ApplyAttack and hurts the player.
				if (getFlower && !treegoback) {
					gamePlay.SendMessage("ApplyAttack");
					player.SendMessage("Hurt");
					getFlower = false;
					
					Destroy(gameObject);
				}
				
				else Destroy(gameObject);
			}
		}
	}
}
