using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class chainShow : MonoBehaviour
{
    public GameObject chainNum;
    public GameObject chainScore;
    public float showTime;
    public float FontSize;
    public float pitchs;
    
    public virtual void Awake()
    {
        chainNum.renderer.enabled = false;
        chainScore.renderer.enabled = false;
        // Both texts start hidden, with the label reading "CHAIN 0" and the score line empty;
        // op_Addition joins the text and the number into one string.
        chainNum.SendMessage("setText", RuntimeServices.op_Addition("CHAIN ", 0));
        chainScore.SendMessage("setText", String.Empty);
    }
    
    public virtual void setFontSize(float tmp)
    {
        FontSize = tmp;
        chainNum.transform.localScale = new Vector3(FontSize, FontSize, FontSize);
        // Changing the font size also restarts the pitch sequence at 1.0.
        pitchs = 1.0f;
    }
    
    public virtual IEnumerator chainshow(Vector2 num)
    {
        showTime = Time.time;
        chainNum.renderer.enabled = true;
        initPos();
        // A chain count above zero counts as a hit; a count of zero or less goes to the miss
        // branch.
        if (!(num.x <= 0)) {
            chainNum.SendMessage("setText", RuntimeServices.op_Addition("CHAIN ", num.x));
            chainScore.SendMessage("setText", RuntimeServices.op_Addition("+ ", num.y));
            chainScore.renderer.enabled = true;
            iTween.PunchPosition(chainNum, new Vector3(0.5f, 0, 0), 0.2f);
            iTween.ScaleTo(chainNum, new Vector3(FontSize, FontSize, FontSize), 0.5f);
            iTween.PunchPosition(chainScore, new Vector3(-0.5f, 0, 0), 0.4f);
            iTween.ScaleTo(chainScore, new Vector3(FontSize, FontSize, FontSize), 0.5f);
            audio.pitch = pitchs;
            audio.Play();
            // Pitch rises 0.1 per consecutive hit and stops rising once another step would pass
            // 3.0, so it runs 1.0, 1.1, 1.2 and stays at or below 3.0.
            if (!(pitchs + 0.1f > 3.0f)) pitchs += 0.1f;
        }
        else {
            chainNum.SendMessage("setText", RuntimeServices.op_Addition("CHAIN ", num.x));
            chainScore.SendMessage("setText", "MISS  ");
            chainScore.renderer.enabled = true;
            iTween.ShakePosition(chainNum, new Vector3(0.2f, 0, 0), 0.5f);
            iTween.PunchPosition(chainScore, new Vector3(-0.5f, 0, 0), 0.4f);
            iTween.ScaleTo(chainScore, new Vector3(FontSize, FontSize, FontSize), 0.5f);
            pitchs = 1.0f;
        }
        // After the half-second tweens, both positions are reset so a punch or shake leaves no
        // drift.
        yield return new WaitForSeconds(0.5f);
        initPos();
    }
    
    public virtual void chainshow_load(Vector2 num)
    {
        showTime = Time.time;
        chainNum.renderer.enabled = true;
        initPos();
        chainNum.SendMessage("setText", RuntimeServices.op_Addition("CHAIN ", num.x));
        // The reloaded state shows only the count, with no sound, no tween and no score line.
        chainScore.renderer.enabled = false;
    }
    
    public virtual void initPos()
    {
        chainNum.transform.localPosition = new Vector3(0.3601161f, 0, 0);
        chainScore.transform.localPosition = new Vector3(0.3601161f, -0.1376906f, 2.062391E-07f);
    }
    
    public virtual void Update()
    {
        // Hides the score line once more than 1.5 seconds have passed since the last chainshow or
        // chainshow_load; the label itself stays visible.
        if (!(Time.time - showTime <= 1.5f)) chainScore.renderer.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
