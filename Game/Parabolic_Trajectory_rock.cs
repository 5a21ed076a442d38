/*
 * Flies a thrown rock along the launch arc relative to the marker from setPos, like the mine, but
 * afterwards hands it to physics. Once 1.05 times the flight time has passed, it enables gravity
 * and adds a relative push down and forward. Hitting a shield instead sets hitShield, which ends
 * both the arc and that push, makes the collider a trigger and knocks the rock up and back once.
 * Floor and enemy contacts only destroy the helper objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Parabolic_Trajectory_rock : MonoBehaviour
{
	public float pi = 3.1415927f;

	public float g = UnityEngine.Physics.gravity.y;

	public float v = 10f;

	public float theta = 65f;

	private float starttime;

	private GameObject tmpPos;

	private GameObject currentPos;

	private GameObject gamePlay;

	private GameObject tmpBlowEffect;

	private GameObject tmpBlowEffect2;

	private bool hitShield;

	public virtual void setV(float tmpV)
	{
		v = tmpV;
	}

	public virtual void setPos(GameObject tmpP)
	{
		tmpPos = tmpP;
		// The rock takes the marker's heading, so its relative forces act along the launch
		// direction.
		transform.rotation = tmpPos.transform.rotation;
	}

	public virtual void Start()
	{
		currentPos = new GameObject();
		starttime = Time.time;
		if (!gamePlay)
		{
			gamePlay = GameObject.FindWithTag("GamePlay");
		}
	}

	public virtual void Update()
	{
		float vy = v * Mathf.Sin(theta / 180f * pi);
		float vz = v * Mathf.Cos(theta / 180f * pi);
		float apexTime = (0f - vy) / g;
		float flightTime = apexTime * 2f;
		if (!(Time.time - starttime < flightTime * 1.05f) || hitShield)
		{
			if (!hitShield)
			{
				// This force is added on every frame after the arc ends, not just once.
				transform.rigidbody.AddRelativeForce(0f, -100f, 50f);
				transform.rigidbody.useGravity = true;
			}
		}
		else
		{
			float z = vz * (Time.time - starttime);
			float y = vy * (Time.time - starttime) + 0.5f * g * Mathf.Pow(Time.time - starttime, 2f);
			if (currentPos && tmpPos)
			{
				currentPos.transform.position = tmpPos.transform.position + tmpPos.transform.TransformDirection(0f, y, z);
				transform.position = currentPos.transform.position;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "floor" || other.tag == "Enemy" || other.tag == "Enemy_box")
		{
			Destroy(currentPos);
			Destroy(tmpPos);
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "floor" || other.gameObject.tag == "Enemy" || other.gameObject.tag == "Enemy_box")
		{
			Destroy(currentPos);
			Destroy(tmpPos);
		}
		
		if (other.gameObject.tag == "shield")
		{
			hitShield = true;
			collider.isTrigger = true;
			transform.rigidbody.AddRelativeForce(0f, 150f, -15f);
			transform.rigidbody.useGravity = true;
		}
	}

	public virtual void Main()
	{
	}
}
