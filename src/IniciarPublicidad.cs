using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class IniciarPublicidad : MonoBehaviour
{
	/// <summary>
	/// Prepares the interstitial ad ahead of MostrarIntersticialAdmob in the between-round scene.
	/// </summary>
	public virtual void Start()
	{
		Publicidad.IniciarIntersticialAdmob();
	}

	public virtual void Main()
	{
	}
}
