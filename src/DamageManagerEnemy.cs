/*
 * Tracks an enemy's health and shows a random blood effect on each hit. When health reaches zero
 * it runs the death sequence: an explosion for Enemy_2, a score increment, a possible item drop, a
 * sound, and then a respawn through the sibling DesactivarAutomatico component. Start looks up
 * each collaborator by scene object name, so those objects must exist before any damage arrives.
 */
using UnityEngine;

	[System.Serializable]
		public class DamageManagerEnemy : MonoBehaviour
	{
		
		private PoolManager script_pool_manager;
		
		public int salud = 100;
		public int salud_original = 100;
		private AudioSource sonido_enemy;
		
		private GameLogic script_gamelogic;
		
		private DesactivarAutomatico script_respawn;
		private ItemsManager script_item_manager;
		
		private bool muriendo = false;
		/// <summary>
		/// Muerte does not reset health, so a respawned enemy keeps its zero or negative health
		/// until this is called.
		/// </summary>
		public virtual void RestaurarSalud(){
			salud = salud_original;
		}
		
		// Use this for initialization
		public virtual void  Start (){
			sonido_enemy = (AudioSource)GameObject.Find("SonidoEnemy").GetComponent(typeof(AudioSource));
			script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
			script_gamelogic = (GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic));
			script_respawn = (DesactivarAutomatico)GetComponent(typeof(DesactivarAutomatico));
			script_item_manager = (ItemsManager)GameObject.Find("Items").GetComponent(typeof(ItemsManager));
		}
		public virtual void AplicarDamage ( int damage  ){
			salud -= damage;
			
			EfectoSangre(this.gameObject);
			
			if(salud <= 0 && !muriendo)
			{
				muriendo = true;
				Muerte();
			}
		}
		public virtual void  Muerte (){
			if(this.gameObject.name == "Enemy_2")
			{
				script_pool_manager.ActivarExplosion(this.gameObject);
				script_pool_manager.ActivarArmaEnemyExplosion(this.gameObject);
			}
			
			VariablesGlobales.puntuacion++;
			
			ComprobarPuntuacionParaActivacionItems();
			
			sonido_enemy.PlayOneShot(sonido_enemy.clip, 1.0f);
			
			muriendo = false;
			
			script_respawn.Respawn();
		}
		
		public virtual void  EfectoSangre ( GameObject punto  ){
			// Integer Random.Range excludes the upper bound, so aux_efecto is 0, 1 or 2 with equal
			// chance.
			int aux_efecto = Random.Range(0,3);
			if(aux_efecto == 0)
				script_pool_manager.ActivarEfectoSangre_0(punto);
			else if(aux_efecto == 1)
				script_pool_manager.ActivarEfectoSangre_1(punto);
			else if(aux_efecto == 2)
				script_pool_manager.ActivarEfectoSangre_2(punto);
		}
		
		public virtual void  ComprobarPuntuacionParaActivacionItems (){
			// Items drop on every fifth point of the global score, not on every fifth kill of this
			// enemy; for example, the kill that raises the score to 10 drops one.
			if(VariablesGlobales.puntuacion % 5 == 0)
				script_item_manager.ActivarItem(this.transform.position);
		}
		public virtual void Main (){}
	}
