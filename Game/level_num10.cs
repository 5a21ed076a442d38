/*
 * Shows the tens digit of a level number half a second after Level10 is called, and hides it for
 * numbers below 10.
 */
using UnityEngine;
using System.Collections;

public class level_num10 : MonoBehaviour
{
    public Texture[] level1;
    public level_num10 ()
    {
    }
	
    public virtual IEnumerator Level10 ( int levelNum  )
    {
        yield return new WaitForSeconds(0.5f);
        // Takes the tens digit: 127 gives 27 / 10 = 2. The texture is set even when the renderer
        // is then hidden.
        renderer.material.mainTexture = level1[((levelNum % 100) / 10)];
        if ((levelNum < 10))
        {
            renderer.enabled = false;
        }
        else
        {
            Vector3 temp = transform.localPosition;
            temp.x = 0.0250000f;
            transform.localPosition = temp;
            renderer.enabled = true;
        }
    }
	
    public virtual void  Level1_off (  )
    {
        renderer.enabled = false;
    }
	
    public virtual void  Main (  )
    {
    }
}
