/*
 * Builds a vertical stack of floor objects when it wakes, 3.6 units apart, and stores the playable
 * ones in level order for GetArrayEntreplantas. A counter cycling 0 to 3 sets each floor's role.
 * Counts 0 and 2 sit at x 0 and get consecutive levels from 1. Count 1 goes to x −70 and count 3
 * to x 70, both with level −1.
 */
using System;
using UnityEngine;

[Serializable]
public class CreadorEntreplantas : MonoBehaviour
{
	public GameObject prefab_entreplanta;

	public GameObject padre_entreplantas;

	private int cont;

	private int nivel;

	private GameObject[] array_entreplantas_validas_ordenado;

	public CreadorEntreplantas()
	{
		nivel = 1;
	}

	public virtual GameObject[] GetArrayEntreplantas()
	{
		return array_entreplantas_validas_ordenado;
	}

	public virtual void Awake()
	{
		array_entreplantas_validas_ordenado = new GameObject[100];
		// Indices 0 to 198 give 100 even values, which are the centred floors, so levels 1 to 100
		// exactly fill the 100-slot array. More iterations would index past it.
		for (int cnt = 0; cnt < 199; cnt++)
		{
			// For example, cnt 10 gives y 36. Level n is at cnt 2(n−1), so it sits at y 7.2(n−1).
			float posicion = cnt * 3.6f;
			GameObject entreplanta = (GameObject)UnityEngine.Object.Instantiate(prefab_entreplanta, new Vector3(0f, posicion, 0f), Quaternion.identity);
			EntreplantaManager entreplanta_manager = (EntreplantaManager)entreplanta.GetComponent(typeof(EntreplantaManager));
			if (cont == 0 || cont == 2)
			{
				Vector3 position = entreplanta.transform.position;
				position.x = 0;
				entreplanta.transform.position = position;
				entreplanta_manager.SetNivel(nivel);
				array_entreplantas_validas_ordenado[nivel - 1] = entreplanta;
				nivel++;
			}
			else if (cont == 1)
			{
				Vector3 position = entreplanta.transform.position;
				position.x = -70;
				entreplanta.transform.position = position;
				entreplanta_manager.SetNivel(-1);
			}
			else if (cont == 3)
			{
				Vector3 position = entreplanta.transform.position;
				position.x = 70;
				entreplanta.transform.position = position;
				entreplanta_manager.SetNivel(-1);
			}
			cont++;
			if (cont > 3)
			{
				cont = 0;
			}
			Vector3 position_z = entreplanta.transform.position;
			position_z.z = 6;
			entreplanta.transform.position = position_z;
			entreplanta.name = "EntreplantaPlayer_" + cnt;
			entreplanta.transform.parent = padre_entreplantas.transform;
			// 0.2 above the floor's y, for example 36.2 for cnt 10.
			entreplanta_manager.altura = posicion + 0.2f;
		}
	}

	public virtual void Main()
	{
	}
}
