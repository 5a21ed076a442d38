/*
 * Drives one enemy that walks forward from its spawn point, may steal a flower and carry it back,
 * and absorbs hits in three stages: a helmet phase, a normal hit-point pool, and an extra pool
 * that drains only while it is stunned. Hits, pushes, bombs, gum and mine waves arrive as messages
 * or physics callbacks, and each path that downs the enemy calls backFlower first, then reports to
 * the GamePlay object with a series of SendMessage calls before setting dead. Enemies on the same
 * physics layer form a group keyed by enemy_treenum, with number 1 as the leader: the leader's
 * stun halts certain members, and a retreat spreads from member to member through setTreeGoback.
 * Update checks the stunned, lookaround and treegoback flags in that order to pick one behavior
 * per frame.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_helmet : MonoBehaviour {
	public float enemyHpSet = 80f;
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

	bool keepHelmet = true;

	GameObject SoundFX;

	/// <summary>
	/// Numbers are matched by integer division. When the leader sends 1, members 2 and 3 match
	/// through treenum/2 and members 4 to 7 through treenum/4. Members 8 and above do not match,
	/// and neither does the leader itself, since 1/2 and 1/4 are 0. Once lookaround is set, the
	/// enemy stands still until dizyTime passes dizyTimeSet.
	/// </summary>
	public virtual void setTreeStun(int stunnum) {
		if (stunnum == enemy_treenum/2 || stunnum == enemy_treenum/4) lookaround = true;
	}

	/// <summary>
	/// Any number other than 1 makes a follower without helmet or armband. The Set fields are
	/// rewritten along with the live values, so Start, which copies the Set fields again, still
	/// yields 20 and 40 whichever of the two runs first.
	/// </summary>
	public virtual void setTreeNum(int treenum) {
		enemy_treenum = treenum;

		if (enemy_treenum != 1) {
			SendMessage("closeLeaderArmBand", SendMessageOptions.DontRequireReceiver);
			SendMessage("HideHelmet", SendMessageOptions.DontRequireReceiver);

			enemyHpSet = 20;
			enemyExtraHpSet = 40;

			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;

			keepHelmet = false;
		}
	}

	public virtual void setTreeGoback(int gobacknum) {
		// This uses the same matching as setTreeStun, but every retreating member rebroadcasts its
		// own number from Update, so the retreat cascades: 1 reaches 2 to 7, then 2 reaches 4, 5
		// and 8 to 11, and so on.
		if (gobacknum == enemy_treenum/2 || gobacknum == enemy_treenum/4) {
			treegoback = true;

			if (getFlower || flowerIconTmp) {
				backFlower();
				Destroy(flowerIconTmp);
			}
		}
	}

	public virtual void setGoback() {
		// This runs only while treegoback is still false. It attaches a copy of the banner
		// template at a fixed local offset, returns any flower, cancels the stun along with its
		// star, and switches the walk clip to "leader"; Update then broadcasts setTreeGoback on
		// the next non-stunned frame.
		if (!treegoback) {
			tmpbanner = (GameObject)(Instantiate(banner, transform.position, transform.rotation));
			tmpbanner.transform.parent = gameObject.transform;
			tmpbanner.transform.localPosition = new Vector3(0, .58f, .2f);

			if (getFlower || flowerIconTmp) {
				backFlower();
				Destroy(flowerIconTmp);
			}

			treegoback = true;

			stunned = false;
			stunned_flag = false;

			if (dizyPrefabTmp) Destroy(dizyPrefabTmp);

			tmpAni = "leader";
		}
	}

	public virtual void setMovespeed(float tmp) {
		enemy_movespeed = tmp;
	}

	public virtual void setBombPosition(Vector3 tmppos) {
		BombPosition = tmppos;
	}

	/// <summary>
	/// Restores a carried flower: it is retagged "flower", GamePlay gets AddFlower, an effect is
	/// spawned at the flower, and the flower is reactivated with its "grow" animation. dead_check
	/// is true on both paths when this returns, and the down handlers read it right after the call.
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

		// Registers frames 5 to 60 of the stun clip as a separate clip named "stun_loop".
		animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);

		if (!gamePlay) gamePlay=GameObject.FindWithTag("GamePlay");
		if (!player) player=GameObject.FindWithTag("Player");

		// These objects are found by tag in the scene; the effect, star, icon and banner serve as
		// templates that later calls copy with Instantiate.
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");

		dizyPrefab = GameObject.FindWithTag("star");

		flowerIcon = GameObject.FindWithTag("flower_icon");

		banner = GameObject.FindWithTag("banner");

		SoundFX = GameObject.FindWithTag("SoundFX");

		enemyHp = enemyHpSet;
		enemyExtraHp = enemyExtraHpSet;

		transform.LookAt(player.transform);

		animation.wrapMode = WrapMode.Loop;

		// The int overload of Random.Range returns a whole number from 0 to 39, used as a start
		// time so enemies spawned together do not run and look around in step.
		tmpspeed = Random.Range(0, 40);
		animation["run"].time = tmpspeed;
		animation["lookAround"].time = tmpspeed;

		float tmpspeed2 = Random.Range(.7f, 1.3f);
		animation["lookAround"].speed = tmpspeed2;

		// Layer 1 lets the one-shot hit reaction play over the looping base clip.
		animation["underAttack"].layer = 1;
		animation["underAttack"].wrapMode = WrapMode.Once;

		// Every retreat heads for this point, and a returning enemy is removed near it.
		StartPosition = transform.position;
	}
	
	public virtual void Update () {
		Quaternion rotation;

		// A flower pickup (goback) or a group retreat turns the enemy toward its spawn point, and
		// the forward Translate further down walks it there. A stunned or looking-around enemy
		// therefore turns but does not move.
		if (goback || (treegoback && !stunned))	{
			rotation = Quaternion.LookRotation(StartPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6.0f);

			// The enemy is removed within 0.1 units of its spawn point, or within 0.5 while
			// off-screen. Only a flower carrier that is not on a group retreat damages the player
			// first.
			if (Vector3.Distance(StartPosition, transform.position) < .1f || ((Vector3.Distance(StartPosition, transform.position) < .5f && !renderer.isVisible))) {
				if (getFlower&& !treegoback) {
					gamePlay.SendMessage("ApplyAttack");
					player.SendMessage("Hurt");
					getFlower = false;
					
					Destroy(gameObject);
				}

				else Destroy(gameObject);
			}
		}

		// Ends a stun or look-around and refills both pools. Clearing stunned_flag lets the leader
		// broadcast again on its next stun.
		if (dizyTime>dizyTimeSet) {
			dizyTime = 0f;
			stunned = false;
			stunned_flag = false;
			lookaround = false;

			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;

			if (dizyPrefabTmp) Destroy(dizyPrefabTmp);
		}

		if (stunned) {
			dizyTime += Time.deltaTime;
			animation.CrossFade("stun");

			if (tmpbanner) tmpbanner.SetActiveRecursively(false);

			// Only the leader broadcasts here, and stunned_flag limits it to one broadcast per
			// stun.
			if (!stunned_flag && enemy_treenum == 1) {
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				for (int i = 0, imax = gos.Length; i < imax; i++) {
					if (gos[i].layer == gameObject.layer) gos[i].SendMessage("setTreeStun", enemy_treenum, SendMessageOptions.DontRequireReceiver);
				}

				stunned_flag = true;
			}
		}

		else if (lookaround) {
			dizyTime += Time.deltaTime;
			animation.CrossFade("lookAround");
		}

		else if (treegoback) {
			// goback_flag is never cleared, so each enemy rebroadcasts its number only once.
			if (!goback_flag) { //Call Tree goBack
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				for (int i = 0, imax = gos.Length; i < imax; i++) {
					if (gos[i].layer == gameObject.layer) gos[i].SendMessage("setTreeGoback", enemy_treenum, SendMessageOptions.DontRequireReceiver);
				}

				goback_flag = true;
			}

			if (tmpbanner) tmpbanner.SetActiveRecursively(true);

			transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
			animation.CrossFade(tmpAni);
		}

		else {
			transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
			animation.CrossFade(tmpAni);
		}
	}
	
	public virtual void ApplyPush(int count) {
		if (!dead) {
			// A count below 4 on a helmeted enemy only knocks the helmet off and sets hp to 20;
			// any other push, or any push after the helmet is gone, downs the enemy.
			if (count < 4 && keepHelmet) {
				SoundFX.SendMessage("play_oneshot", "helmetdong");

				SendMessage("HelmetFly", BombPosition * .1f, SendMessageOptions.DontRequireReceiver);

				enemyHpSet = 20;
				enemyHp=20;

				keepHelmet = false;
			}

			else {
				backFlower();

				if (dead_check) {
					// For counts of 6 or more, the knock-back direction is jittered by up to 0.7
					// on x and pushed 0.5 further on z, then turned from local into world space;
					// lower counts send BombPosition unchanged.
					if (count >= 6) {
						BombPosition.x = BombPosition.x + Random.Range(-.7f, .7f);
						BombPosition.z = BombPosition.z + .5f;
						gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);
					}
					
					else gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);

					SendMessage("HelmetFly", BombPosition * .1f, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true;
				}
			}
		}
	}

	/// <summary>
	/// Gum downs the enemy at once, without touching either hit-point pool.
	/// </summary>
	public virtual void ApplySticky() {
		if (!dead) {
			backFlower();

			if (dead_check) {
				gamePlay.SendMessage("EnemyDownGum", gameObject, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDown", gameObject);
				dead = true;
			}
		}
	}
	
	/// <summary>
	/// Damage drains enemyHp first. A hit that would take it to 0 or below stuns instead and is
	/// charged to enemyExtraHp, and because enemyHp is then 0, every later hit during the stun also
	/// goes to the extra pool. With 80 and 40, hits of 30 leave 50, then 20 with the helmet lost;
	/// the third stuns with 10 extra left, and the fourth downs the enemy.
	/// </summary>
	public virtual void ApplyDamage(float damage) {
		if (enemyHp - damage > 0) {
			enemyHp -= damage;
			animation.CrossFade("underAttack");

			// The first drop to 20 or below loses the helmet and clamps hp to 20; without the
			// helmet, hits wear hp down until one stuns.
			if (enemyHp<=20 && keepHelmet) {
				SendMessage("HelmetFly", BombPosition * -1, SendMessageOptions.DontRequireReceiver);
			
				enemyHpSet = 20;
				enemyHp=20;

				keepHelmet = false;
			}

			SoundFX.SendMessage("play_oneshot", "helmetdong");
		}

		else {
			// The leader reports every hit that lands in this branch.
			if (enemy_treenum == 1) gamePlay.SendMessage("hitLeader");

			// The star is spawned only on the first hit of a stun and is parented dizyPrefabHeight
			// above the enemy.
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
					SendMessage("HelmetFly", BombPosition * .1f, SendMessageOptions.DontRequireReceiver);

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
				// The touching object must carry an EnemyCount component; a count of at least 1
				// downs the enemy.
				EnemyCount parent=(EnemyCount)other.gameObject.GetComponent("EnemyCount");
				int bombcount=parent.getbombCount();

				if (bombcount >= 1) {
					backFlower();

					if (dead_check) {
						// Retagging the bomb to "none" keeps it from matching this check again.
						if (other.gameObject.tag == "Bomb") other.gameObject.tag = "none";

						// The first contact normal becomes the knock-back direction and is sent to
						// GamePlay negated.
						BombPosition=other.contacts[0].normal;

						SendMessage("HelmetFly", BombPosition * .1f, SendMessageOptions.DontRequireReceiver);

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
			// A mine wave downs the enemy on first contact and is reported with a fixed count of
			// 6.
			if (other.gameObject.tag == "mine_wave") {
				backFlower();

				if (dead_check) {
					BombPosition=other.contacts[0].normal;

					SendMessage("HelmetFly", BombPosition * .1f, SendMessageOptions.DontRequireReceiver);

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
				// A flower is taken only when none is carried and no group retreat is underway. It
				// is hidden and retagged "flower_take" rather than destroyed, so backFlower can
				// restore it.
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
				// The center marks the enemy for the wall check below, and turns it back when
				// checkZero on GamePlay's FlowerLifeControl returns true.
				getCenter = true;

				FlowerLifeControl parent_center=(FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
				bool check_lifecontrol = parent_center.checkZero();
				if (check_lifecontrol == go) goback = true;
			}

			else if (other.tag == "wall" && getCenter) {
				// A wall counts only after the center was reached, and it always removes the
				// enemy; a flower carrier first triggers ApplyAttack and hurts the player.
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
