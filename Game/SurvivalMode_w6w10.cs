/*
 * Builds randomized waves for rounds 6 to 10 against a point quota and writes them into the Stage
 * component on the same object. Each wave draws groups from successive index bands and stops once
 * their summed points reach the round's quota, with up to three groups. spawnIndex and
 * currentPoint record the picks, so they need at least six and five slots. A gift coroutine runs
 * only when the final wave needed a third group, and it rewrites the regular list from
 * spawnIndex[0..2], so RandomWave_w6w10 must come first.
 */
using UnityEngine;

public class SurvivalMode_w6w10 : MonoBehaviour {

	public	string[]    EnemyList_name;	//依波數排列的敵人名稱
    public	int[]       EnemyList_point;		//依波數排列的敵人分數
    public	int[]       EnemyList_num;			//依波數排列的敵人數量
    public	string[]    EnemyList_name_Final;	//依波數排列的敵人名稱
    public	int[]       EnemyList_point_Final;		//依波數排列的敵人分數
    public	int[]       EnemyList_num_Final;			//依波數排列的敵人數量
    public	int[]       wavePoints;	
    public	int[]       wavePoints_Final;
    public	int[]       spawnIndex;
    public	int[]       currentPoint;
    private	Stage	    StageScript;
	
	void Start () {
	StageScript=(Stage)GetComponent(typeof(Stage));
	
		
	}
	
    public  virtual void RandomWave_w6w10 (int StageRound){
        		UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            	spawnIndex[0]=UnityEngine.Random.Range(0, 5);	//0~4隨機數
            	spawnIndex[1]=spawnIndex[2]=0;	// 0 marks a group this wave does not have
            	currentPoint[0]=EnemyList_point[spawnIndex[0]];
            	// StageRound is offset by 6, so round 6 reads wavePoints[0]. With a quota of 10, a
            	// first pick worth 12 ends the wave at one group; 6 plus a second worth 5 makes 11
            	// and ends it at two; 6 plus 3 adds a third group from 9–10.
            	if (currentPoint[0] >= wavePoints[StageRound-6])	{
 			   	    StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],"none","none","none"); //用index去對應EnemyList_name的名字
                    StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],0,0,0);	//用index去對應數量
		       	}else{
			        spawnIndex[1]=UnityEngine.Random.Range(5, 9);//5~8
            		currentPoint[1]=EnemyList_point[spawnIndex[1]];
			        // The third group is drawn without consulting its points, so a three-group
			        // wave can still total below the quota.
			        if (currentPoint[0] + currentPoint[1] >= wavePoints[StageRound-6])	{
			 			   	StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],"none","none"); //用index去對應EnemyList_name的名字
			                StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],0,0);	//用index去對應數量		             
			         }else{
			             spawnIndex[2]=UnityEngine.Random.Range(9, 11);//9~10
                    	 StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],EnemyList_name[spawnIndex[2]],"none"); //用index去對應EnemyList_name的名字
                    	 StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],EnemyList_num[spawnIndex[2]],0);
			         }		
		 
			     }

            }
		
	public virtual 	 System.Collections.IEnumerator  RandomGift_w6w10 (){
		 	UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100);
	    	// get the flag										
	    	int randomNum=UnityEngine.Random.Range(1, 11); //1~10
	
	        // The third final pick ranges over 10–13: 10 or 13 yield gift_flag, 11 gift_gun, and
	        // 12 no gift; values 3 to 10 give the 80% chance. The gift fills the fourth regular
	        // slot with a count of 1.
	        if ((spawnIndex[5] == 10)||(spawnIndex[5] == 13)){
		       	if (randomNum >= 3){ 
		       	  // spawnIndex[2] is 9 or 10 when this wave has a third group and 0 when it has not;
		       	  // spawnIndex[1] is 0 likewise when it has only one group.
		       	  if(spawnIndex[2] == 0){
						StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],spawnIndex[1]==0 ? "none" : EnemyList_name[spawnIndex[1]],"none","gift_flag"); 
		        	    StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],spawnIndex[1]==0 ? 0 : EnemyList_num[spawnIndex[1]],0,1);    
		              }else{
		        		StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],EnemyList_name[spawnIndex[2]],"gift_flag"); 
		        		StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],EnemyList_num[spawnIndex[2]],1);
		        	}
		        	}											
           	}
        	else if (spawnIndex[5] == 11){
        		if (randomNum >= 3){
		       	  if(spawnIndex[2] == 0){
						StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],spawnIndex[1]==0 ? "none" : EnemyList_name[spawnIndex[1]],"none","gift_gun"); 
		        	    StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],spawnIndex[1]==0 ? 0 : EnemyList_num[spawnIndex[1]],0,1);    
		              }else{
		        		StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],EnemyList_name[spawnIndex[2]],"gift_gun"); 
		        		StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],EnemyList_num[spawnIndex[2]],1);
		        	}

		        } 
		    }
		    yield return new WaitForSeconds(1);
            // Final counts for the three-group final wave are written only here, after the
            // one-second wait.
            StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex[3]],EnemyList_num_Final[spawnIndex[4]],EnemyList_num_Final[spawnIndex[5]],0);
        }
        	
	
	public virtual void RandomWave_Final_w6w10 (int StageRound){
		     UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            spawnIndex[3]=UnityEngine.Random.Range(0, 5);	//0~4隨機數
            currentPoint[3]=EnemyList_point_Final[spawnIndex[3]];
            // The final wave uses the same 6-offset into wavePoints_Final and the same
            // stop-at-quota rule over bands 0–4, 5–9 and 10–13.
            if (currentPoint[3] >= wavePoints_Final[StageRound-6])
            	{StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex[3]],"none","none","none"); //用index去對應EnemyList_name的名字
                StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex[3]],0,0,0);	//用index去對應數量
            }else{
				spawnIndex[4]=UnityEngine.Random.Range(5, 10);//5~9
            	currentPoint[4]=EnemyList_point_Final[spawnIndex[4]];
	
	            if (currentPoint[3] + currentPoint[4] >= wavePoints_Final[StageRound-6])
	            	{
	            	 StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex[3]],EnemyList_name_Final[spawnIndex[4]],"none","none"); //用index去對應EnemyList_name的名字
                	 StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex[3]],EnemyList_num_Final[spawnIndex[4]],0,0);
	            }else {             
			             spawnIndex[5]=UnityEngine.Random.Range(10, 14);	//10~13
                    	 StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex[3]],EnemyList_name_Final[spawnIndex[4]],EnemyList_name_Final[spawnIndex[5]],"none"); //用index去對應EnemyList_name的名字
                    	 // 下面是禮物部分
                    	 StartCoroutine(RandomGift_w6w10()); //禮物        	 
	                
	            }
            }
        }
}
