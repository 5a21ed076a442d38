/*
 * Draws the same arc preview as the mine launcher each frame through Bezier, but fires rocks. Each
 * fire method spawns a prefab from rocks and attaches Parabolic_Trajectory_rock by name. It then
 * sends the rock a type, a damage pair, the speed, and a marker object spawned with the launcher's
 * rotation. setRock stores the damage and speed that big rocks use.
 */
using System;
using UnityEngine;

[Serializable]
public class Parabolic_Trajectory_drawline_rock : MonoBehaviour
{
	private Bezier bezier;

	public float pi = 3.1415927f;

	public float g = UnityEngine.Physics.gravity.y;

	public float v = 10f;

	public float Damage;

	public float Speed;

	public float theta = 65f;

	private float starttime;

	public GameObject[] rocks;

	private GameObject rockTmp;

	public GameObject empty;

	private GameObject emptyTmp;

	private Quaternion rotation;

	public virtual void setV(float tmpV)
	{
		v = tmpV;
	}

	/// <summary>
	/// x is damage and y is speed; damage of 6 or more drops to 5, so 7 becomes 5 while 5.5 stays
	/// 5.5.
	/// </summary>
	public virtual void setRock(Vector2 tmpD)
	{
		Damage = tmpD.x;
		Speed = tmpD.y;
		if (Damage >= 6f)
		{
			Damage = 5f;
		}
	}

	/// <summary>
	/// Uses rocks[0] with a fixed damage of 20, while fireRock_big uses rocks[1] and the clamped
	/// Damage, so rocks needs at least two entries.
	/// </summary>
	public virtual void fireRock_small(GameObject firepos)
	{
		rockTmp = (UnityEngine.GameObject)Instantiate(rocks[0], transform.position, rotation);
		rockTmp.AddComponent("Parabolic_Trajectory_rock");
		rockTmp.SendMessage("setRockType", "RockThrow");
		rockTmp.SendMessage("setDamgeAndSpeed", new Vector2(20f, 0f));
		emptyTmp = (UnityEngine.GameObject)Instantiate(empty, transform.position, transform.rotation);
		rockTmp.SendMessage("setV", v);
		// The rock copies the marker's rotation in setPos, which fixes the heading its arc and
		// later forces follow.
		rockTmp.SendMessage("setPos", emptyTmp);
	}

	public virtual void fireRock_big(GameObject firepos)
	{
		rockTmp = (UnityEngine.GameObject)Instantiate(rocks[1], transform.position, rotation);
		rockTmp.AddComponent("Parabolic_Trajectory_rock");
		rockTmp.SendMessage("setRockType", "RockThrow");
		rockTmp.SendMessage("setDamgeAndSpeed", new Vector2(Damage, 0f));
		emptyTmp = (UnityEngine.GameObject)Instantiate(empty, transform.position, transform.rotation);
		rockTmp.SendMessage("setV", v);
		rockTmp.SendMessage("setPos", emptyTmp);
	}

	public virtual void Start()
	{
		rotation = Quaternion.identity;
		// Tips the spawned rock -90 degrees about X; the marker instead takes the launcher's
		// rotation.
		rotation.eulerAngles = new Vector3(-90f, 0f, 0f);
		bezier = (Bezier)GetComponent(typeof(Bezier));
	}

	public virtual void Update()
	{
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
		// Doubling the apex rise above the launcher compensates for a quadratic Bezier reaching
		// only half its control point's rise.
		bezier.Plot(transform.position, new Vector3(target.x, target.y * 2f - transform.position.y, target.z), landingPoint);
	}

	public virtual void Main()
	{
	}
}
