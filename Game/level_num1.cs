/*
 * Shows the ones digit of a level number, half a second after Level1 is called.
 */
using UnityEngine;
using System.Collections;

public class level_num1 : MonoBehaviour
{
    public Texture[] level1;
    public level_num1 ()
    {
    }
	
    public virtual IEnumerator Level1 ( int levelNum  )
    {
        yield return new WaitForSeconds(0.5f);
        if ((levelNum < 10))
        {
            Vector3 temp = transform.localPosition;
            temp.x = 0.0250000f;
            transform.localPosition = temp;
        }
        else
        {
            Vector3 temp = transform.localPosition;
            temp.x = -7.7f;
            transform.localPosition = temp;
        }
        renderer.enabled = true;
        // The digit is the array index, so 27 gives level1[7] and ten textures are needed.
        // One-digit numbers sit at x 0.025, and longer ones move to x -7.7.
        renderer.material.mainTexture = level1[(levelNum % 10)];
    }
	
    public virtual void  Level1_off (  )
    {
        renderer.enabled = false;
    }
	
    public virtual void  Main (  )
    {
    }
}
