[System.Serializable]
public class OneShotParticles : UnityEngine.MonoBehaviour {
    public OneShotParticles() {
    }
    /// <summary>
    /// Emission stops after half of minEnergy, and the object is destroyed one frame later.
    /// </summary>
    public virtual System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(particleEmitter.minEnergy / 2);
        particleEmitter.emit = false;
        yield return null;
        UnityEngine.Object.Destroy(gameObject);
    }
}
