/*
 * Spawns enemy groups of several kinds as coroutines, and replaces killed enemies with short-lived
 * dead bodies and effects. Each spawner instantiates a prefab at one of the spawnPoint transforms
 * and parents the clone under the shared container made in Awake. It then adds a behaviour
 * component by name and configures the clone through SendMessage calls such as setMovespeed and
 * setTreeNum; enemyInfo.x is the count and enemyInfo.y the move speed. The setter methods store
 * kick power, bomb position, bomb count and a one-based spawn choice, which the EnemyDown methods
 * and the _fix spawners read later. The group spawners share currentLayer, currentPath and
 * LastSpawnIndex, so consecutive groups avoid the previous layer, path or spawn point. killAll
 * clears every parented enemy at once by replacing the container.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyGenerator : MonoBehaviour {
	public GameObject enemyPrefab;
	public GameObject enemyHelmetPrefab;
	public GameObject enemyShieldPrefab;
	/// <summary>
	/// Dead-body prefab. Its child Bodyguard gets its material swapped before each copy is made,
	/// and its child Bip01 receives the death force or the trigger change.
	/// </summary>
	public GameObject enemyDeadPrefab;
	public GameObject enemyGiftPrefab;
	public GameObject enemyWeaponPrefab;
	/// <summary>
	/// Multiplier on the death force in EnemyDownBody; set through setPower.
	/// </summary>
	public float kickPower;
	/// <summary>
	/// Hit effect spawned 0.3 above a kicked enemy or a hit crow and removed after 1 second.
	/// </summary>
	public GameObject kickEffect;
	/// <summary>
	/// Spawn transforms. Random spawners draw any index. SpawnEnemy_Single_RT uses indices 4 to 6
	/// and SpawnEnemy_Single_LB 0 to 2. SpawnEnemy_Team2 and SpawnEnemy_Gift_tutorial always use
	/// index 6, so those need at least seven entries.
	/// </summary>
	public Transform[] spawnPoint;
	public GameObject player;
	/// <summary>
	/// Receives play_oneshot with a clip key. The hit sounds in the EnemyDown methods wait for
	/// firstMute to clear; crow_start does not.
	/// </summary>
	public GameObject audios;

	/// <summary>
	/// Container that every spawned enemy is parented to, so that killAll can remove them all by
	/// destroying this one object.
	/// </summary>
	GameObject empty;
	/// <summary>
	/// Last spawned object. Each spawner assigns and configures it within one loop pass before it
	/// yields, so interleaved coroutines finish their own setup before another one overwrites it.
	/// </summary>
	GameObject clone;
	/// <summary>
	/// Stored by setbombPos and read only when EnemyDownBody computes the death force.
	/// </summary>
	Vector3 bombPos;
	/// <summary>
	/// Stored by setCountNum and forwarded by EnemyDownBody to the dead body's Bip01.
	/// </summary>
	int bombCount;

	/// <summary>
	/// Path index of the last follow group; the random follow spawners redraw until they get a
	/// different one. It starts at 0, so the first random follow group never gets path 0.
	/// </summary>
	int currentPath;
	/// <summary>
	/// Layer given to the last group. It starts at 8, so the first group drawn from layers 8 to 14
	/// never lands on 8.
	/// </summary>
	int currentLayer;
	
	public GameObject Target; // 追跡するオブジェクト
	private GameObject tmpTarget; // 生成した追跡用オブジェクト
	/// <summary>
	/// Copy of Stage.current_Level taken at the start of each follow spawner; when it equals 101,
	/// the first member of the group gets a Target child.
	/// </summary>
	private int current_Level;

	/// <summary>
	/// One-based choice for the _fix spawners. Most of them use spawnPoint[EnemySpawnPos-1], and
	/// the follow _fix spawners use path EnemySpawnPos-1. So 1 selects index 0, and 0 gives index
	/// -1, which is out of range for spawnPoint.
	/// </summary>
	public int EnemySpawnPos;
	/// <summary>
	/// Spawn index used by the last random team. The next random team redraws until its index
	/// differs, so spawnPoint needs at least two entries or that loop never ends. It defaults to 0,
	/// so the first random team never starts at point 0.
	/// </summary>
	public int LastSpawnIndex;

	/// <summary>
	/// True from construction until init has waited its 2 seconds; while it is set, the EnemyDown
	/// methods skip their hit sounds.
	/// </summary>
	bool firstMute;

	/// <summary>
	/// Body materials chosen by enemy name: 0 helmet, 1 weapon, 2 head band, 3 any other. It must
	/// hold at least four entries.
	/// </summary>
	public Material[] EnemyMaterials;
	public GameObject blow;
	public GameObject crowPrefab;
	public GameObject featherSparks;


	/// <summary>
	/// Unity constructs MonoBehaviours itself, so these defaults are in place before Awake and init
	/// run.
	/// </summary>
	public EnemyGenerator(){
		currentLayer = 8;
		firstMute = true;

	}


	public virtual void Awake(){
		// The container must exist before init or any spawner parents clones to it, so it is
		// created ahead of the coroutine.
		empty = new GameObject();
		// The first step of init runs inside this call and then yields, so the spawning below
		// happens on a later frame.
		StartCoroutine(init());
	}

	public virtual IEnumerator init(){

		yield return null;
		// Enemy placed below the field at y -5 and parented to the container, so killAll also
		// removes it.
		GameObject enemyTmp = (GameObject)Object.Instantiate(enemyPrefab, new Vector3(0, -5, 1), transform.rotation);
		enemyTmp.transform.parent = empty.transform;
		enemyTmp.AddComponent("EnemyParameter");


		// Not parented to the container; it removes itself after 3.5 seconds.
		GameObject enemyGiftTmp = (GameObject)Object.Instantiate(enemyGiftPrefab, new Vector3(7, -4, 1), transform.rotation);
		Object.Destroy(enemyGiftTmp, 3.5f);
		
		//カラス
		GameObject crowTmp = (GameObject)Object.Instantiate(crowPrefab, new Vector3(0, -5.7f, 3), enemyTmp.transform.rotation);
		// The crow lives 2 seconds, the same length as the wait below.
		Object.Destroy(crowTmp,2);
		
		// Hit sounds play only after this 2-second wait, once firstMute is cleared.
		yield return new WaitForSeconds(2);
		firstMute = false;

		// Not parented to the container; it is told to mute as soon as it exists.
		GameObject blowTmp = (GameObject)Object.Instantiate(blow, new Vector3(7,-7,1), transform.rotation);
		blowTmp.SendMessage("setMute", true);
	}
	
	/// <summary>
	/// Stores the multiplier that EnemyDownBody applies to its force.
	/// </summary>
	public virtual void setPower(float pow){
		
		kickPower = pow;
	}
	
	/// <summary>
	/// Stores the one-based value read by every _fix spawner; see EnemySpawnPos for how it maps to
	/// an index.
	/// </summary>
	public virtual void setEnemySpawnPos(int pos){
		
		EnemySpawnPos = pos;
	}
	
	/// <summary>
	/// Stores the point from which EnemyDownBody subtracts 0.3 in y and scales into the death
	/// force.
	/// </summary>
	public virtual void setbombPos(Vector3 targetPos){
		
		bombPos = targetPos;
	}
	
	/// <summary>
	/// Stores the count that EnemyDownBody sends to the dead body as check_bombCount.
	/// </summary>
	public virtual void setCountNum(int targetCount){
		
		bombCount = targetCount;
	}

	/// <summary>
	/// Replaces a kicked enemy with a dead body that is thrown by a force and destroyed 0.7 seconds
	/// later. The first frame swaps the material, spawns the effect and body, and destroys the
	/// enemy. The next frame finds the body's Bip01, sends it the bomb count and applies the force.
	/// </summary>
	public virtual IEnumerator EnemyDownBody (GameObject targetEnemy){


		// The name is read before Destroy. Instantiated copies carry the (Clone) suffix, and the
		// head-band spawners rename their clones so that they match the third test.
		string tmpName = targetEnemy.name;
		
		// The material is set on the prefab's child, not on a clone, so the body instantiated
		// below takes it.
		Transform tex = enemyDeadPrefab.transform.Find("Bodyguard");
		
		if(tmpName == "New_Enemy_Helmet_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[0];
		}else if(tmpName == "New_Enemy_Weapon_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[1];
		}else if(tmpName == "New_Enemy_HeadBand_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[2];
		}else{
			tex.renderer.material = EnemyMaterials[3];
		}

		
		
		GameObject kickEffectTmp = (GameObject)Object.Instantiate(kickEffect, targetEnemy.transform.position + Vector3.up * 0.3f, Quaternion.identity);
		Object.Destroy (kickEffectTmp, 1);
		
		Vector3 tmppos  =  targetEnemy.transform.position;
		
		// Spawned at the enemy's pose. It is not parented to the container, so killAll leaves it
		// alone; it removes itself below.
		GameObject enemyDeadTmp = (GameObject)Object.Instantiate(enemyDeadPrefab, targetEnemy.transform.position, targetEnemy.transform.rotation);
		
	
		if(!firstMute)audios.SendMessage("play_oneshot", "oh");
		
		Object.Destroy(targetEnemy);
		
		// The body's children are handled one frame after the body is created.
		yield return null;
		
		Transform body = enemyDeadTmp.transform.Find("Bip01");
		
		// DontRequireReceiver keeps SendMessage from logging an error when nothing on Bip01
		// handles check_bombCount.
		body.SendMessage("check_bombCount",bombCount, SendMessageOptions.DontRequireReceiver);

		// The force is (bombPos - (0, 0.3, 0)) * kickPower * -300. Example: bombPos (1, 0.8, 0)
		// and kickPower 2 give (1, 0.5, 0) * 2 = (2, 1, 0), then a force of (-600, -300, 0). The
		// result depends only on bombPos, not on where the body is.
		Vector3 power =  (bombPos - new Vector3(0,0.3f,0)) * kickPower;
		// Bip01 must carry a Rigidbody for this call to apply the force.
		body.rigidbody.AddForce( power * (-300));
		Object.Destroy(enemyDeadTmp, 0.7f);
		
	}
	
	
	/// <summary>
	/// Same replacement as EnemyDownBody but without the effect or the force. The dead body's Bip01
	/// becomes an untagged trigger, and the body vanishes after 0.5 seconds.
	/// </summary>
	public virtual IEnumerator EnemyDownSmallBullet ( GameObject targetEnemy){
		string tmpName = targetEnemy.name;
		
		// The pose is copied before the enemy is destroyed and is reused for the dead body.
		Vector3 pos  =  targetEnemy.transform.position;
		
		
		Quaternion rot = targetEnemy.transform.rotation;

		// The enemy is destroyed before the material swap; the steps after this use only the
		// copied name and pose.
		Object.Destroy(targetEnemy);

		// Same name-to-material mapping as EnemyDownBody; both lists must stay in step when an
		// enemy kind is added.
		Transform tex = enemyDeadPrefab.transform.Find("Bodyguard");
		
		if(tmpName == "New_Enemy_Helmet_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[0];
		}else if(tmpName == "New_Enemy_Weapon_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[1];
		}else if(tmpName == "New_Enemy_HeadBand_Prefab(Clone)"){
			tex.renderer.material = EnemyMaterials[2];
		}else{
			tex.renderer.material = EnemyMaterials[3];
		}

		GameObject enemyDeadTmp = (GameObject)Object.Instantiate(enemyDeadPrefab, pos, rot);

		
		if(!firstMute)audios.SendMessage("play_oneshot", "oh");
		
		yield return null;

		Transform body = enemyDeadTmp.transform.Find("Bip01");

		
		// As a trigger, Bip01 no longer collides physically, and the tag change drops it from
		// anything that looks it up by its old tag.
		body.collider.isTrigger = true;
		body.tag = "none";
		
		// Half a second, shorter than the 0.7 seconds given to a kicked body.
		Object.Destroy(enemyDeadTmp, 0.5f);
		
	}
	
	
	/// <summary>
	/// Replaces a hit crow with feather sparks, the kick effect and a crow_hit sound. There is no
	/// dead body and no material swap.
	/// </summary>
	public virtual IEnumerator EnemyDownCrow ( GameObject targetEnemy){
		
		
		GameObject kickEffectTmp = (GameObject)Object.Instantiate(kickEffect, targetEnemy.transform.position + Vector3.up * 0.3f, Quaternion.identity);
		Object.Destroy (kickEffectTmp, 1);
		
	
		string tmpName = targetEnemy.name;
		
		Vector3 pos  =  targetEnemy.transform.position;
		// The sparks appear half a unit above the crow's position.
		pos.y = pos.y + 0.5f;
		
		Quaternion rot = targetEnemy.transform.rotation;


		Object.Destroy(targetEnemy);

		
	
		GameObject enemyDeadTmp = (GameObject)Object.Instantiate(featherSparks, pos, rot);
		if(!firstMute)audios.SendMessage("play_oneshot", "crow_hit");
		yield return null;
	
		
	}
	
	
	
	
	/// <summary>
	/// Spawns enemyInfo.x still enemies with EnemyParameter_notMove at distinct random spawn
	/// points, with one attempt per frame, then resets Stage.shotNum.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Standing ( Vector2 enemyInfo){
		
		// shotArray marks spawn points already used in this call. A draw on a used point spawns
		// nothing but still waits a frame, so enemyInfo.x must not exceed spawnPoint.Length or the
		// loop never finishes.
		int[] shotArray = new int[spawnPoint.Length];
	
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			// Random.Range with int arguments excludes the upper bound, giving 0 to Length-1.
			j = Random.Range(0, spawnPoint.Length);
			if(shotArray[j] == 0){
				// The spawn point's local position and rotation are passed in as world values.
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				
				// The clone's own armband child is turned off, not another enemy's.
				GameObject armBand = clone.transform.Find("LeaderArmBand").gameObject;
				armBand.SetActiveRecursively(false);
				
				// The fixed positions replace the spawn point's position, so for members 1 and 2
				// the drawn index only decides the rotation. Member 3 and later stay at their
				// spawn point.
				if(i == 1){
					
					clone.transform.position = new Vector3(0, 0 , 1.2f );	
				}else if(i == 2){
									
					clone.transform.position = new Vector3(0.8f, 0 , 1.7f);	
				}
				
				
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_notMove");
				// SendMessage reaches every script on the clone, including the component added
				// just above.
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				
				
				shotArray[j] = 1;
				i ++;
				
			}
			
			// Yields on every pass, whether the draw placed an enemy or not.
			yield return null;
		}
		// Reset only after the last enemy has been placed.
		Stage.shotNum = 0;
		
	}
	
	/// <summary>
	/// Shield variant of SpawnEnemy_Standing. No component is added, so the speed, tree number 1
	/// and closeLeaderArmBand messages go to whatever the shield prefab already carries.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Standing_shield ( Vector2 enemyInfo){
		int[] shotArray = new int[spawnPoint.Length];
	
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			if(shotArray[j] == 0){
				clone = (GameObject)Object.Instantiate(enemyShieldPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				
				GameObject armBand = clone.transform.Find("LeaderArmBand").gameObject;
				armBand.SetActiveRecursively(false);
				
				if(i == 1){
					
					// Two fixed positions on either side of centre; a third or later member stays
					// at its spawn point.
					clone.transform.position = new Vector3(-1.774309f, 0 , 1.362011f );	
				}else if(i == 2){
									
					clone.transform.position = new Vector3(1.4f, 0 , 1.2f);	
				}
				
				
				clone.transform.parent = empty.transform;
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				
				shotArray[j] = 1;
				i ++;
				
			}
			
			yield return null;
		}
		Stage.shotNum = 0;
		
	}
	
	/// <summary>
	/// Up to four members get fixed positions that step outward in x and z, from (0.99, 0.7) to
	/// (2.86, 1.85); further members keep their spawn point.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Standing2 ( Vector2 enemyInfo){
		int[] shotArray = new int[spawnPoint.Length];
	
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			if(shotArray[j] == 0){
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				
				GameObject armBand = clone.transform.Find("LeaderArmBand").gameObject;
				armBand.SetActiveRecursively(false);
				
				if(i == 1){
					
					clone.transform.position = new Vector3(0.99f, 0 , 0.7f );	
				}else if(i == 2){
									
					clone.transform.position = new Vector3(1.58f, 0 , 1.09f);	
				}else if(i == 3){
									
					clone.transform.position = new Vector3(2.19f, 0 , 1.52f);	
				}else if(i == 4){
					
					clone.transform.position = new Vector3(2.86f, 0 , 1.85f);
				}
				
				
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_notMove");
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				
				
				shotArray[j] = 1;
				i ++;
				
			}
			
			yield return null;
		}

		Stage.shotNum = 0;
		
	}
	
	
	/// <summary>
	/// Six fixed slots; a seventh or later member keeps its spawn point.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Standing3 ( Vector2 enemyInfo){//すべてサークル配置
		int[] shotArray = new int[spawnPoint.Length];
	
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			if(shotArray[j] == 0){
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				
				GameObject armBand = clone.transform.Find("LeaderArmBand").gameObject;
				armBand.SetActiveRecursively(false);
				
				if(i == 1){
					
					clone.transform.position = new Vector3(0.99f, 0 , 0.7f );	
				}else if(i == 2){
									
					clone.transform.position = new Vector3(1.28f, 0 , 1.19f);	
				}else if(i == 3){
									
					clone.transform.position = new Vector3(1.63f, 0 , 0.69f);	
				}else if(i == 4){					
					
					clone.transform.position = new Vector3(1.88f, 0 , 1.16f);
				
				}else if(i == 5){					
					
					clone.transform.position = new Vector3(2.36f, 0 , 1.08f);
				
				}else if(i == 6){					
					
					clone.transform.position = new Vector3(1.75f, 0 , 1.7f);
				
				}
				
				
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_notMove");
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				
				
				shotArray[j] = 1;
				i ++;
				
			}
			
			yield return null;
		}

		Stage.shotNum = 0;

	}
	
	
	
	
	
	/// <summary>
	/// Spawns enemyInfo.x gift enemies at distinct random spawn points, each nudged sideways. No
	/// component is added, and Stage.shotNum is left unchanged.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Gift ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				clone = (GameObject)Object.Instantiate(enemyGiftPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				// Translate moves along the clone's own x axis, by up to 1.2 in either direction.
				clone.transform.Translate(Random.Range(-1.2f, 1.2f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Every gift goes to the same spawn point, EnemySpawnPos-1, one per frame, and is spread only
	/// by the random sideways nudge.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Gift_fix ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
				clone = (GameObject)Object.Instantiate(enemyGiftPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);
				clone.transform.Translate(Random.Range(-1.2f, 1.2f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				shotArray[j] = 1;
				i ++;
				
			 
			yield return null;
		}
		
		
	}

	/// <summary>
	/// Spawns a single gift at spawnPoint[6] with a fixed speed of 0.6. enemyInfo is not read and
	/// nothing waits, so this runs as a plain method.
	/// </summary>
	public virtual void SpawnEnemy_Gift_tutorial ( Vector2 enemyInfo){

		//敵生成		
		clone = (GameObject)Object.Instantiate(enemyGiftPrefab, spawnPoint[6].transform.localPosition,  spawnPoint[6].transform.localRotation);
		clone.transform.parent = empty.transform;
		clone.SendMessage("setMovespeed", 0.6f);	
				
		}

	
	/// <summary>
	/// Spawns enemyInfo.x moving EnemyParameter enemies at distinct random spawn points, each with
	/// tree number 1 and its leader armband closed.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				// Local offset: x up to 1 in either direction, plus a z offset drawn between 0 and
				// -1.
				clone.transform.Translate(Random.Range(-1f, 1f), 0, Random.Range(0, -1f));
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter");
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");
				
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Fixed-point version of SpawnEnemy_Single. Every enemy uses spawnPoint[EnemySpawnPos-1] with
	/// its own random offset, and there is no used-point check, so any count finishes.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_fix ( Vector2 enemyInfo){
		
		
		
		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
			
	
				
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, Random.Range(0, -1f));
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter");
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");
				
				
				
				i ++;
				
			 
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Spawns crows 2.5 above distinct random spawn points. Each crow plays crow_start, and
	/// firstMute does not hold that sound back.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Crow ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(crowPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 2.5f, Random.Range(0, -1f));
				clone.transform.parent = empty.transform;
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				
				shotArray[j] = 1;
				i ++;
				audios.SendMessage("play_oneshot", "crow_start");
				
			} 
			yield return null;
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Spawns EnemyParameter_headBand enemies whose body gets material 2. Their name is set so that
	/// EnemyDownBody and EnemyDownSmallBullet also pick material 2 for their dead bodies.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_headBand ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_headBand");
				Transform tex = clone.transform.Find("Bodyguard");
				
						
				// Set on the clone's own renderer, whereas the EnemyDown methods set the dead-body
				// prefab's renderer.
				tex.renderer.material = EnemyMaterials[2];
				
				// Must match the string tested in the EnemyDown methods exactly, including the
				// (Clone) suffix.
				clone.name = "New_Enemy_HeadBand_Prefab(Clone)";
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				// Sent after closeLeaderArmBand, so the head band is opened once the armband has
				// been closed.
				clone.SendMessage("openHeadBand");	
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	
	
	/// <summary>
	/// Same head-band setup as SpawnEnemy_Single_headBand, with every enemy at the fixed spawn
	/// point EnemySpawnPos-1.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_headBand_fix ( Vector2 enemyInfo){
		
		
		
		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
			
	
				
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_headBand");
				Transform tex = clone.transform.Find("Bodyguard");
				
						
				tex.renderer.material = EnemyMaterials[2];
				
				clone.name = "New_Enemy_HeadBand_Prefab(Clone)";
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				clone.SendMessage("openHeadBand");	
				
				
				i ++;
				
			 
			yield return null;
		}
		
		
	}
	
	/// <summary>
	/// Helmet prefab with EnemyParameter_helmet at distinct random spawn points. There is no
	/// material change here; the EnemyDown methods recognise it by its (Clone) name.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_helmet ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyHelmetPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_helmet");
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	/// <summary>
	/// Helmet enemies all placed at the fixed spawn point EnemySpawnPos-1, with no used-point
	/// check.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_helmet_fix ( Vector2 enemyInfo){
		

		
		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
			
				
				clone = (GameObject)Object.Instantiate(enemyHelmetPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_helmet");
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
								
				i ++;
				
			
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Shield prefab at distinct random spawn points. No component is added, and the messages go to
	/// the prefab's own scripts.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_shield ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyShieldPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	/// <summary>
	/// Shield enemies all placed at the fixed spawn point EnemySpawnPos-1, one per frame.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_shield_fix ( Vector2 enemyInfo){


		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
			
			clone = (GameObject)Object.Instantiate(enemyShieldPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

			clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
			clone.transform.parent = empty.transform;
			
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			clone.SendMessage("setTreeNum", 1);	
			clone.SendMessage("closeLeaderArmBand");	
			
			
				i ++;
				
		
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Spawns a squad of shield enemies in a fixed formation around one random spawn point. The
	/// whole squad shares one layer, and one member is placed per frame.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team_shield ( Vector2 enemyInfo){		
		int spawnEnemyNum = 1;

		//敵が湧く位置をランダムで決定
		int spawn_position = Random.Range(0, spawnPoint.Length);
		// Redraws until the point differs from the previous random team's point.
		while(LastSpawnIndex == spawn_position){
			spawn_position = Random.Range(0, spawnPoint.Length);
		}
		LastSpawnIndex = spawn_position;
		
		
		// Redrawing against currentLayer gives consecutive groups different layers; 15 is excluded
		// by Random.Range.
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyShieldPrefab, spawnPoint[spawn_position].transform.localPosition, spawnPoint[spawn_position].transform.localRotation);

						
			 // The formation is laid out in the spawn point's local axes. Member 1 stands on the
			 // point. Members 2 and 3 are half a unit back at x -0.7 and 0.7. Members 4 to 7 are
			 // one unit back at x -1.1, -0.4, 0.4 and 1.1. Member 8 is 1.5 back at the centre. A
			 // ninth or later member stays on member 1's spot.
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
		
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
		
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
				
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
		
			// The layer is set on the root object only; its children keep their own layers.
			clone.layer = usedlayer;
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			// Each member gets its own one-based index as tree number, unlike the single spawners,
			// which always send 1.
			clone.SendMessage("setTreeNum", spawnEnemyNum);	
			spawnEnemyNum ++;
			yield return null;
		}
	}
	
	/// <summary>
	/// Weapon prefab at distinct random spawn points with a sideways nudge; only the move speed is
	/// sent.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_weapon ( Vector2 enemyInfo){
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, spawnPoint.Length);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyWeaponPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
			
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Weapon enemies all placed at the fixed spawn point EnemySpawnPos-1, one per frame.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_weapon_fix ( Vector2 enemyInfo){
	
		int i = 1;
		while(i <= enemyInfo.x){
			int j = EnemySpawnPos-1;
			
				
				clone = (GameObject)Object.Instantiate(enemyWeaponPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.Translate(Random.Range(-1f, 1f), 0, 0);
				clone.transform.parent = empty.transform;
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
						
				i ++;
				
			 
			yield return null;
		}
		
		
	}
	
	

	
	/// <summary>
	/// Random.Range(4, 7) draws 4, 5 or 6, so at most three enemies can be placed, and spawnPoint
	/// needs at least seven entries. A larger count never finishes. There is no offset.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_RT ( Vector2 enemyInfo){//Right太腿（bulletで1人飛ばす)
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(4, 7);
			
			if(shotArray[j] == 0){
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter");
				
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Random.Range(0, 3) draws 0, 1 or 2, so counts above three never finish.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Single_LB ( Vector2 enemyInfo){//Left脛（bulletで0人飛ばす
		
		int[] shotArray = new int[spawnPoint.Length];
		
		int i = 1;
		int j;
		while(i <= enemyInfo.x){
			j = Random.Range(0, 3);
			
			if(shotArray[j] == 0){
				
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[j].transform.localPosition, spawnPoint[j].transform.localRotation);

				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter");
				
				clone.SendMessage("setMovespeed", enemyInfo.y);
				clone.SendMessage("setTreeNum", 1);	
				clone.SendMessage("closeLeaderArmBand");	
				
				shotArray[j] = 1;
				i ++;
				
			} 
			yield return null;
		}
		
		
	}
	/// <summary>
	/// Same spawn-point, layer and formation logic as SpawnEnemy_Team_shield, using the plain
	/// prefab with EnemyParameter added.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team ( Vector2 enemyInfo){
		int spawnEnemyNum = 1;
		//敵が湧く位置をランダムで決定
		int spawn_position = Random.Range(0, spawnPoint.Length);
		while(LastSpawnIndex == spawn_position){
			spawn_position = Random.Range(0, spawnPoint.Length);
		}
		LastSpawnIndex = spawn_position;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[spawn_position].transform.localPosition, spawnPoint[spawn_position].transform.localRotation);

						
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
			
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
			clone.AddComponent("EnemyParameter");
			
			clone.layer = usedlayer;	
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			
			
			spawnEnemyNum ++;
			yield return null;
		}
	}
	/// <summary>
	/// Formation placed at spawnPoint[EnemySpawnPos-1]. LastSpawnIndex is neither read nor updated
	/// here, but currentLayer still is.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team_fix ( Vector2 enemyInfo){
		int spawnEnemyNum = 1;
		int spawnIndex = EnemySpawnPos-1;
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[spawnIndex].transform.localPosition, spawnPoint[spawnIndex].transform.localRotation);

						
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
			
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
			clone.AddComponent("EnemyParameter");
			
			clone.layer = usedlayer;	
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			
			
			spawnEnemyNum ++;
			yield return null;
		}
	}
	
	/// <summary>
	/// Helmet version of SpawnEnemy_Team, with EnemyParameter_helmet added to each member.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team_helmet ( Vector2 enemyInfo){
		int spawnEnemyNum = 1;
		//敵が湧く位置をランダムで決定
		int spawn_position = Random.Range(0, spawnPoint.Length);
		while(LastSpawnIndex == spawn_position){
			spawn_position = Random.Range(0, spawnPoint.Length);
		}
		LastSpawnIndex = spawn_position;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyHelmetPrefab, spawnPoint[spawn_position].transform.localPosition, spawnPoint[spawn_position].transform.localRotation);

						
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
			
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
			clone.AddComponent("EnemyParameter_helmet");
			
			clone.layer = usedlayer;
			clone.SendMessage("setMovespeed", enemyInfo.y);
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			
			
			spawnEnemyNum ++;
			yield return null;
		}
	}
	
	/// <summary>
	/// Helmet formation at spawnPoint[EnemySpawnPos-1]; only the layer history is updated.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team_helmet_fix ( Vector2 enemyInfo){
		int spawnEnemyNum = 1;
		int spawnIndex = EnemySpawnPos-1;
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyHelmetPrefab, spawnPoint[spawnIndex].transform.localPosition, spawnPoint[spawnIndex].transform.localRotation);

						
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
			
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
			clone.AddComponent("EnemyParameter_helmet");
			
			clone.layer = usedlayer;
			clone.SendMessage("setMovespeed", enemyInfo.y);
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			
			
			spawnEnemyNum ++;
			yield return null;
		}
	}

	
	/// <summary>
	/// Formation always placed at spawnPoint[6]; LastSpawnIndex is untouched.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Team2 ( Vector2 enemyInfo){
		int spawnEnemyNum = 1;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){			
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[6].transform.localPosition, spawnPoint[6].transform.localRotation);

						
			 if(spawnEnemyNum == 1){					
					clone.transform.Translate(0, 0, 0);
		
			}else if(spawnEnemyNum == 2){					
					clone.transform.Translate(-0.7f, 0, -0.5f);
	
			}else if(spawnEnemyNum == 3){					
					clone.transform.Translate(0.7f, 0, -0.5f);
			
			}else if(spawnEnemyNum == 4){					
					clone.transform.Translate(-1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 5){					
					clone.transform.Translate(-0.4f, 0, -1);
				
			}else if(spawnEnemyNum == 6){					
					clone.transform.Translate(0.4f, 0, -1);
			
			}else if(spawnEnemyNum == 7){					
					clone.transform.Translate(1.1f, 0, -1);
			
			}else if(spawnEnemyNum == 8){					
					clone.transform.Translate(0, 0, -1.5f);
				
			}
			clone.transform.parent = empty.transform;
			clone.AddComponent("EnemyParameter");
			
			clone.layer = usedlayer;	
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			
			
			spawnEnemyNum ++;
			yield return null;
		}
	}
	
	
	/// <summary>
	/// Spawns enemyInfo.x EnemyParameter_follow enemies at spawnPoint[0], one per second. All of
	/// them share one newly drawn path and one newly drawn layer.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow ( Vector2 enemyInfo){//追従　敵！！

		Stage st = (Stage)GetComponent("Stage");
		// The level comes from Stage's static field and is kept in current_Level.
		current_Level = Stage.current_Level;

		int spawnEnemyNum = 1;
		
		// The path is drawn from 0 to 4 and redrawn until it differs from the last follow group's
		// path.
		int pathNum = Random.Range(0, 5);
		while(pathNum == currentPath){
			pathNum = Random.Range(0, 5);
		}
		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){		
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
			
			// Only the first member of a group gets the Target child, and only when the level
			// equals 101.
			if(current_Level == 101 && spawnEnemyNum == 1){
			
				// 追跡用オブジェクトを生成し, クローンの下に配置する	
				tmpTarget = (GameObject)Object.Instantiate(Target, clone.transform.position, clone.transform.rotation);
				
				tmpTarget.transform.position = new Vector3(tmpTarget.transform.position.x, tmpTarget.transform.position.y + 1, tmpTarget.transform.position.z); //y座標を＋1m

				tmpTarget.transform.parent = clone.transform; // 親子関係作成

			}

			// The Target child moves with the clone and is destroyed with it when killAll removes
			// the container.
			clone.transform.parent = empty.transform;
			
			clone.layer = usedlayer;

			clone.AddComponent("EnemyParameter_follow");			
			// The path number is sent before the tree number and the speed.
			clone.SendMessage("setPathNum", pathNum);
		
			// A lone enemy gets tree number 2, not 1; groups of two or more get 1, 2, 3 and so on.
			// Example: enemyInfo.x = 1 sends 1 + 1 = 2.
			if(enemyInfo.x >= 2)
				clone.SendMessage("setTreeNum", spawnEnemyNum);
			else
				clone.SendMessage("setTreeNum", spawnEnemyNum+1);

			clone.SendMessage("setMovespeed", enemyInfo.y);	
			
			spawnEnemyNum ++;
		
			// One-second gap between members; the coroutine also waits one more second after the
			// last member.
			yield return new WaitForSeconds(1);
		}
	}
	
	
	/// <summary>
	/// Fixed-path version of SpawnEnemy_Follow. EnemySpawnPos chooses the path, not a spawn point,
	/// and every member still starts at spawnPoint[0].
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow_fix ( Vector2 enemyInfo){//追従　敵！！

		Stage st = (Stage)GetComponent("Stage");
		current_Level = Stage.current_Level;

		int spawnEnemyNum = 1;
		
		// Example: EnemySpawnPos 3 gives path 2. There is no redraw against currentPath here.
		int pathNum = EnemySpawnPos-1;

		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){	
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
			
			if(current_Level == 101 && spawnEnemyNum == 1){
			
				// 追跡用オブジェクトを生成し, クローンの下に配置する	
				tmpTarget = (GameObject)Object.Instantiate(Target, clone.transform.position, clone.transform.rotation);
				
				tmpTarget.transform.position = new Vector3(tmpTarget.transform.position.x, tmpTarget.transform.position.y + 1, tmpTarget.transform.position.z); //y座標を＋1m

				tmpTarget.transform.parent = clone.transform; // 親子関係作成

			}
			clone.transform.parent = empty.transform;
			
			clone.layer = usedlayer;

			clone.AddComponent("EnemyParameter_follow");			
			// A lone enemy closes its leader armband instead of getting tree number 2; tree
			// numbers here always count from 1.
			if(enemyInfo.x == 1)
				clone.SendMessage("closeLeaderArmBand");

			clone.SendMessage("setPathNum", pathNum);
			clone.SendMessage("setTreeNum", spawnEnemyNum);
			clone.SendMessage("setMovespeed", enemyInfo.y);	
			
			spawnEnemyNum ++;
		
			yield return new WaitForSeconds(1);
		}
	}
	
	/// <summary>
	/// Helmet version of SpawnEnemy_Follow with EnemyParameter_follow_helmet; the same path, layer
	/// and tree-number rules apply.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow_helmet ( Vector2 enemyInfo){//追従　敵helmet

		Stage st = (Stage)GetComponent("Stage");
		current_Level = Stage.current_Level;

		int spawnEnemyNum = 1;
		
		int pathNum = Random.Range(0, 5);
		while(pathNum == currentPath){
			pathNum = Random.Range(0, 5);
		}
		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){		
			clone = (GameObject)Object.Instantiate(enemyHelmetPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
			
			if(current_Level == 101 && spawnEnemyNum == 1){
			
				// 追跡用オブジェクトを生成し, クローンの下に配置する	
				tmpTarget = (GameObject)Object.Instantiate(Target, clone.transform.position, clone.transform.rotation);
				
				tmpTarget.transform.position = new Vector3(tmpTarget.transform.position.x, tmpTarget.transform.position.y + 1, tmpTarget.transform.position.z); //y座標を＋1m

				tmpTarget.transform.parent = clone.transform; // 親子関係作成

			}
			clone.transform.parent = empty.transform;
			
			clone.layer = usedlayer;

			clone.AddComponent("EnemyParameter_follow_helmet");			
			clone.SendMessage("setPathNum", pathNum);
			
			if(enemyInfo.x >= 2)
				clone.SendMessage("setTreeNum", spawnEnemyNum);
			else
				clone.SendMessage("setTreeNum", spawnEnemyNum+1);

			clone.SendMessage("setMovespeed", enemyInfo.y);	
			
			spawnEnemyNum ++;
		
			yield return new WaitForSeconds(1);
		}
	}
	
	
	/// <summary>
	/// Tutorial follow group with the fixed path 3, a new layer, and EnemyParameter_follow_tutorial
	/// added to each member.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow_tutorial ( Vector2 enemyInfo){//追従　敵！！

		Stage st = (Stage)GetComponent("Stage");
		current_Level = Stage.current_Level;

		int spawnEnemyNum = 1;
		
		int pathNum = 3;//passNumにready以外を記入することでreadyの文字に水平移動しない
		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){		
			clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
			
			if(current_Level == 101 && spawnEnemyNum == 1){
			
				// 追跡用オブジェクトを生成し, クローンの下に配置する	
				tmpTarget = (GameObject)Object.Instantiate(Target, clone.transform.position, clone.transform.rotation);
				
				// Here the Target is raised 1.1 instead of 1.
				tmpTarget.transform.position = new Vector3(tmpTarget.transform.position.x, tmpTarget.transform.position.y + 1.1f, tmpTarget.transform.position.z);

				tmpTarget.transform.parent = clone.transform; // 親子関係作成

			}
			clone.transform.parent = empty.transform;
			
			clone.layer = usedlayer;

			clone.AddComponent("EnemyParameter_follow_tutorial");			
			clone.SendMessage("setPathNum", pathNum);
		
				// Tree numbers always count from 1, even for a single enemy.
				clone.SendMessage("setTreeNum", spawnEnemyNum);

			clone.SendMessage("setMovespeed", enemyInfo.y);	
			
			spawnEnemyNum ++;
		
			yield return new WaitForSeconds(1);
		}
	}
	
	
	/// <summary>
	/// Spawns a team at spawnPoint[0], one member per frame, with EnemyParameter_follow_team.
	/// Members are numbered through setEnemyNum rather than setTreeNum, and all of them share one
	/// new path and layer.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow_Team ( Vector2 enemyInfo){//チーム　敵！！

		int spawnEnemyNum = 1;
		
		int pathNum = Random.Range(0, 5);
		while(pathNum == currentPath){
			pathNum = Random.Range(0, 5);
		}
		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
		
		while(spawnEnemyNum <= enemyInfo.x){		
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
				// Translating by zero leaves the clone on the spawn point.
				clone.transform.Translate(0, 0, 0);
				
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_follow_team");
				clone.SendMessage("setPathNum", pathNum);
				clone.SendMessage("setEnemyNum", spawnEnemyNum);
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				// Here the layer is assigned after the configuration messages.
				clone.layer = usedlayer;
		
				spawnEnemyNum ++;
				yield return null;
		}
		
	}
	
	/// <summary>
	/// Team version with its path fixed at EnemySpawnPos-1 and no redraw against currentPath.
	/// </summary>
	public virtual IEnumerator SpawnEnemy_Follow_Team_fix ( Vector2 enemyInfo){//チーム　敵！！

		int spawnEnemyNum = 1;
		
		int pathNum = EnemySpawnPos-1;

		currentPath = pathNum;
		
		
		int usedlayer = Random.Range(8, 15); //レイヤを変更するならここ　8-14までレイヤがあります。
		while(usedlayer == currentLayer){
			usedlayer = Random.Range(8, 15);
		}
		currentLayer = usedlayer;
		
	
		while(spawnEnemyNum <= enemyInfo.x){		
				clone = (GameObject)Object.Instantiate(enemyPrefab, spawnPoint[0].transform.localPosition, spawnPoint[0].transform.localRotation);
				clone.transform.Translate(0, 0, 0);
				
				clone.transform.parent = empty.transform;
				clone.AddComponent("EnemyParameter_follow_team");
				clone.SendMessage("setPathNum", pathNum);
				clone.SendMessage("setEnemyNum", spawnEnemyNum);
				clone.SendMessage("setMovespeed", enemyInfo.y);	
				clone.layer = usedlayer;
		
				spawnEnemyNum ++;
				yield return null;
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Destroys the container and with it every clone parented to it, including their Target
	/// children. Dead bodies, effects and the gift, crow and blow objects from init are not under
	/// it and remain.
	/// </summary>
	public virtual void killAll(){
		
		// Destroy is deferred to the end of the frame, and the reference is replaced right away,
		// so spawners that run afterwards parent to the new container.
		Object.Destroy(empty);
		  
		empty = new GameObject();

	}
	
	
	public virtual void Main(){
	}
}
