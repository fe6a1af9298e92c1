/*
 * Times an object out after Lifetime seconds, then hides it at its respawn point, or destroys it
 * if none was set. Start and RestaurarTiempoDesactivar set the deadline, and infinito turns the
 * timeout off. Objects tagged Enemy first ask PoolManager for respawn smoke.
 */
using System;
using UnityEngine;

[Serializable]
public class DesactivarAutomatico : MonoBehaviour
{
	private Transform PuntoRespawn;

	public float Lifetime;

	public bool infinito;

	private float TiempoDesactivar;

	private PoolManager script_pool_manager;

	private GameLogic script_gamelogic;

	public virtual void Start()
	{
		script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
		script_gamelogic = (GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic));
		// With Lifetime 5 and a start at 12 s, the deadline is 17 s.
		TiempoDesactivar = Lifetime + Time.time;
	}

	public virtual void Update()
	{
		if (Time.time <= TiempoDesactivar || infinito)
		{
			return;
		}
		if (gameObject.tag == "Enemy")
		{
			script_pool_manager.ActivarHumoRespawn(gameObject);
		}
		Respawn();
	}

	public virtual void Respawn()
	{
		// Destroy is deferred to the end of the frame, so the reset below still runs on a
		// destroyed object.
		if (PuntoRespawn)
		{
			transform.position = PuntoRespawn.position;
			transform.parent = PuntoRespawn.transform;
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		Vector3 angulos = transform.localEulerAngles;
		angulos.x = 0f;
		transform.localEulerAngles = angulos;
		angulos = transform.localEulerAngles;
		angulos.y = 0f;
		transform.localEulerAngles = angulos;
		angulos = transform.localEulerAngles;
		angulos.z = 0f;
		transform.localEulerAngles = angulos;
		// Start does not run again on reactivation, so the old deadline is kept. Without
		// RestaurarTiempoDesactivar, the object times out on its first Update after being
		// reactivated.
		gameObject.SetActive(false);
	}

	public virtual void EstablecerPuntoRespawn(GameObject p)
	{
		PuntoRespawn = p.transform;
	}

	public virtual void RestaurarTiempoDesactivar()
	{
		TiempoDesactivar = Lifetime + Time.time;
	}

	public virtual void Main()
	{
	}
}
