/*
 * Bobs its own transform around its starting height. On request, it moves one item from
 * array_items to a given point and activates it, choosing among more items the higher the saved
 * RangoNinja rank.
 */
using UnityEngine;

[System.Serializable]
		public class ItemsManager : MonoBehaviour
{
	public float velocidad;
	public float rango;
	
	private Vector3 posicion_inicial = Vector3.zero;
	
	private float tiempo_activar_item;
	private float retardo_activar_item = 20f;
	
	public GameObject[] array_items;
	private int indice_item;
	
	private int rango_ninja;
	
	
	// Use this for initialization
	public virtual void  Start (){ 

		rango_ninja = PlayerPrefs.GetInt("RangoNinja", 1);
		posicion_inicial = transform.position;
	}
	
	// Update is called once per frame
	public virtual void  Update (){ 
		
		// The sine keeps y between start minus rango and start plus rango; velocidad sets how fast
		// it cycles.
		float newY = Mathf.Sin( Time.time * velocidad ) * rango + posicion_inicial.y;
		transform.position = new Vector3(transform.position.x, newY, transform.position.z);
		
	}
	
	public virtual void  ActivarItem ( Vector3 punto  ){ 
		
		// Rank 1 picks index 0 or 1, and each higher rank adds one more, up to index 4 at ranks 4
		// and 5. Any other rank reuses the previous index, which starts at 0.
		if(rango_ninja == 1)
			indice_item = Random.Range(0, 2);
		else if (rango_ninja == 2)
			indice_item = Random.Range(0, 3);
		else if (rango_ninja == 3)
			indice_item = Random.Range(0, 4);
		else if (rango_ninja == 4)
			indice_item = Random.Range(0, 5);
		else if (rango_ninja == 5)
			indice_item = Random.Range(0, 5);
		
		array_items[indice_item].transform.position = punto;
		array_items[indice_item].SetActive(true);
	}
	public virtual void Main (){}
}
