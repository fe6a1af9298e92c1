/*
 * Starts AdMob interstitial setup through Publicidad when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class IniciarPublicidad : MonoBehaviour
{
	public virtual void Start()
	{
		Publicidad.IniciarIntersticialAdmob();
	}

	public virtual void Main()
	{
	}
}
