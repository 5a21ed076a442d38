/*
 * Builds randomized waves for the w21 survival stage without point quotas. RandomWave_w21 takes
 * one regular group from each index band 0–6, 7–10 and 11–14, and RandomWave_Final_w21 takes one
 * final group from 0–5, 6–12 and 13–18, then starts RandomGift_w21. The six picks are kept in
 * spawnIndex[0..5], so that array needs at least six slots, and the gift coroutine relies on
 * RandomWave_w21 having filled the first three.
 */
using UnityEngine;

public class SurvivalMode_w21 : MonoBehaviour {

	public 	string[]    EnemyList_name;	//依波數排列的敵人名稱
    public   int[]      EnemyList_num;			//依波數排列的敵人數量
    public 	string[]    EnemyList_name_Final;	//依波數排列的敵人名稱
    public   int[]      EnemyList_num_Final;			//依波數排列的敵人數量
    public   int[] spawnIndex;
    private   Stage	    StageScript;

	void Start () {
	StageScript=(Stage)GetComponent(typeof(Stage));
	
		
	}
	
 	public  virtual void RandomWave_w21 (int StageRound){
        		UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            	spawnIndex[0]=UnityEngine.Random.Range(0, 7);	//0~6隨機數
            	spawnIndex[1]=UnityEngine.Random.Range(7, 11);
                spawnIndex[2]=UnityEngine.Random.Range(11, 15);
            	StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],EnemyList_name[spawnIndex[2]],"none"); //用index去對應EnemyList_name的名字
                StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],EnemyList_num[spawnIndex[2]],0);	//用index去對應數量
		
            }
		
    public virtual 	 System.Collections.IEnumerator  RandomGift_w21 (){
	 	UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100);
    	// get the flag										
    	int randomNum=UnityEngine.Random.Range(1, 11); //1~10

        // Values 3 to 10 pass, an 80% chance to put gift_random in the fourth regular slot with a
        // count of 0.
        if (randomNum >= 3){
	        	StageScript.setEnemyListName(EnemyList_name[spawnIndex[0]],EnemyList_name[spawnIndex[1]],EnemyList_name[spawnIndex[2]],"gift_random"); 
	        	StageScript.setEnemyListNum(EnemyList_num[spawnIndex[0]],EnemyList_num[spawnIndex[1]],EnemyList_num[spawnIndex[2]],0);
	        	}											
        yield return new WaitForSeconds(1);
        // Final counts arrive only after the one-second wait; RandomWave_Final_w21 sets the names
        // but never the counts.
        StageScript.setEnemyListNum_Final(EnemyList_num_Final[spawnIndex[3]],EnemyList_num_Final[spawnIndex[4]],EnemyList_num_Final[spawnIndex[5]],0);
    }
        	
	
	public virtual void RandomWave_Final_w21 (int StageRound){
		     UnityEngine.Random.seed=UnityEngine.Random.Range(1, 100); //好像C++的random seed
            spawnIndex[3]=UnityEngine.Random.Range(0, 6);	//0~5隨機數
            spawnIndex[4]=UnityEngine.Random.Range(6, 13);	//6~12隨機數
            spawnIndex[5]=UnityEngine.Random.Range(13, 19);	//13~18隨機數
            StageScript.setEnemyListName_Final(EnemyList_name_Final[spawnIndex[3]],EnemyList_name_Final[spawnIndex[4]],EnemyList_name_Final[spawnIndex[5]],"none"); //用index去對應EnemyList_name的名字
                   // 下面是禮物部分
               StartCoroutine(RandomGift_w21()); //禮物 
                }
}
