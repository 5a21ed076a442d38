/// <summary>
/// Draws a quadratic Bezier curve on the LineRenderer cached in Start, setting sections evenly
/// spaced points on each Plot call.
/// </summary>
[System.Serializable]
public class Bezier : UnityEngine.MonoBehaviour {
    public float sections = 10F;
    private UnityEngine.LineRenderer lineRenderer;
    public virtual void Start() {
        lineRenderer = (UnityEngine.LineRenderer)GetComponent(typeof(UnityEngine.LineRenderer));
        lineRenderer.SetVertexCount((int)(sections));
    }
    public virtual UnityEngine.Vector3 GetQuadraticCoordinates(float t, UnityEngine.Vector3 p0, UnityEngine.Vector3 c0, UnityEngine.Vector3 p1) {
        // Blends with weights (1-t)², 2t(1-t) and t², which add up to 1; at t=0.5 they are 0.25,
        // 0.5 and 0.25.
        return UnityEngine.Mathf.Pow(1 - t, 2) * p0 + 2 * t * (1-t) * c0 + UnityEngine.Mathf.Pow(t, 2) * p1;
    }
    public virtual void Plot(UnityEngine.Vector3 p0, UnityEngine.Vector3 c0, UnityEngine.Vector3 p1) {
        float t = new float();
        for(int i = 0; i < sections; i ++) {
            // Dividing by sections-1 makes t reach exactly 1 at the last point: with 10 sections,
            // t is 0, 1/9, ..., 1.
            t = i / (sections-1);
            lineRenderer.SetPosition(i, GetQuadraticCoordinates(t, p0, c0, p1));
        }
    }
}
