/*
 * Watches the player's height against altura for one mezzanine. The first time the player rises
 * above it, the collider turns on, and for a positive nivel the floor's enemies are spawned once
 * through DojoManager. A nivel of -1 marks an intermediate floor: its elements are destroyed at
 * Start, and its collider turns off again whenever the player drops below altura, so it can be
 * crossed repeatedly. For other levels the collider stays on once it has been enabled.
 */
using UnityEngine;

[System.Serializable]
		public class EntreplantaManager : MonoBehaviour
{
	private GameObject player;
	private ControlNinja script_control_ninja;
	public Collider mi_colider;
	private bool enemigos_entreplanta_activados;
	private DojoManager script_dojo_manager;
	private bool traspasar_entreplanta_intermedia_permitido;
	public int nivel;
	public float altura;
	public GameObject[] array_puntos_activacion;
	public GameObject elementos_entreplanta;
	public GameObject[] array_sierras;
	public GameObject[] array_sierras_pendulo;
	public GameObject[] array_pinchos;
	public GameObject[] array_bombas;
	
	public virtual void  SetNivel ( int n  ){ 
		nivel = n;
	}

	public virtual GameObject  GetElementosEntreplanta (){ 
		return elementos_entreplanta;
	}

	public virtual GameObject[]  GetArraySierrasEntreplanta (){ 
		return array_sierras;
	}

	public virtual GameObject[]  GetArraySierrasPenduloEntreplanta (){ 
		return array_sierras_pendulo;
	}

	public virtual GameObject[]  GetArrayPinchosEntreplanta (){ 
		return array_pinchos;
	}

	public virtual GameObject[]  GetArrayBombasEntreplanta (){ 
		return array_bombas;
	}

	public virtual void  SetTraspasarPermitido ( bool  b  ){ 
		traspasar_entreplanta_intermedia_permitido = b;
	}
	
	// Use this for initialization
	public virtual void  Start (){ 
		player = GameObject.FindGameObjectWithTag("Player");
		script_control_ninja = (ControlNinja)player.GetComponent(typeof(ControlNinja));
		script_dojo_manager = (DojoManager)GameObject.Find("GameLogic").GetComponent(typeof(DojoManager));
		
		if(nivel == -1)
			DestruirElementosPlantasIntermedias();
		
		// Starts disabled so the player can pass up through it; Update enables it once the player
		// is above altura.
		mi_colider.enabled = false;
	
	}
	public virtual void  Update (){ 
		if((player.transform.position.y > altura) && mi_colider.enabled == false)
		{
			mi_colider.enabled = true;
			if ((enemigos_entreplanta_activados == false) && (nivel > 0) )
			{
				// Set before the coroutine starts so that later frames above altura never spawn
				// this floor's enemies again.
				enemigos_entreplanta_activados = true;
				VariablesGlobales.nivel = nivel;
				StartCoroutine(script_dojo_manager.ActivarEnemigos(nivel, array_puntos_activacion));
				script_dojo_manager.EstablecerEntreplantas();
			}
			
		}
		
		if((player.transform.position.y < altura) && nivel == -1)
		{
			mi_colider.enabled = false;
			
		}
		
	}

	public virtual void  DestruirElementosPlantasIntermedias (){ 
		Destroy(elementos_entreplanta);
	}
	public virtual void Main (){}
}
