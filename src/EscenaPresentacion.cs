/*
 * Holds the presentation scene for three seconds through a coroutine, then loads the main scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EscenaPresentacion : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(CargarEscena());
	}

	public virtual IEnumerator CargarEscena()
	{
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("Escena_Principal");
	}

	public virtual void Main()
	{
	}
}
