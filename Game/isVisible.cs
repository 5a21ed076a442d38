/*
 * Has no state or behaviour: only an empty constructor and an empty Main.
 */
using UnityEngine;

public class isVisible : MonoBehaviour
{
    public isVisible ()
    {
    }
	
    public virtual void  Main (  )
    {
    }
}
