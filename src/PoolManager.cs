/*
 * Builds fixed-size pools of enemies, bosses, blood effects, thrown weapons, explosions and
 * respawn smoke once in Awake, then hands out copies on request so nothing is instantiated during
 * play. Each pool is an array filled by one Instanciar...Pool method: each copy is parented under
 * its instantiation point, given that same point through
 * DesactivarAutomatico.EstablecerPuntoRespawn, and deactivated. Each Activar... method scans its
 * array for the first inactive copy, resets it, detaches it from its holder, moves it to the
 * caller's point and activates it. activeSelf is the only free/used marker, so any copy that gets
 * deactivated can be handed out again. When every copy in a pool is active, the request is
 * silently dropped.
 */
using UnityEngine;

[System.Serializable]
public class PoolManager : MonoBehaviour
{
	/// <summary>
	/// Prefabs cloned to fill the pools; each one must carry a DesactivarAutomatico component,
	/// because both pool creation and activation fetch it and call it without a null check. The
	/// five enemy and boss prefabs also need DamageManagerEnemy for the health reset.
	/// </summary>
	public GameObject prefab_enemy_0;
	public GameObject prefab_enemy_1;
	public GameObject prefab_enemy_2;
	public GameObject prefab_enemy_boss_0;
	public GameObject prefab_enemy_boss_1;
	public GameObject prefab_efecto_sangre_0;
	public GameObject prefab_efecto_sangre_1;
	public GameObject prefab_efecto_sangre_2;
	public GameObject prefab_shuriken;
	public GameObject prefab_kunai;
	public GameObject prefab_explosion;
	public GameObject prefab_humo_respawn;
	public GameObject prefab_arma_enemy_explosion;
	/// <summary>
	/// Holders that pooled copies are created at and parented under while idle. The same holder is
	/// passed to EstablecerPuntoRespawn for every copy of its pool.
	/// </summary>
	public GameObject punto_instanciacion_enemys_0;
	public GameObject punto_instanciacion_enemys_1;
	public GameObject punto_instanciacion_enemys_2;
	public GameObject punto_instanciacion_enemys_boss_0;
	public GameObject punto_instanciacion_enemys_boss_1;
	public GameObject punto_instanciacion_efecto_sangre;
	public GameObject punto_instanciacion_efecto_sangre_0;
	public GameObject punto_instanciacion_efecto_sangre_1;
	public GameObject punto_instanciacion_efecto_sangre_2;
	public GameObject punto_instanciacion_shurikens;
	public GameObject punto_instanciacion_kunais;
	public GameObject punto_instanciacion_explosiones;
	public GameObject punto_instanciacion_efecto_humo_respawn;
	public GameObject punto_instanciacion_armas_enemys_explosiones;
	/// <summary>
	/// One array per pool, created in Awake; each Activar method indexes its array directly, so
	/// calling one before Awake has run would fail on a null array.
	/// </summary>
	private GameObject[] array_enemys_0;
	private GameObject[] array_enemys_1;
	private GameObject[] array_enemys_2;
	private GameObject[] array_enemys_boss_0;
	private GameObject[] array_enemys_boss_1;
	private GameObject[] array_efecto_sangre_0;
	private GameObject[] array_efecto_sangre_1;
	private GameObject[] array_efecto_sangre_2;
	private GameObject[] array_shurikens;
	private GameObject[] array_kunais;
	private GameObject[] array_explosiones;
	private GameObject[] array_humos_respawn;
	private GameObject[] array_armas_enemys_explosiones;
	private float eje_z_enemy_0;
	private float eje_z_enemy_1;
	private float eje_z_enemy_2;
	/// <summary>
	/// Hold the AI script of the enemy most recently activated from each pool; every activation
	/// overwrites the field, so it only ever refers to the last copy handed out.
	/// </summary>
	private IAEnemy_0 script_IAEnemy_0;
	private IAEnemy_1 script_IAEnemy_1;
	private IAEnemy_2 script_IAEnemy_2;
	private IAEnemyBoss_0 script_IAEnemyBoss_0;
	private IAEnemyBoss_1 script_IAEnemyBoss_1;
	
