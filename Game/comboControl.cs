/*
 * Spawns floating combo popups. setCombo stores the current combo count and score. AddCombo and
 * AddComboScore each clone the popup prefab at a world position, raise it 0.3 units, send it the
 * stored pair, and schedule it for removal after one second. setCombo must be called first,
 * otherwise the popup receives the previous or default values.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class comboControl : MonoBehaviour
{
    public GameObject comboScore_obj;
    public int comboNum;
    public int comboScore;
    private Quaternion rotation;
    
    public virtual void Awake()
    {
        rotation = Quaternion.identity;
        // Every popup is tilted 62 degrees about the x axis.
        rotation.eulerAngles = new Vector3(62, 0, 0);
    }
    
    public virtual void setCombo(Vector2 num)
    {
        comboNum = (int)num.x;
        comboScore = (int)num.y;
    }
    
    public virtual void AddCombo(Vector3 Target)
    {
        GameObject part = (GameObject)Instantiate(comboScore_obj, Target, rotation);
        float temp;
        // The clone has no parent, so its local position equals its world position, and the lift
        // places it 0.3 units above Target.
        temp = part.transform.localPosition.y + 0.3f;
        Vector3 tmpPos = part.transform.localPosition;
        tmpPos.y = temp;
        part.transform.localPosition = tmpPos;
        part.SendMessage("comboShow", new Vector2(comboNum, comboScore));
        Destroy(part, 1);
    }
    
    public virtual void AddComboScore(Vector3 Target)
    {
        GameObject part = (GameObject)Instantiate(comboScore_obj, Target, rotation);
        float temp;
        temp = part.transform.localPosition.y + 0.3f;
        Vector3 tmpPos = part.transform.localPosition;
        tmpPos.y = temp;
        part.transform.localPosition = tmpPos;
        // This is the same spawn as AddCombo, except the popup is told to show its score line
        // instead of the digits.
        part.SendMessage("comboShowScore", new Vector2(comboNum, comboScore));
        Destroy(part, 1);
    }
    
    public virtual void Main()
    {
    }
}
