/// <summary>
/// Faces the lookCamera object each frame with x held at 34, and keeps pulsing its scale: Update
/// starts scale whenever scale_start is true.
/// </summary>
[System.Serializable]
public class LookAtCamera_target : UnityEngine.MonoBehaviour {
    // target - add onto zi targetUnit_b_prefab
    private UnityEngine.GameObject lookCamera;
    private bool scale_start;
    public LookAtCamera_target() {
        scale_start = true;
    }
    public virtual void Start() {
        lookCamera = UnityEngine.GameObject.FindWithTag("lookCamera");
    }
    public virtual void Update() {
        
        transform.LookAt(lookCamera.transform);
        // make x rotation fixed
        int fixNum = 34;
        UnityEngine.Vector3 tmp = transform.eulerAngles;
        tmp.x = fixNum;
        transform.eulerAngles = tmp;
        
        if(scale_start) {
            StartCoroutine_Auto(scale());
        }
    }
    public virtual System.Collections.IEnumerator scale() {
        // Clearing the flag first keeps later Updates from starting overlapping pulses.
        scale_start = false;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new UnityEngine.Vector3(0.045f, 0.045f, 0.045f), 0.5f);
        // Each 0.5 s wait matches the tween length, so the shrink to 0.045 ends before the growth
        // back to 0.05 begins.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new UnityEngine.Vector3(0.05f, 0.05f, 0.05f), 0.5f);
        // Re-arming here lets the next Update start another pulse, about 1 s after the last one
        // started.
        scale_start = true;
    }
}
