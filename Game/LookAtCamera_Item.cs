[System.Serializable]
public class LookAtCamera_Item : UnityEngine.MonoBehaviour {
    // Flower icon Mine Satellite - flower item
    private UnityEngine.GameObject lookCamera;
    public LookAtCamera_Item() {
    }
    /// <summary>
    /// Aims at the lookCamera only once, so later camera moves are ignored. Pitch is then pinned to
    /// 34 and yaw to 180. Throws if no object has the tag.
    /// </summary>
    public virtual void Start() {
        lookCamera = UnityEngine.GameObject.FindWithTag("lookCamera");
        transform.LookAt(lookCamera.transform);
        // make x rotation fixed
        int fixNum = 34;
        UnityEngine.Vector3 tmp = transform.eulerAngles;
        tmp.x = fixNum;
        transform.eulerAngles = tmp;
        // make y rotation fixed
        int fixNum2 = 180;
        UnityEngine.Vector3 tmp2 = transform.eulerAngles;
        tmp2.y = fixNum2;
        transform.eulerAngles = tmp2;
    }
    public virtual void Update() {
    }
}
