/*
 * Shows which of two pages is in view, judged by the x position of the child named Mover that
 * Start finds; without that child, Update does nothing.
 */
using UnityEngine;

public class pagePoint : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    Transform MoveItem;
    public float MoveX;
    public GameObject stageBG;
    public pagePoint ()
    {
    }
	
    public virtual void  Start (  )
    {
        MoveItem = transform.Find("Mover");
    }
	
    public virtual void  Update (  )
    {
        if (MoveItem)
        {
            MoveX = MoveItem.transform.localPosition.x;
            // An x above -2.9 lights point1 and keeps the background white; -2.9 or less lights
            // point2 and tints the background. Both messages are sent every frame.
            if (!(MoveX <= -2.900000f))
            {
                point1.SendMessage("mySetToggleState", "on");
                point2.SendMessage("mySetToggleState", "off");
                stageBG.renderer.material.color = new Color(1.000000f, 1.000000f, 1.000000f);
            }
            else
            {
                point1.SendMessage("mySetToggleState", "off");
                point2.SendMessage("mySetToggleState", "on");
                stageBG.renderer.material.color = new Color(1.000000f, 0.8800000f, 0.8100000f);
            }
        }
    }
	
    public virtual void  Main (  )
    {
    }
}
