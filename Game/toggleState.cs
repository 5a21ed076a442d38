using UnityEngine;

/// <summary>
/// Receives mySetToggleState and passes the state, by index or by name, on to the EZ GUI toggle
/// button of this object.
/// </summary>
public class toggleState : MonoBehaviour
{
    public virtual void  mySetToggleState ( int state )
    {
        GetComponent<UIStateToggleBtn>().SetToggleState(state);
    }
	
    public virtual void  mySetToggleState ( string state )
    {
        GetComponent<UIStateToggleBtn>().SetToggleState(state);
    }
}
