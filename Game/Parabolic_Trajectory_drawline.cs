/*
 * Each frame turns launch speed v and angle theta into a projectile arc and draws it through the
 * Bezier component on the same object, from the launcher through a raised apex control point to
 * the landing point. firemine spawns a mine and a marker object at the launcher, groups both under
 * a MinesBox container, and sends the mine the current speed and the marker, so the mine flies the
 * same arc that is drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class Parabolic_Trajectory_drawline : MonoBehaviour
{
	private Bezier bezier;

	public float pi = 3.1415927f;

	/// <summary>
	/// Gravity's y is negative by default, which keeps apexTime, flightTime and range positive.
	/// </summary>
	public float g = UnityEngine.Physics.gravity.y;

	public float v = 10f;

	public float theta = 45f;

	private float starttime;

	public GameObject mine;

	private GameObject mineTmp;

	public GameObject empty;

	private GameObject emptyTmp;

	private Quaternion rotation;

	private GameObject Mines;

	public virtual void setV(float tmpV)
	{
		v = tmpV;
	}

	public virtual void firemine(GameObject firepos)
	{
		if (!Mines)
		{
			Mines = new GameObject("MinesBox");
		}
		mineTmp = (UnityEngine.GameObject)Instantiate(mine, transform.position, rotation);
		mineTmp.transform.parent = Mines.transform;
		emptyTmp = (UnityEngine.GameObject)Instantiate(empty, transform.position, transform.rotation);
		emptyTmp.transform.parent = Mines.transform;
		mineTmp.SendMessage("setV", v);
		mineTmp.SendMessage("setPos", emptyTmp);
	}

	public virtual void Start()
	{
		rotation = Quaternion.identity;
		rotation.eulerAngles = new Vector3(-90f, 0f, 0f);
		bezier = (Bezier)GetComponent(typeof(Bezier));
		if (!Mines)
		{
			Mines = new GameObject("MinesBox");
		}
	}

	public virtual void Update()
	{
		// With v = 10, theta = 45 and g = -9.81: vy = vz ≈ 7.07, apexTime ≈ 0.72, flightTime ≈
		// 1.44, apexHeight ≈ 2.55 and range ≈ 10.19.
		float vy = v * Mathf.Sin(theta / 180f * pi);
		float vz = v * Mathf.Cos(theta / 180f * pi);
		float apexTime = (0f - vy) / g;
		float flightTime = apexTime * 2f;
		float apexHeight = vy * apexTime + 0.5f * g * Mathf.Pow(apexTime, 2f);
		float range = vz * flightTime;
		Vector3 apexOffset = new Vector3(0f, apexHeight, range / 2f);
		Vector3 target = transform.position + transform.TransformDirection(apexOffset);
		Vector3 landingOffset = new Vector3(0f, 0f, Mathf.Abs(range));
		Vector3 landingPoint = transform.position + transform.TransformDirection(landingOffset);
		// A quadratic Bezier peaks at half its control point's rise, so the rise above the
		// launcher is doubled to make the curve reach the true apex.
		bezier.Plot(transform.position, new Vector3(target.x, target.y * 2f - transform.position.y, target.z), landingPoint);
	}

	public virtual void Main()
	{
	}
}
