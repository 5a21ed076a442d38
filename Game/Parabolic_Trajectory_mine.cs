/*
 * Moves a fired mine along the launch arc by setting its position each frame from elapsed time,
 * relative to the marker object received through setPos. Past 1.05 times the flight time it stops
 * moving and shows its shadow. When it hits the floor, activeMine waits 0.3 s, freezes the body,
 * turns its collider into a trigger and destroys the helper objects. An enemy entering that
 * trigger then spawns a blast at ground height and removes the mine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Parabolic_Trajectory_mine : MonoBehaviour
{
	public float pi = 3.1415927f;

	public float g = UnityEngine.Physics.gravity.y;

	public float v = 10f;

	public float theta = 45f;

	private float starttime;

	private GameObject tmpPos;

	private GameObject currentPos;

	private GameObject gamePlay;

	public GameObject BlowEffect;

	private GameObject tmpBlowEffect;

	private GameObject tmpBlowEffect2;

	public GameObject shadow;

	public virtual void setV(float tmpV)
	{
		v = tmpV;
	}

	public virtual void setPos(GameObject tmpP)
	{
		tmpPos = tmpP;
	}

	public virtual void Start()
	{
		shadow.renderer.enabled = false;
		currentPos = new GameObject();
		starttime = Time.time;
		if (!gamePlay)
		{
			gamePlay = GameObject.FindWithTag("GamePlay");
		}
		// Solid at first so landing raises OnCollisionEnter; it becomes a trigger only in
		// activeMine.
		collider.isTrigger = false;
	}

	public virtual void Update()
	{
		float vy = v * Mathf.Sin(theta / 180f * pi);
		float vz = v * Mathf.Cos(theta / 180f * pi);
		float apexTime = (0f - vy) / g;
		float flightTime = apexTime * 2f;
		// The extra 5% carries the mine a little below launch height; with a 1.44 s flight the arc
		// is followed until about 1.51 s.
		if (Time.time - starttime < flightTime * 1.05f)
		{
			float z = vz * (Time.time - starttime);
			float y = vy * (Time.time - starttime) + 0.5f * g * Mathf.Pow(Time.time - starttime, 2f);
			if (currentPos && tmpPos)
			{
				currentPos.transform.position = tmpPos.transform.position + tmpPos.transform.TransformDirection(0f, y, z);
				transform.position = currentPos.transform.position;
			}
		}
		else
		{
			shadow.renderer.enabled = true;
		}
	}

	public virtual IEnumerator activeMine()
	{
		yield return new WaitForSeconds(0.3f);
		rigidbody.useGravity = false;
		rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		collider.isTrigger = true;
		Destroy(currentPos);
		Destroy(tmpPos);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Enemy_box")
		{
			Destroy(currentPos);
			Destroy(tmpPos);
			tmpBlowEffect = (UnityEngine.GameObject)Instantiate(BlowEffect, transform.position, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
			Vector3 position = tmpBlowEffect.transform.position;
			position.y = 0.05f;
			tmpBlowEffect.transform.position = position;
			Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "floor")
		{
			StartCoroutine(activeMine());
		}
	}

	public virtual void Main()
	{
	}
}
