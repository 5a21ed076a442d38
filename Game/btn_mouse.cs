/*
 * Turns a click on this object's collider into a message, chosen by btnTag, sent to ui or to
 * gamePlay; a tag outside the switch makes the click do nothing.
 */
using UnityEngine;

public class btn_mouse : MonoBehaviour
{
    public GameObject ui;
    public string btnTag;
    public GameObject gamePlay;
    public btn_mouse ()
    {
    }
	
    public virtual void  OnMouseDown (  )
    {
        switch (btnTag) {
        case "pause":
            ui.SendMessage("FadeOut", btnTag);
            break;
        case "resume":
            ui.SendMessage("FadeIn", "resume");
            break;
        case "quit":
            ui.SendMessage("quitSure", "quitSure");
            break;
        case "quitSure_no":
            ui.SendMessage("quitSure", "quitSure_no");
            break;
        case "quitSure_yes":
            ui.SendMessage("quitSure", "quitSure_yes");
            break;
        case "restart":
            // newStart reaches gamePlay before ui gets gameover_panel_out with "re".
            gamePlay.SendMessage("newStart");
            ui.SendMessage("gameover_panel_out", "re");
            break;
        }
    }
	
    public virtual void  Main (  )
    {
    }
}
