/*
 * Drives one path-following enemy. It moves along one of five named iTween paths using a 0–1
 * progress value, then walks straight toward the player, grabs a flower on trigger contact and
 * reverses along the path to carry it off. Damage first stuns it for a timed window and later
 * kills it, while bomb, mine-wave and push hits kill it at once; each kill first hands back any
 * carried flower through backFlower and then reports to the GamePlay object by SendMessage.
 * Enemies sharing a layer form a group whose rank-1 member leads: its stun makes higher ranks look
 * around, and its retreat makes them retreat too.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_follow : MonoBehaviour
{
	/// <summary>
	/// Base HP; when it runs out the enemy is stunned, and it is refilled to this value when the
	/// stun ends.
	/// </summary>
	public float enemyHpSet = 20;
	/// <summary>
	/// Second pool that only drains while enemyHp is exhausted; emptying it kills the enemy.
	/// </summary>
	public float enemyExtraHpSet = 40;
	public float dizyTimeSet = 5.0f;			//eachtime
	public float dizyPrefabHeight = 1.0f;
	
	private GameObject dizyPrefab;
	private GameObject dizyPrefabTmp;

	private float enemyHp;
	private float enemyExtraHp;
	private bool stunned = false;
	/// <summary>
	/// Seconds spent in the current stun or look-around; both states share this timer.
	/// </summary>
	private float dizyTime = 0;
	
	private GameObject gamePlay;
	private GameObject player;
	private CharacterController controller;		
	
	private bool dead = false;
	/// <summary>
	/// backFlower sets this true once any carried flower is handed back, and the kill handlers test
	/// it before reporting.
	/// </summary>
	private bool dead_check = false;
	public float enemy_movespeed = 0.2f;
	/// <summary>
	/// Index 0–4 into the named paths; read only in Start.
	/// </summary>
	private int pathNum = 0;
	private int EnemyNum = 0;
	
	//tween params
	public float hSliderValue = 0.0f;
	private Vector3[] path;
	private iTweenPath tweenPath;
	public iTween.LoopType LoopType = iTween.LoopType.none;
	public iTween.EaseType EaseType = iTween.EaseType.linear;
	
	private Vector3 BombPosition;
	private bool getFlower = false;
	/// <summary>
	/// Set by taking a flower or by the center trigger; while not stunned it makes Update call
	/// Uturn.
	/// </summary>
	private bool goback = false;
	private bool lookonce = false;
	/// <summary>
	/// Walls destroy the enemy only after the center trigger has been entered.
	/// </summary>
	private bool getCenter = false;
	
	private GameObject flowerIcon;
	private GameObject flowerIconTmp;
	
	private GameObject flowerTarget;
	
	/// <summary>
	/// Rank within the layer group; rank 1 is the leader, whose stun and retreat are broadcast to
	/// higher ranks.
	/// </summary>
	public int enemy_treenum = 0;
	private bool lookaround = false;

	private float tmpspeed = 0;

	/// <summary>
	/// One-shot guards so each group broadcast is sent once per retreat or stun.
	/// </summary>
	private bool goback_flag= false;
	private bool stunned_flag= false;
	/// <summary>
	/// Group retreat: blocks flower pickup and makes the end of the path a plain removal without
	/// attacking.
	/// </summary>
	private bool treegoback = false;

	/// <summary>
	/// Clip played while moving: "run" from Start, "leader" after setGoback.
	/// </summary>
	private string tmpAni = "";
	
	private GameObject banner;
	private GameObject tmpbanner;
	
	private GameObject FlowerEffect;
	
    /// <summary>
    /// The leader sends its own rank, so only later ranks react: a value of 1 sets lookaround on
    /// ranks 2 and 3 but not on rank 1.
    /// </summary>
    public void setTreeStun(int stunnum) {
		    if (stunnum<enemy_treenum) lookaround = true;
		}
    /// <summary>
    /// Every enemy receives closeHeadBand; only rank 1 skips closeLeaderArmBand.
    /// </summary>
    public void setTreeNum(int treenum)    {
        enemy_treenum = treenum;
        if (enemy_treenum != 1) SendMessage("closeLeaderArmBand");
        SendMessage("closeHeadBand");
    }
    /// <summary>
    /// Sent by a retreating enemy with its rank; higher ranks join the retreat, hand back any
    /// flower and destroy the carried icon.
    /// </summary>
    public void setTreeGoback(int gobacknum) {
		    if (gobacknum<enemy_treenum) {
			    treegoback = true;
			    if (getFlower == true || flowerIconTmp) {
	            backFlower();
                Destroy(flowerIconTmp);
			    }	
			    
		    }
		}
    /// <summary>
    /// Starts this enemy's own retreat once: attaches a banner, returns any flower, clears the stun
    /// and its star, and switches the move clip. With treegoback set, Update's retreat branch then
    /// broadcasts setTreeGoback.
    /// </summary>
    public void setGoback() {
		    if (treegoback==false) {
		        tmpbanner = (GameObject)Instantiate(banner,transform.position,transform.rotation);
	          tmpbanner.transform.parent = gameObject.transform;
	          // A fixed local offset keeps the banner riding with the enemy.
	          tmpbanner.transform.localPosition = new Vector3(0.0f,0.58f,0.2f);
	          
		        //get flower
	            if (getFlower == true || flowerIconTmp) {
	               backFlower();
                   Destroy(flowerIconTmp);
	            }
	            treegoback = true;
	            
	            //clear other state
	            stunned = false;
	            stunned_flag = false;
	            if (dizyPrefabTmp) Destroy(dizyPrefabTmp);
	            tmpAni = "leader";
		    }
		}
    public void setPathNum(float tmp)      {       pathNum = (int)tmp;     		}
    public void setMovespeed(float tmp)      {       enemy_movespeed = tmp;      }
    public void setBombPosition(Vector3 tmppos)      {       BombPosition = tmppos;      }
    /// <summary>
    /// Both branches end with dead_check true, so a caller's dead_check test passes once this
    /// returns.
    /// </summary>
    public void backFlower()
    {
        dead_check=false;
            
            if (getFlower == true)
            {
                // Restores the tag OnTriggerEnter replaced, so the flower can be taken again.
                flowerTarget.tag = "flower";
                gamePlay.SendMessage ("AddFlower");
                
                //-Effect
                var tmp = (GameObject)Instantiate(FlowerEffect,flowerTarget.transform.position,flowerTarget.transform.rotation);
                tmp.transform.eulerAngles = new Vector3(-90,180,0);
                tmp.AddComponent("FlowerEffect");
                
                // Reactivates the flower that OnTriggerEnter hid.
                flowerTarget.SetActiveRecursively (true);
                flowerTarget.SendMessage ("aniPlay","grow");
                getFlower = false;
                dead_check=true;
            }
            else
                dead_check = true;
    }
	// Use this for initialization
	public void Start () {
	    tmpAni = "run";
	    // Adds a looping "stun_loop" clip cut from frames 5 to 60 of the stun clip.
	    animation.AddClip (animation["stun"].clip,"stun_loop",5,60);
	    
		// Scene objects found by tag serve as templates cloned later for stars, icons, banners and
		// effects.
		if (!gamePlay) gamePlay = GameObject.FindWithTag ("GamePlay");
		if (!player) player = GameObject.FindWithTag ("Player");
				
		dizyPrefab = GameObject.FindWithTag ("star");
		flowerIcon = GameObject.FindWithTag ("flower_icon");
		banner = GameObject.FindWithTag ("banner");
		FlowerEffect = GameObject.FindWithTag ("FlowerEffect");

		enemyHp = enemyHpSet;
		enemyExtraHp = enemyExtraHpSet;

		tweenPath = (iTweenPath)gamePlay.GetComponent ("iTweenPath");

		// Only pathNum 0–4 selects a path, and only here, so setPathNum has to arrive before
		// Start.
		switch(pathNum)
		{
			case 0:		path = iTweenPath.GetPath ("Path_one");		break;
			case 1:		path = iTweenPath.GetPath ("Path_two");		break;
			case 2:		path = iTweenPath.GetPath ("Path_three");		break;
			case 3:		path = iTweenPath.GetPath ("Path_four");		break;
			case 4:		path = iTweenPath.GetPath ("Path_five");		break;
			
		}
		//Set the transform to a position on a path. Can also take a string with name of the Path
		iTween.PutOnPath(gameObject, path, 0);
		// Faces a point 0.05 further on so it starts looking down the path.
		gameObject.transform.LookAt(iTween.PointOnPath(path,0.05f));
		animation.wrapMode = WrapMode.Loop;
		// Random.Range with int arguments gives a whole number 0 to 39, used as a start time so
		// enemies don't animate in step.
		tmpspeed = Random.Range(0,40);
		animation["run"].time =tmpspeed;
		animation["lookAround"].time =tmpspeed;
		var tmpspeed2 = Random.Range(0.7f,1.3f);
		animation["lookAround"].speed =tmpspeed2 ;
		// The hit reaction plays once on layer 1, over the base clip.
		animation["underAttack"].layer =1;
		animation["underAttack"].wrapMode =WrapMode.Once;

	}
	/// <summary>
	/// Backward speed is a quarter of enemy_movespeed per second: with 0.2, progress drains 0.05
	/// per second, so going from 0.9 back to 0.1 takes 16 seconds.
	/// </summary>
	public void Uturn() {
	        
		    // A stunned enemy holds still even while retreating.
		    if (stunned) return;
            if (tmpbanner) tmpbanner.SetActiveRecursively(true);
		    hSliderValue -= enemy_movespeed*Time.deltaTime/4;
			
			iTween.PutOnPath(gameObject, path, hSliderValue);
			
			// Looks 0.05 behind; skipped near the start so that point stays above 0.05.
			if(hSliderValue >= 0.1f)
				gameObject.transform.LookAt(iTween.PointOnPath(path,hSliderValue-0.05f));
			animation.Play(tmpAni);
			// Removed at 0.1 progress, or at 0.5 if off screen; a flower still held outside a
			// group retreat first costs the player an ApplyAttack and a Hurt.
			if (hSliderValue <= 0.1f || ((hSliderValue <= 0.5f )&& (!renderer.isVisible))){
	                    if (getFlower && !treegoback){
                            gamePlay.SendMessage("ApplyAttack");
				            player.SendMessage("Hurt");
				            getFlower = false;
                            Destroy(gameObject);
                        }    
                        else
                            Destroy(gameObject);
                }
		
	}
	
	// Update is called once per frame
	public void Update () {
		
        // Runs before the state chain below, so a retreating enemy still gets the stun handling
        // this frame.
        if ((!stunned && goback) || treegoback) Uturn();

            // Ends a stun or look-around after dizyTimeSet seconds, refilling both HP pools and
            // removing the star.
            if (dizyTime > dizyTimeSet) {
                dizyTime = 0;
                stunned = false;
                stunned_flag = false;
                lookaround = false;
                enemyHp = enemyHpSet;
                enemyExtraHp = enemyExtraHpSet;
                if (dizyPrefabTmp) Destroy(dizyPrefabTmp);
            }

            if(stunned){
                dizyTime += Time.deltaTime;
                animation.Play("stun");
                if (tmpbanner) tmpbanner.SetActiveRecursively(false);

			// Only the leader broadcasts, once per stun; same-layer enemies with a higher rank
			// switch to lookaround.
			if (!stunned_flag && enemy_treenum == 1){
			    var enemyMove = GameObject.FindGameObjectsWithTag ("Enemy");//this need to be done before the setTreeStun()
			    foreach (GameObject i in enemyMove)
				if (i.layer == gameObject.layer) i.SendMessage("setTreeStun",enemy_treenum,SendMessageOptions.DontRequireReceiver );
				    stunned_flag = true;
			    }
            }
            else if (lookaround){
                // Look-around shares the stun timer, so it ends after the same dizyTimeSet.
                dizyTime += Time.deltaTime;
                animation.CrossFade("lookAround");
            }         
            else if (!stunned && treegoback){//回旗子了

                // Sends its rank once to same-layer enemies, so every higher rank also retreats.
                if (!goback_flag){
                        var enemyMove = GameObject.FindGameObjectsWithTag ("Enemy");
                        foreach (GameObject j in enemyMove)
                              if (j.layer == gameObject.layer ) j.SendMessage("setTreeGoback",enemy_treenum,SendMessageOptions.DontRequireReceiver );
                        goback_flag = true;
                        }      
            }
            
            else if (!stunned && !goback &&!lookaround && !treegoback){ 
                // Forward speed is a third of enemy_movespeed per second: with 0.2, progress goes
                // from 0 to 0.9 in 13.5 seconds.
                hSliderValue += enemy_movespeed*Time.deltaTime/3;
                animation.Play(tmpAni);
                //get flower or to flower center---point to point
                if(hSliderValue >= 0.9f)
                {
                    // Past 0.9 the enemy leaves the path: one frame turns it toward the player,
                    // later frames move it straight ahead at 2.5 times enemy_movespeed.
                    if(!lookonce)
                    {
                        transform.LookAt(player.transform);
                        lookonce = true;
                    }
                    else
                        transform.Translate(0, 0, Time.deltaTime*enemy_movespeed*2.5f);
                }
                else //just run on path---point to point
                {

                            if(hSliderValue < 0.9f)
                            {
                                iTween.PutOnPath(gameObject, path, hSliderValue);
                                gameObject.transform.LookAt(iTween.PointOnPath(path,hSliderValue+0.05f));
                            }
                }
            }
		}

    /// <summary>
    /// With count 6 or more, BombPosition is jittered by up to 0.7 on x, pushed 0.5 on z and turned
    /// into world space; smaller counts send it unchanged.
    /// </summary>
    public void ApplyPush(int count){
		if(!dead)
		{
		    backFlower();
            if (dead_check == true)
            {
                if (count >= 6){ //////////player get big mine
				BombPosition.x += Random.Range(-0.7f,0.7f); 
				BombPosition.z += 0.5f;
				gamePlay.SendMessage ("setbombPos",transform.TransformDirection(BombPosition),SendMessageOptions.DontRequireReceiver);}
				else
				gamePlay.SendMessage ("setbombPos",BombPosition,SendMessageOptions.DontRequireReceiver);				
				gamePlay.SendMessage ("setCountNum",count,SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage ("EnemyDownBody",gameObject,SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage ("EnemyDown",gameObject);
				// dead stops every later kill handler from reporting again.
				dead = true;
            }
		}
	}
	
	/// <summary>
	/// Example with enemyHp 20, extra 40 and 8 damage per hit: hits 1–2 leave 12 and 4; hit 3 stuns
	/// and drops extra to 32; hits 4–6 leave 24, 16, 8; hit 7 gives 0, which is not above zero, so
	/// it kills, provided all land before the stun ends and refills both pools.
	/// </summary>
	public void ApplyDamage (float damage)
	{
		if(enemyHp-damage > 0)
		{
			enemyHp -= damage;
			animation.CrossFade("underAttack");
		}
		else
		{
			if (enemy_treenum == 1) gamePlay.SendMessage ("hitLeader");	
			
				// The star is spawned only on the hit that starts a stun; later hits during the
				// stun leave it in place.
				if(!stunned){
					dizyPrefabTmp = (GameObject)Instantiate(dizyPrefab,transform.position,transform.rotation);
					Vector3 dizyPos = dizyPrefabTmp.transform.position;
					dizyPos.y += dizyPrefabHeight;
					dizyPrefabTmp.transform.position = dizyPos;
					dizyPrefabTmp.transform.parent = gameObject.transform;
				}
			enemyHp = 0;
			stunned = true;
			if(enemyExtraHp-damage > 0)
				enemyExtraHp-=damage;
			else
			{
                backFlower();
                if (dead_check == true && !dead)
                {
    				gamePlay.SendMessage ("EnemyDownSmallBullet",gameObject,SendMessageOptions.DontRequireReceiver);
    				gamePlay.SendMessage ("EnemyDown",gameObject);
    				dead = true;
				}
			}
			
		}
	}
	
	/// <summary>
	/// A bomb contact kills in one pass, forwarding the bomb's count to GamePlay.
	/// </summary>
	public void OnCollisionStay(Collision other){
		if(!dead&& other.gameObject.tag == "Bomb")
		{
			var enemyCount = other.gameObject.GetComponent ("EnemyCount") as EnemyCount;
			var count = enemyCount.getbombCount();		//attacked by how many bombs

			
			if(count >= 1) {//maximun setting~                
                backFlower();
                if (dead_check == true)
                {
                    other.gameObject.tag = "none";		//make it can not be attacked agin
				    // The negated contact normal is sent as the bomb position.
				    BombPosition = other.contacts[0].normal;
				    gamePlay.SendMessage ("setbombPos",BombPosition * -1,SendMessageOptions.DontRequireReceiver);
				    gamePlay.SendMessage ("setCountNum",count,SendMessageOptions.DontRequireReceiver);
				    gamePlay.SendMessage ("EnemyDownBody",gameObject,SendMessageOptions.DontRequireReceiver);
				    gamePlay.SendMessage ("EnemyDown",gameObject);
				    dead = true;
                }
				}
		}
	}
	/// <summary>
	/// Mine waves kill with a fixed count of 6, the value at which ApplyPush switches to its
	/// jittered position.
	/// </summary>
	public void OnCollisionEnter(Collision other){
		if(!dead&& other.gameObject.tag == "mine_wave")
		{
            backFlower();
            if (dead_check == true)
            {
                BombPosition = other.contacts[0].normal;
                gamePlay.SendMessage ("setbombPos",BombPosition * -1,SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage ("setCountNum",6,SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage ("EnemyDownBody",gameObject,SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage ("EnemyDown",gameObject);
                dead = true;
            }
		}
	}
	public void OnTriggerEnter(Collider other)
    {
        // go is just true, so the center check compares checkZero's result against true.
        var go = true;
		if(!dead)
		{
            if (other.tag == "flower")
            {
                // One flower at a time, and none during group retreat; taking one hides it, sends
                // SubFlower, turns the enemy back and mounts an icon one unit above it.
                if (!getFlower && !treegoback)
                {
                    other.tag = "flower_take";
                    other.gameObject.SetActiveRecursively(false);
                    flowerTarget = other.gameObject;
                    gamePlay.SendMessage("SubFlower");
                    getFlower = true;
                    goback = true;
                    flowerIconTmp = (GameObject)Instantiate(flowerIcon, transform.position, transform.rotation);
                    Vector3 iconPos = flowerIconTmp.transform.position;
                    iconPos.y += 1;
                    flowerIconTmp.transform.position = iconPos;
                    flowerIconTmp.transform.parent = gameObject.transform;
                }
            }
            else if (other.tag == "center")
            {
                getCenter = true;
                // The center turns the enemy back only when FlowerLifeControl.checkZero returns
                // true.
                var flowerLifeControl = gamePlay.GetComponent ("FlowerLifeControl") as FlowerLifeControl;
                var check = flowerLifeControl.checkZero();
                if (check == go) {//only check ok it can go~~
                    goback = true;
                }
            }
            else if (other.tag == "wall" && getCenter == true)
            {
                // Same outcome as the end of Uturn: a flower held outside a group retreat triggers
                // ApplyAttack and Hurt before removal.
                if (getFlower && !treegoback)
                {
                    gamePlay.SendMessage("ApplyAttack");
                    player.SendMessage("Hurt");
                    getFlower = false;
                    Destroy(gameObject);
                }
                else
                    Destroy(gameObject);
            }
        }
    }
		
}
