/*
 * While the player is inside this trigger, the weapon in numero_arma_item is offered. Entering
 * passes it to ControlNinja and shows objeto_recoger_arma; leaving resets the active item to -1
 * and hides that object.
 */
using UnityEngine;

[System.Serializable]
		public class Items : MonoBehaviour
{

	private ControlNinja script_control_ninja;
	public int numero_arma_item;
	public GameObject objeto_recoger_arma;
	
	// Use this for initialization
	public virtual void  Awake (){ 
		script_control_ninja = (ControlNinja)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ControlNinja));
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){ 
		if(other.collider.gameObject.tag == "Player")
		{
			script_control_ninja.SetItemActivo(numero_arma_item);
			objeto_recoger_arma.SetActive(true);
			
		}
	}

	public virtual void  OnTriggerExit ( Collider other  ){ 
		if(other.collider.gameObject.tag == "Player")
		{
			script_control_ninja.SetItemActivo(-1);
			objeto_recoger_arma.SetActive(false);
			
		}
	}
	public virtual void Main (){}
}
