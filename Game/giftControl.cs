/*
 * Keeps a last Wp string and a RepeatNum counter. The string stays empty until set. The counter
 * starts at zero, goes up by one per addRepeatNum and returns to zero on setZeroRepeatNum. The
 * class compares nothing itself.
 */
using UnityEngine;

public class giftControl : MonoBehaviour
{
    public string LastWp;
    public int RepeatNum;

    public giftControl ()
    {
        LastWp = string.Empty;
    }
	
    public virtual void  setLastWp ( string tmp  )
    {
        LastWp = tmp;
    }
	
    public virtual string  getLastWp (  )
    {
        return LastWp;
    }
	
    public virtual int  getRepeatNum (  )
    {
        return RepeatNum;
    }
	
    public virtual void  addRepeatNum (  )
    {
        RepeatNum++;
    }
	
    public virtual void  setZeroRepeatNum (  )
    {
        RepeatNum = 0;
    }
	
    public virtual void  Main (  )
    {
    }
}