	/// <summary>
	/// Builds every pool in Awake, which Unity runs before any Start method in the scene, so the
	/// arrays already exist when other scripts start asking for objects.
	/// </summary>
	public void Awake()
	{
		//POOLIN DE ENEMIGOS
		InstanciarEnemys_0_Pool();
		InstanciarEnemys_1_Pool();
		InstanciarEnemys_2_Pool();
		InstanciarEnemysBoss_0_Pool();
		InstanciarEnemysBoss_1_Pool();
		//POOLIN DE EFECTOS
		InstanciarEfectoSangre_0_Pool();
		InstanciarEfectoSangre_1_Pool();
		InstanciarEfectoSangre_2_Pool();
		//POOLIN DE ARMAS
		InstanciarShurikensPool();
		InstanciarKunaisPool();
		InstanciarExplosionesPool();
		//POOLIN DE HUMOS DE RESPAWN Y EXPLOSIONES DE ARMAS ENEMIGAS
		InstanciarHumosRespawnPool();
		InstanciarArmasEnemyExplosionesPool();
	}
	
	public void ActivarEnemy_0( GameObject punto, int sentido  )
	{
		// First-fit linear scan. The copy with the lowest index that is inactive is reused, and
		// the loop stops at the first match. If all 20 are active, the method returns without
		// spawning anything.
		for ( int i = 0; i < array_enemys_0.Length; i++ )
		{
			if ( !array_enemys_0[i].activeSelf )
			{
				// Timer and health are reset before SetActive, so the copy already holds fresh
				// values at the moment it becomes active.
				array_enemys_0[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				// Detaches the copy from its holder, so moving or disabling the holder no longer
				// carries the live enemy with it.
				array_enemys_0[i].transform.parent = null;
				// Only x and y come from the spawn point; z stays at the per-copy value set at
				// pool creation. For example, the copy at index 2 keeps z = 0.002 whatever the
				// spawn point's z is.
				array_enemys_0[i].transform.position = new Vector3( punto.transform.position.x, punto.transform.position.y, array_enemys_0[i].transform.position.z );
				array_enemys_0[i].transform.rotation = punto.transform.rotation;
				array_enemys_0[i].GetComponent<DamageManagerEnemy>().RestaurarSalud();
				array_enemys_0[i].SetActive ( true );
				// Looks the AI component up by type name and casts the result. If the prefab lacks
				// an IAEnemy_0 component, the next line fails.
				script_IAEnemy_0 = (IAEnemy_0) array_enemys_0[i].GetComponent( "IAEnemy_0" );
				// The direction value is passed through unchanged; this pool does not reset the AI
				// state here, because that happens only once at creation.
				script_IAEnemy_0.SetSentido( sentido );
				break;
			}
		}
	}
	public void ActivarEnemy_1( GameObject punto, int sentido  )
	{
		for ( int i = 0; i < array_enemys_1.Length; i++ )
		{
			if ( !array_enemys_1[i].activeSelf )
			{
				array_enemys_1[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_enemys_1[i].transform.parent = null;
				array_enemys_1[i].transform.position = new Vector3( punto.transform.position.x, punto.transform.position.y, array_enemys_1[i].transform.position.z );
				array_enemys_1[i].transform.rotation = punto.transform.rotation;
				array_enemys_1[i].GetComponent<DamageManagerEnemy>().RestaurarSalud();
				array_enemys_1[i].SetActive ( true );
				script_IAEnemy_1 = (IAEnemy_1) array_enemys_1[i].GetComponent( "IAEnemy_1" );
				script_IAEnemy_1.SetSentido( sentido );
				// Unlike Enemy_0, Enemy_1 is put back into the Corriendo state on every
				// activation, after SetActive, so its state is set on an active object.
				script_IAEnemy_1.CambiarEstado( "Corriendo" );
				break;
			}
		}
	}
	public void ActivarEnemy_2( GameObject punto, int sentido  )
	{
		for ( int i = 0; i < array_enemys_2.Length; i++ )
		{
			if ( !array_enemys_2[i].activeSelf )
			{
				array_enemys_2[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_enemys_2[i].transform.parent = null;
				array_enemys_2[i].transform.position = new Vector3( punto.transform.position.x, punto.transform.position.y, array_enemys_2[i].transform.position.z );
				array_enemys_2[i].transform.rotation = punto.transform.rotation;
				array_enemys_2[i].GetComponent<DamageManagerEnemy>().RestaurarSalud();
				array_enemys_2[i].SetActive ( true );
				// Enemy_2 gets a direction but no state change, either here or at pool creation.
				script_IAEnemy_2 = (IAEnemy_2) array_enemys_2[i].GetComponent( "IAEnemy_2" );
				script_IAEnemy_2.SetSentido( sentido );
				break;
			}
		}
	}
	/// <summary>
	/// Bosses take no direction and no AI script is touched. Only the timer, health, position and
	/// rotation are reset.
	/// </summary>
	public void ActivarEnemyBoss_0( GameObject punto  )
	{
		for ( int i = 0; i < array_enemys_boss_0.Length; i++ )
		{
			if ( !array_enemys_boss_0[i].activeSelf )
			{
				array_enemys_boss_0[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_enemys_boss_0[i].transform.parent = null;
				// Same x/y-only placement as regular enemies, so each boss copy keeps its own
				// depth from creation.
				array_enemys_boss_0[i].transform.position = new Vector3( punto.transform.position.x, punto.transform.position.y, array_enemys_boss_0[i].transform.position.z );
				array_enemys_boss_0[i].transform.rotation = punto.transform.rotation;
				array_enemys_boss_0[i].GetComponent<DamageManagerEnemy>().RestaurarSalud();
				array_enemys_boss_0[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarEnemyBoss_1( GameObject punto  )
	{
		for ( int i = 0; i < array_enemys_boss_1.Length; i++ )
		{
			if ( !array_enemys_boss_1[i].activeSelf )
			{
				array_enemys_boss_1[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_enemys_boss_1[i].transform.parent = null;
				array_enemys_boss_1[i].transform.position = new Vector3( punto.transform.position.x, punto.transform.position.y, array_enemys_boss_1[i].transform.position.z );
				array_enemys_boss_1[i].transform.rotation = punto.transform.rotation;
				array_enemys_boss_1[i].GetComponent<DamageManagerEnemy>().RestaurarSalud();
				array_enemys_boss_1[i].SetActive ( true );
				break;
			}
		}
	}
	/// <summary>
	/// Effects, weapons and explosions have no DamageManagerEnemy step; only the timer is reset
	/// before placement.
	/// </summary>
	public void ActivarEfectoSangre_0( GameObject punto  )
	{
		for( int i = 0; i < array_efecto_sangre_0.Length; i++ )
		{
			if ( !array_efecto_sangre_0[i].activeSelf )
			{
				array_efecto_sangre_0[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_efecto_sangre_0[i].transform.parent = null;
				// Blood effects copy the full spawn position, z included, and the spawn point's
				// rotation.
				array_efecto_sangre_0[i].transform.position = punto.transform.position;
				array_efecto_sangre_0[i].transform.rotation = punto.transform.rotation;
				array_efecto_sangre_0[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarEfectoSangre_1( GameObject punto  )
	{
		for( int i = 0; i < array_efecto_sangre_1.Length; i++ )
		{
			if ( !array_efecto_sangre_1[i].activeSelf )
			{
				array_efecto_sangre_1[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_efecto_sangre_1[i].transform.parent = null;
				array_efecto_sangre_1[i].transform.position = punto.transform.position;
				array_efecto_sangre_1[i].transform.rotation = punto.transform.rotation;
				array_efecto_sangre_1[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarEfectoSangre_2( GameObject punto  )
	{
		for( int i = 0; i < array_efecto_sangre_2.Length; i++ )
		{
			if ( !array_efecto_sangre_2[i].activeSelf )
			{
				array_efecto_sangre_2[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_efecto_sangre_2[i].transform.parent = null;
				array_efecto_sangre_2[i].transform.position = punto.transform.position;
				array_efecto_sangre_2[i].transform.rotation = punto.transform.rotation;
				array_efecto_sangre_2[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarShuriken( GameObject punto  )
	{
		for( int i = 0; i < array_shurikens.Length; i++ )
		{
			if ( !array_shurikens[i].activeSelf )
			{
				array_shurikens[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_shurikens[i].transform.parent = null;
				array_shurikens[i].transform.position = punto.transform.position;
				// Raises the shuriken 0.7 units above the point after copying its position. For
				// example, a point at y = 1.0 launches the shuriken at y = 1.7 with the same x and
				// z.
				array_shurikens[i].transform.position = new Vector3( array_shurikens[i].transform.position.x, array_shurikens[i].transform.position.y + 0.7f, array_shurikens[i].transform.position.z );
				array_shurikens[i].transform.rotation = punto.transform.rotation;
				array_shurikens[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarKunai( GameObject punto  )
	{
		for( int i = 0; i < array_kunais.Length; i++ )
		{
			if ( !array_kunais[i].activeSelf )
			{
				array_kunais[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_kunais[i].transform.parent = null;
				array_kunais[i].transform.position = punto.transform.position;
				// Same 0.7 upward offset as shurikens.
				array_kunais[i].transform.position = new Vector3( array_kunais[i].transform.position.x, array_kunais[i].transform.position.y + 0.7f, array_kunais[i].transform.position.z );
				array_kunais[i].transform.rotation = punto.transform.rotation;
				array_kunais[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarExplosion( GameObject punto  )
	{
		for( int i = 0; i < array_explosiones.Length; i++ )
		{
			if ( !array_explosiones[i].activeSelf )
			{
				array_explosiones[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_explosiones[i].transform.parent = null;
				array_explosiones[i].transform.position = punto.transform.position;
				// Explosions ignore the point's rotation and always appear with identity rotation.
				array_explosiones[i].transform.rotation = Quaternion.identity;
				array_explosiones[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarHumoRespawn( GameObject punto  )
	{
		for( int i = 0; i < array_humos_respawn.Length; i++ )
		{
			if ( !array_humos_respawn[i].activeSelf )
			{
				array_humos_respawn[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_humos_respawn[i].transform.parent = null;
				array_humos_respawn[i].transform.position = punto.transform.position;
				// Respawn smoke is likewise always placed unrotated.
				array_humos_respawn[i].transform.rotation = Quaternion.identity;
				array_humos_respawn[i].SetActive ( true );
				break;
			}
		}
	}
	public void ActivarArmaEnemyExplosion( GameObject punto  )
	{
		for( int i = 0; i < array_armas_enemys_explosiones.Length; i++ )
		{
			if ( !array_armas_enemys_explosiones[i].activeSelf )
			{
				array_armas_enemys_explosiones[i].GetComponent<DesactivarAutomatico>().RestaurarTiempoDesactivar();
				array_armas_enemys_explosiones[i].transform.parent = null;
				array_armas_enemys_explosiones[i].transform.position = punto.transform.position;
				// Unlike the other explosion pool, enemy weapon explosions keep the point's
				// rotation.
				array_armas_enemys_explosiones[i].transform.rotation = punto.transform.rotation;
				array_armas_enemys_explosiones[i].SetActive ( true );
				break;
			}
		}
	}
	
	//####################################################################################################################
	//PARA ENEMIGOS GENERICOS
	//####################################################################################################################
	//INSTANCIA LOS ENEMIGOS ---TIPO DE ENEMYGO 0---
	public void InstanciarEnemys_0_Pool()
	{
		// Twenty copies; this size caps how many Enemy_0 can be active at once.
		array_enemys_0 = new GameObject[20];
		for ( int i=0; i<array_enemys_0.Length; i++ )
		{
			// Instantiate returns Object, so the result is cast to GameObject. The copy starts at
			// the holder's position and rotation.
			array_enemys_0[i] = (GameObject) Instantiate ( prefab_enemy_0, punto_instanciacion_enemys_0.transform.position, punto_instanciacion_enemys_0.transform.rotation );
			array_enemys_0[i].transform.parent = punto_instanciacion_enemys_0.transform;
			// Gives the component the holder this copy was created under.
			array_enemys_0[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_enemys_0 );
			( ( IAEnemy_0 ) array_enemys_0[i].GetComponent( "IAEnemy_0" ) ).CambiarEstado( "Corriendo" );
			array_enemys_0[i].SetActive( false );
			// Renaming replaces Unity's "(Clone)" suffix. All copies share the one name, so a
			// lookup by name cannot tell them apart.
			array_enemys_0[i].name = "Enemy_0";
			// Gives each copy its own z, in world space, since it is set through
			// transform.position after parenting. Index 0 gets z = 0, index 19 gets z = 0.019.
			// Activation never changes these values, so they last for the whole session.
			float eje_z = 0.001f * i;
			array_enemys_0[i].transform.position = new Vector3 ( array_enemys_0[i].transform.position.x, array_enemys_0[i].transform.position.y, eje_z );
		}
	}
	//INSTANCIA LOS ENEMIGOS ---TIPO DE ENEMYGO 1---
	public void InstanciarEnemys_1_Pool()
	{
		array_enemys_1 = new GameObject[20];
		for ( int i=0; i<array_enemys_0.Length; i++ )
		{
			array_enemys_1[i] = (GameObject) Instantiate ( prefab_enemy_1, punto_instanciacion_enemys_1.transform.position, punto_instanciacion_enemys_1.transform.rotation );
			array_enemys_1[i].transform.parent = punto_instanciacion_enemys_1.transform;
			array_enemys_1[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_enemys_1 );
			( ( IAEnemy_1 ) array_enemys_1[i].GetComponent( "IAEnemy_1" ) ).CambiarEstado( "Corriendo" );
			array_enemys_1[i].SetActive( false );
			array_enemys_1[i].name = "Enemy_1";
			// Enemy_1 z values start at 0.042 and step by 0.002: index 0 gets 0.042 and index 19
			// gets 0.080, above the Enemy_0 range.
			float eje_z = 0.042f + 0.002f * i;
			array_enemys_1[i].transform.position = new Vector3 ( array_enemys_1[i].transform.position.x, array_enemys_1[i].transform.position.y, eje_z );
		}
	}
	//INSTANCIA LOS ENEMIGOS ---TIPO DE ENEMYGO 2---
	public void InstanciarEnemys_2_Pool()
	{
		array_enemys_2 = new GameObject[20];
		for ( int i=0; i<array_enemys_0.Length; i++ )
		{
			array_enemys_2[i] = (GameObject) Instantiate ( prefab_enemy_2, punto_instanciacion_enemys_2.transform.position, punto_instanciacion_enemys_2.transform.rotation );
			array_enemys_2[i].transform.parent = punto_instanciacion_enemys_2.transform;
			array_enemys_2[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_enemys_2 );
			array_enemys_2[i].SetActive( false );
			array_enemys_2[i].name = "Enemy_2";
			// Enemy_2 z values run from 0.084 at index 0 to 0.122 at index 19, continuing past the
			// Enemy_1 range.
			float eje_z = 0.084f + 0.002f * i;
			array_enemys_2[i].transform.position = new Vector3 ( array_enemys_2[i].transform.position.x, array_enemys_2[i].transform.position.y, eje_z );
		}
	}
	//###################################################
	//PARA ENEMIGOS ESPECIFICOS ENEMIGOS BOSS
	//####################################################################################################################
	//INSTANCIA LOS ENEMIGOS BOSS ---TIPO DE ENEMYGO 0---
	public void InstanciarEnemysBoss_0_Pool()
	{
		// Only four boss copies, so at most four of this boss can be active at once.
		array_enemys_boss_0 = new GameObject[4];
		for ( int i=0; i<array_enemys_boss_0.Length; i++ )
		{
			array_enemys_boss_0[i] = (GameObject) Instantiate ( prefab_enemy_boss_0, punto_instanciacion_enemys_boss_0.transform.position, punto_instanciacion_enemys_boss_0.transform.rotation );
			array_enemys_boss_0[i].transform.parent = punto_instanciacion_enemys_boss_0.transform;
			array_enemys_boss_0[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_enemys_boss_0 );
			array_enemys_boss_0[i].SetActive( false );
			array_enemys_boss_0[i].name = "EnemyBoss_0";
			// Boss_0 z values are 0.126, 0.128, 0.130 and 0.132 for indices 0 to 3.
			float eje_z = 0.126f + 0.002f * i;
			array_enemys_boss_0[i].transform.position = new Vector3 ( array_enemys_boss_0[i].transform.position.x, array_enemys_boss_0[i].transform.position.y, eje_z );
		}
	}
	//INSTANCIA LOS ENEMIGOS BOSS ---TIPO DE ENEMYGO 1---
	public void InstanciarEnemysBoss_1_Pool()
	{
		array_enemys_boss_1 = new GameObject[4];
		for ( int i=0; i<array_enemys_boss_1.Length; i++ )
		{
			array_enemys_boss_1[i] = (GameObject) Instantiate ( prefab_enemy_boss_1, punto_instanciacion_enemys_boss_1.transform.position, punto_instanciacion_enemys_boss_1.transform.rotation );
			array_enemys_boss_1[i].transform.parent = punto_instanciacion_enemys_boss_1.transform;
			array_enemys_boss_1[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_enemys_boss_1 );
			array_enemys_boss_1[i].SetActive( false );
			array_enemys_boss_1[i].name = "EnemyBoss_1";
			// Boss_1 steps by 0.001 instead of 0.002: z is 0.140, 0.141, 0.142 and 0.143.
			float eje_z = 0.14f + 0.001f * i;
			array_enemys_boss_1[i].transform.position = new Vector3 ( array_enemys_boss_1[i].transform.position.x, array_enemys_boss_1[i].transform.position.y, eje_z );
		}
	}
	//####################################################################################################################
	//INSTANCIA LOS EFECTOS DE SANGRE ----TIPO DE POOLIN 0
	public void InstanciarEfectoSangre_0_Pool()
	{
		// Eight copies per blood pool. Effects get no rename and no per-copy z, because activation
		// overwrites their whole position anyway.
		array_efecto_sangre_0 = new GameObject[8];
		for ( int i=0; i<array_efecto_sangre_0.Length; i++ )
		{
			array_efecto_sangre_0[i] = (GameObject) Instantiate ( prefab_efecto_sangre_0, punto_instanciacion_efecto_sangre_0.transform.position, punto_instanciacion_efecto_sangre_0.transform.rotation );
			array_efecto_sangre_0[i].transform.parent =punto_instanciacion_efecto_sangre_0.transform;
			array_efecto_sangre_0[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_efecto_sangre_0 );
			array_efecto_sangre_0[i].SetActive( false );
		}
	}
	//INSTANCIA LOS EFECTOS DE SANGRE ----TIPO DE POOLIN 1
	public void InstanciarEfectoSangre_1_Pool()
	{
		array_efecto_sangre_1 = new GameObject[8];
		for ( int i=0; i<array_efecto_sangre_1.Length; i++ )
		{
			array_efecto_sangre_1[i] = (GameObject) Instantiate ( prefab_efecto_sangre_1, punto_instanciacion_efecto_sangre_1.transform.position, punto_instanciacion_efecto_sangre_1.transform.rotation );
			array_efecto_sangre_1[i].transform.parent =punto_instanciacion_efecto_sangre_1.transform;
			array_efecto_sangre_1[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_efecto_sangre_1 );
			array_efecto_sangre_1[i].SetActive( false );
		}
	}
	//INSTANCIA LOS EFECTOS DE SANGRE ----TIPO DE POOLIN 2
	public void InstanciarEfectoSangre_2_Pool()
	{
		array_efecto_sangre_2 = new GameObject[8];
		for ( int i=0; i<array_efecto_sangre_2.Length; i++ )
		{
			array_efecto_sangre_2[i] = (GameObject) Instantiate ( prefab_efecto_sangre_2, punto_instanciacion_efecto_sangre_2.transform.position, punto_instanciacion_efecto_sangre_2.transform.rotation );
			array_efecto_sangre_2[i].transform.parent =punto_instanciacion_efecto_sangre_2.transform;
			array_efecto_sangre_2[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_efecto_sangre_2 );
			array_efecto_sangre_2[i].SetActive( false );
		}
	}
	//####################################################################################################################
	//INSTANCIA LOS SHURIKENS
	public void InstanciarShurikensPool()
	{
		// Twenty shurikens; a twenty-first throw while all are in flight is dropped by
		// ActivarShuriken.
		array_shurikens = new GameObject[20];
		for ( int i=0; i<array_shurikens.Length; i++ )
		{
			array_shurikens[i] = (GameObject) Instantiate ( prefab_shuriken, punto_instanciacion_shurikens.transform.position, punto_instanciacion_shurikens.transform.rotation );
			array_shurikens[i].transform.parent = punto_instanciacion_shurikens.transform;
			array_shurikens[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_shurikens );
			array_shurikens[i].SetActive( false );
		}
	}
	//INSTANCIA LOS KUNAIS
	public void InstanciarKunaisPool()
	{
		// Twenty kunais, with the same limit as shurikens.
		array_kunais = new GameObject[20];
		for ( int i=0; i<array_kunais.Length; i++ )
		{
			array_kunais[i] = (GameObject) Instantiate ( prefab_kunai, punto_instanciacion_kunais.transform.position, punto_instanciacion_kunais.transform.rotation );
			array_kunais[i].transform.parent = punto_instanciacion_kunais.transform;
			array_kunais[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_kunais );
			array_kunais[i].SetActive( false );
		}
	}
	//####################################################################################################################
	//INSTANCIA LAS EXPLOSIONES
	public void InstanciarExplosionesPool()
	{
		// Eight explosions can play at once.
		array_explosiones = new GameObject[8];
		for ( int i=0; i<array_explosiones.Length; i++ )
		{
			array_explosiones[i] = (GameObject) Instantiate ( prefab_explosion, punto_instanciacion_explosiones.transform.position, punto_instanciacion_explosiones.transform.rotation );
			array_explosiones[i].transform.parent = punto_instanciacion_explosiones.transform;
			array_explosiones[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_explosiones );
			array_explosiones[i].SetActive( false );
		}
	}
	//####################################################################################################################
	//INSTANCIA LOS HUMOS DE RESPAWN
	public void InstanciarHumosRespawnPool()
	{
		// Twelve smoke copies, more than the explosion pools, so up to twelve respawn puffs can
		// overlap.
		array_humos_respawn = new GameObject[12];
		for ( int i=0; i<array_humos_respawn.Length; i++ )
		{
			array_humos_respawn[i] = (GameObject) Instantiate ( prefab_humo_respawn, punto_instanciacion_efecto_humo_respawn.transform.position, punto_instanciacion_efecto_humo_respawn.transform.rotation );
			array_humos_respawn[i].transform.parent = punto_instanciacion_efecto_humo_respawn.transform;
			array_humos_respawn[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_efecto_humo_respawn );
			array_humos_respawn[i].SetActive( false );
		}
	}
	//####################################################################################################################
	//INSTANCIA LAS EXPLOSIONES DE LAS ARMAS DE LOS ENEMIGOS
	public void InstanciarArmasEnemyExplosionesPool()
	{
		// Eight enemy weapon explosions. Each copy is parented to its holder and deactivated, the
		// same as every other pool.
		array_armas_enemys_explosiones = new GameObject[8];
		for ( int i=0; i<array_armas_enemys_explosiones.Length; i++ )
		{
			array_armas_enemys_explosiones[i] = (GameObject) Instantiate ( prefab_arma_enemy_explosion, punto_instanciacion_armas_enemys_explosiones.transform.position, punto_instanciacion_armas_enemys_explosiones.transform.rotation );
			array_armas_enemys_explosiones[i].transform.parent = punto_instanciacion_armas_enemys_explosiones.transform;
			array_armas_enemys_explosiones[i].GetComponent<DesactivarAutomatico>().EstablecerPuntoRespawn( punto_instanciacion_armas_enemys_explosiones );
			array_armas_enemys_explosiones[i].SetActive( false );
		}
	}
}
