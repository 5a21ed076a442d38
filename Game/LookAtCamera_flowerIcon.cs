/// <summary>
/// Every frame turns this object toward the object tagged lookCamera, then forces its x Euler angle
/// to 34, so only y and z follow the camera.
/// </summary>
[System.Serializable]
public class LookAtCamera_flowerIcon : UnityEngine.MonoBehaviour {
    // Flower icon
    private UnityEngine.GameObject lookCamera;
    private bool scale_start;
    public LookAtCamera_flowerIcon() {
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
    }
}
