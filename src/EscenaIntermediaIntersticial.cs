/*
 * Restores normal time and full volume, shows an AdMob interstitial, and loads the main scene two
 * seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EscenaIntermediaIntersticial : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Publicidad.MostrarIntersticialAdmob();
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("Escena_Principal");
	}

	public virtual void Main()
	{
	}
}
