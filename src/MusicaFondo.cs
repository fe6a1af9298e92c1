/*
 * Keeps one background music object alive across scene loads and mutes or unmutes it every frame
 * from VariablesGlobales.reproducir_musica_menus.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicaFondo : MonoBehaviour
{
	private AudioSource sound_source;

	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
		GameObject[] objetos_musica = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");
		// The count includes this object, so a copy that arrives with a later scene destroys
		// itself.
		if (objetos_musica.Length > 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		sound_source = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
	}

	public virtual void Update()
	{
		if (VariablesGlobales.reproducir_musica_menus)
		{
			// The source is re-enabled because GameLogic disables it during play.
			if (!sound_source.enabled)
			{
				sound_source.enabled = true;
			}
			sound_source.mute = false;
		}
		else
		{
			sound_source.mute = true;
		}
	}

	public virtual void Main()
	{
	}
}
