[System.Serializable]
public class OneShotParticles : UnityEngine.MonoBehaviour {
    public OneShotParticles() {
    }
    /// <summary>
    /// Emission stops after half of minEnergy, and the object is destroyed once the last particles,
    /// which live up to maxEnergy, have faded.
    /// </summary>
    public virtual System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(particleEmitter.minEnergy / 2);
        particleEmitter.emit = false;
        yield return new UnityEngine.WaitForSeconds(particleEmitter.maxEnergy);
        UnityEngine.Object.Destroy(gameObject);
    }
}
