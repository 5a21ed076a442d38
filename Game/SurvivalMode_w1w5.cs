/*
 * Builds randomized enemy waves for rounds 1 to 5 and writes them into the Stage component on the
 * same object. RandomWave picks a main group from indices 0–3 and adds a second from 4–5 only when
 * the main group's points fall short of the round's quota. RandomWave_Final does the same for the
 * final list with 0–3 and 4–6, then starts RandomGift. RandomGift rewrites the regular list from
 * spawnIndex1 and spawnIndex2, so RandomWave must have run first.
 */
using UnityEngine;

public class SurvivalMode_w1w5 : MonoBehaviour {

	public	string[] 	EnemyList_name;	//依波數排列的敵人名稱
    public	int[] 	EnemyList_point;		//依波數排列的敵人分數
    public	int[] 	EnemyList_num;			//依波數排列的敵人數量
    public	string[] 	EnemyList_name_Final;	//依波數排列的敵人名稱
    public	int[] 	EnemyList_point_Final;		//依波數排列的敵人分數
    public	int[] 	EnemyList_num_Final;			//依波數排列的敵人數量
    public	int[] 	wavePoints;	
    public	int[] 	wavePoints_Final;
    public	int  	spawnIndex1;
    public	int  	spawnIndex2;
    public	int  	spawnIndex3;
    public	int  	spawnIndex4;
    public	int      currentPoint1;
    private	Stage	    StageScript;
	
	
	
	void Start () {
	StageScript=(Stage)GetComponent(typeof(Stage));
	
		
	}
	
    public  virtual void RandomWave (int StageRound){
        		// Reseeds from the generator itself with a value from 1 to 99 before each draw.
        		UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            	spawnIndex1=UnityEngine.Random.Range(0, 4);	//0~3隨機數
            	currentPoint1=EnemyList_point[spawnIndex1];
            	// StageRound is 1-based: round 3 checks wavePoints[2], and if
            	// EnemyList_point[spawnIndex1] is 8 against a quota of 10, a second group is
            	// added.
            	if (currentPoint1 >= wavePoints[StageRound-1])	{
 			   	spawnIndex2=0;	// this wave has no second group
 			   	StageScript.setEnemyListName(EnemyList_name[spawnIndex1],"none","none","none"); //用index去對應EnemyList_name的名字
                StageScript.setEnemyListNum(EnemyList_num[spawnIndex1],0,0,0);	//用index去對應數量
		       	}else{
			        spawnIndex2=UnityEngine.Random.Range(4, 6); //4~5
                    StageScript.setEnemyListName(EnemyList_name[spawnIndex1],EnemyList_name[spawnIndex2],"none","none"); //用index去對應EnemyList_name的名字
			        StageScript.setEnemyListNum(EnemyList_num[spawnIndex1],EnemyList_num[spawnIndex2],0,0);
			    }
            }
		
	public virtual 	 System.Collections.IEnumerator  RandomGift (){
		 	UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100);
	    	// get the flag										
	    	int randomNum=UnityEngine.Random.Range(1, 11); //1~10
	
	        // Only index 4 or 6 can carry a gift; index 5 gets none. With randomNum in 1..10, ">=
	        // 4" gives a 70% chance. spawnIndex2 is 0 when the wave has no second group.
	        if (spawnIndex4 == 4){
		       	if (randomNum >= 4){ 
		        	StageScript.setEnemyListName(EnemyList_name[spawnIndex1],spawnIndex2==0 ? "none" : EnemyList_name[spawnIndex2],"gift_mine","none"); 
		        	StageScript.setEnemyListNum(EnemyList_num[spawnIndex1],spawnIndex2==0 ? 0 : EnemyList_num[spawnIndex2],0,0);
		        	}											
           	}
        	else if (spawnIndex4 == 6){
        		if (randomNum >= 4){
		        	StageScript.setEnemyListName(EnemyList_name[spawnIndex1],spawnIndex2==0 ? "none" : EnemyList_name[spawnIndex2],"gift_gun","none"); 
		        	StageScript.setEnemyListNum(EnemyList_num[spawnIndex1],spawnIndex2==0 ? 0 : EnemyList_num[spawnIndex2],0,0);
		        } 
		    }
		    // For the two-group final wave, the final counts are written only here, after this
		    // one-second wait.
		    yield return new WaitForSeconds(1);
            StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex3],EnemyList_num_Final[spawnIndex4],0,0);
        }
        	
	
	public virtual void RandomWave_Final (int StageRound){
		     UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            spawnIndex3=UnityEngine.Random.Range(0, 4);	//0~3隨機數
            int currentPoint3=EnemyList_point_Final[spawnIndex3];
            // Here the quota comes from wavePoints_Final for the same round; a single final group
            // leaves spawnIndex4 unchanged and starts no gift.
            if (currentPoint3 >= wavePoints_Final[StageRound-1])
            	{StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex3],"none","none","none"); //用index去對應EnemyList_name的名字
                StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex3],0,0,0);	//用index去對應數量
            }else{ //兩怪
                // RandomGift reads this value to choose the gift.
                spawnIndex4=UnityEngine.Random.Range(4, 7); //4~6 最後的boss不考慮
                StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex3],EnemyList_name_Final[spawnIndex4],"none","none");          
                   // 下面是禮物部分
               StartCoroutine(RandomGift()); //禮物 
                }
        }
}
