/*
 * Draws a ring of particles in the horizontal plane around the object's position, turning over
 * time. Awake finds or adds a particle emitter, turns off its own emission and builds the particle
 * buffer. Each Update rebuilds the buffer if particleCount changed and clears the emitter. When
 * emit is set, it then places every particle and assigns the whole array back.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ParticleProjectionCircle : MonoBehaviour
{
	public bool	emit;
	public float range;
	public int	particleCount;
	public float particleSize;
	public float rotationSpeed;

	public Color particleColor;

	/// <summary>
	/// Size the buffer was built with, compared each frame to catch changes to particleCount.
	/// </summary>
	int	oldParticleCount;
	ParticleEmitter emitter;
	Particle[] particles;
	float rot;
	Vector3 center, pos;
	RaycastHit hit;

	private Transform myTransform;

	public ParticleProjectionCircle (){
		emit = true;
		range = 1.0f;
		particleCount = 16;
		particleSize = 1.0F;
		rotationSpeed = 0.5F;
		particleColor = Color.white;
	}

	void Awake (){
		emitter = (ParticleEmitter)gameObject.GetComponent(typeof(ParticleEmitter));
		if (!emitter) {
			gameObject.AddComponent("EllipsoidParticleEmitter");
			emitter = (ParticleEmitter)gameObject.GetComponent(typeof(ParticleEmitter));
		}
		// Emission is off so only the particles Update places are shown.
		emitter.emit = false;
		emitter.ClearParticles();
		createParticlesAry();


		myTransform = transform;
	}

	void createParticlesAry (){
		// Negative counts become zero, so the array allocation cannot throw.
		if (particleCount < 0) particleCount = 0;
		particles = new Particle[particleCount];
		oldParticleCount = particleCount;
	}

	void setParticlesCount (){
		if ( particles == null || oldParticleCount != particleCount )
			createParticlesAry();
	}

	void Update() {
		int i;
		float rad;
		setParticlesCount();
		emitter.ClearParticles();
		if (emit) {
			center = myTransform.position;

			rot += Time.deltaTime * rotationSpeed;

			for( i=0; i<particleCount; i++ )
			{
				// Equals 2π·i/particleCount plus rot; with 16 particles, i=4 gives π/2 + rot.
				rad = Mathf.PI*(i/(particleCount*0.5f)) + rot;
				pos.x = range*Mathf.Cos( rad ) + center.x;
				pos.y = center.y;
				pos.z = range*Mathf.Sin( rad ) + center.z;
	
				particles[i].position = pos;
				particles[i].color = particleColor;
				particles[i].size = particleSize;
				particles[i].energy = 1;
			}	

			emitter.particles = particles;
		}
	}

}
