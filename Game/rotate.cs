/*
 * Lays out the menu for the screen width once in Awake, then spins this object about its up axis
 * every frame. Awake runs two checks in a row. The first places allRight and the credit tip
 * markers, with one layout for widths up to 480 and another for wider screens. The second sets
 * mainPanel's scale and ofBtn's scale and position for a few exact widths, with a fallback for all
 * other widths.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
    public float tmpSpeed;
    public GameObject mainPanel;
    public GameObject allRight;
    public GameObject CreditTip;
    public GameObject CreditTipPos;
    public GameObject CreditTipPosStart;
    public GameObject ofBtn;
    public rotate ()
    {
    }
	
    public virtual void  Awake (  )
    {
        // Widths of 480 or less use the smaller x values; wider screens move these objects about
        // 0.65 further right.
        if ((Screen.width <= 480))
        {
            allRight.transform.localPosition = new Vector3(4.339576f, -3.075117f, -2.229926f);
            CreditTip.transform.localPosition = new Vector3(3.730543f, -2.165895f, -2.229926f);
            CreditTipPos.transform.localPosition = new Vector3(3.730543f, -2.165895f, -2.229926f);
            CreditTipPosStart.transform.localPosition = new Vector3(3.730543f, -3.095138f, -2.229926f);
        }
        else
        {
            // Every path of the chain below sets ofBtn's scale again, so its final scale comes
            // from there.
            ofBtn.transform.localScale = new Vector3(1.500000f, 1.500000f, 1.500000f);
            allRight.transform.localPosition = new Vector3(4.990577f, -3.075117f, -2.229926f);
            CreditTip.transform.localPosition = new Vector3(4.381544f, -2.165895f, -2.229926f);
            CreditTipPos.transform.localPosition = new Vector3(4.381544f, -2.165895f, -2.229926f);
            CreditTipPosStart.transform.localPosition = new Vector3(4.381544f, -3.095138f, -2.229926f);
        }
        // These checks match exact widths only. Width 720 matches none and takes the last branch:
        // panel 1.13, ofBtn 1.15. Width 320 takes the small-screen branch above but also ends in
        // that last branch.
        if ((Screen.width == 480))
        {
            mainPanel.transform.localScale = new Vector3(1.020000f, 1.020000f, 1.020000f);
            ofBtn.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
            ofBtn.transform.localPosition = new Vector3(-13.12790f, 9.264577f, -2.229926f);
        }
        else
        {
            if ((Screen.width == 800))
            {
                // These are the same values as the last fallback branch.
                ofBtn.transform.localScale = new Vector3(1.150000f, 1.150000f, 1.150000f);
                mainPanel.transform.localScale = new Vector3(1.130000f, 1.130000f, 1.130000f);
                ofBtn.transform.localPosition = new Vector3(-13.79000f, 9.200000f, -2.380000f);
            }
            else
            {
                if (((Screen.width == 854) || (Screen.width == 1280)))
                {
                    ofBtn.transform.localScale = new Vector3(1.300000f, 1.300000f, 1.300000f);
                    mainPanel.transform.localScale = new Vector3(1.220000f, 1.220000f, 1.220000f);
                    ofBtn.transform.localPosition = new Vector3(-14.35000f, 9.200000f, -2.380000f);
                }
                else
                {
                    if ((Screen.width == 1024))
                    {
                        ofBtn.transform.localScale = new Vector3(1.200000f, 1.200000f, 1.200000f);
                        mainPanel.transform.localScale = new Vector3(1.160000f, 1.160000f, 1.160000f);
                        ofBtn.transform.localPosition = new Vector3(-13.90000f, 9.100000f, -2.500000f);
                    }
                    else
                    {
                        ofBtn.transform.localScale = new Vector3(1.150000f, 1.150000f, 1.150000f);
                        mainPanel.transform.localScale = new Vector3(1.130000f, 1.130000f, 1.130000f);
                        ofBtn.transform.localPosition = new Vector3(-13.79000f, 9.200000f, -2.380000f);
                    }
                }
            }
        }
    }
	
    public virtual void  Update (  )
    {
        // tmpSpeed is in degrees per second; multiplying by deltaTime keeps the turn rate the same
        // at any frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * tmpSpeed);
    }
	
    public virtual void  Main (  )
    {
    }
}
