// The game scene, Escena_Juego: the ninja, the dojo's 199 floors (built from a prefab by
// CreadorEntreplantas), the pools of enemies, effects and thrown weapons, the weapon items, the
// touch controls, the match GUI and the end screen.
using UnityEngine;

public static partial class Escenas
{
	/// <summary>
	/// Builds the game scene in dependency order: the ninja comes first because Items needs its
	/// ControlNinja, and the one weapon-pickup GUIText is handed both to every item and to the
	/// end-of-game script in Camara. Fields are set right after each AddComponent. While
	/// Engine.CargarEscena runs this builder, ComponenteAnadido holds Awake back, so these values
	/// are in place before any script wakes.
	/// </summary>
	static void Juego()
	{
		GameObject player = Ninja();
		GameObject controles = Controles();
		GUIText recoger = Letrero("GUIRecogerArma", 0f, 0f);
		recoger.gameObject.AddComponent<GUIRecogerArma>();
		Letrero("GUIInfo", 0f, 0f).gameObject.AddComponent<GUIInfo>();
		Sonido(Objeto("SonidoEspadazoPlayer"), 0.3f);
		Sonido(Objeto("SonidoSalto"), 0.3f);
		Sonido(Objeto("SonidoMuertePlayer"), 1f);
		Sonido(Objeto("SonidoEnemy"), 0.5f);

		GameObject logica = Objeto("GameLogic");
		GameLogic juego = logica.AddComponent<GameLogic>();
		// The music clip gets a length of 120 seconds. Sonido returns the AudioSource so it can be
		// stored on GameLogic.
		juego.musica_juego = Sonido(Objeto("MusicaJuego"), 120f);
		// DojoManager, CreadorEntreplantas and GUIPartida share the GameLogic object, and
		// DojoManager gets the same GameLogic instance.
		logica.AddComponent<DojoManager>().script_gamelogic = juego;
		CreadorEntreplantas creador = logica.AddComponent<CreadorEntreplantas>();
		creador.prefab_entreplanta = Entreplanta();
		creador.padre_entreplantas = Objeto("Entreplantas");
		GUIPartida gui = logica.AddComponent<GUIPartida>();
		gui.guitext_informacion = Letrero("GUITextInformacion", 0f, 0f);
		// The offset is computed once, from the screen size at build time: 30% of the width across
		// and 60% of the height up. On a 1280×720 screen that gives 384 and 432.
		gui.guitext_informacion.pixelOffset = new Vector2(Screen.width * 0.3f, Screen.height * 0.6f);
		gui.guitext_puntuacion = Letrero("GUITextPuntuacion", 0.8f, 0.95f);
		gui.guitext_nivel = Letrero("GUITextNivel", 0.8f, 0.9f);
		// A full-width band 120 pixels high, parented to the information text. Its positioning
		// script gets that same text as its centre.
		GUITexture fondo = Imagen("FondoInformacion", 0f, 0f, Screen.width, 120f);
		fondo.transform.parent = gui.guitext_informacion.transform;
		fondo.gameObject.AddComponent<PosicionadorFondoRelativoGUIText>().guitext_centro = gui.guitext_informacion;

		Pools();
		// Items and Camara both receive the same pickup label object built above.
		Items(player.GetComponent<ControlNinja>(), recoger.gameObject);
		Camara(controles, recoger.gameObject);
		Dojo();
		Objeto("IniciarPublicidad").AddComponent<IniciarPublicidad>();
	}

	/// <summary>
	/// Creates a child part at local (x, y, 0) with a Renderer. Passing activo as false leaves it
	/// built but hidden, as most pose and weapon parts below start.
	/// </summary>
	static GameObject Pieza(string nombre, GameObject padre, float x, float y, bool activo = true)
	{
		GameObject go = Objeto(nombre, padre);
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<Renderer>();
		go.SetActive(activo);
		return go;
	}

	/// <summary>
	/// Adds a BoxCollider of the given full size on the object. Passing trigger as true makes it a
	/// trigger volume instead of a solid.
	/// </summary>
	static BoxCollider Caja(GameObject go, float x, float y, float z, bool trigger = false)
	{
		BoxCollider caja = go.AddComponent<BoxCollider>();
		caja.size = new Vector3(x, y, z);
		caja.isTrigger = trigger;
		return caja;
	}

	/// <summary>
	/// Gives a part an Arma with the given ray length and a fixed damage of 100. Giro below does
	/// the same with ArmaContinua but lets the damage vary.
	/// </summary>
	static void Golpe(GameObject go, float distancia)
	{
		Arma arma = go.AddComponent<Arma>();
		arma.distancia_raycast = distancia;
		arma.damage = 100;
	}

	static void Giro(GameObject go, float distancia, int dano = 100)
	{
		ArmaContinua arma = go.AddComponent<ArmaContinua>();
		arma.distancia_raycast = distancia;
		arma.damage = dano;
	}

	/// <summary>
	/// ArmaEnemy keeps its default damage. It is returned so a caller can set more, as Pools does
	/// for the explosive enemy weapon.
	/// </summary>
	static ArmaEnemy Filo(GameObject go, float distancia)
	{
		ArmaEnemy arma = go.AddComponent<ArmaEnemy>();
		arma.distancia_raycast = distancia;
		return arma;
	}

	/// <summary>
	/// Builds three hidden attack frames for one weapon, stacked upward 0.2 apart at x 0.3: i = 0,
	/// 1 and 2 give y 0.1, 0.3 and 0.5. Each is named with its index appended and carries its own
	/// Arma with the given reach.
	/// </summary>
	static GameObject[] Tres(string nombre, GameObject padre, float distancia)
	{
		GameObject[] brazos = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			brazos[i] = Pieza(nombre + i, padre, 0.3f, 0.1f + 0.2f * i, false);
			Golpe(brazos[i], distancia);
		}
		return brazos;
	}

	static GameObject Ninja()
	{
		GameObject go = Objeto("Player");
		go.tag = "Player";
		go.transform.position = new Vector3(0f, 1.5f, 0f);
		go.AddComponent<CharacterController>();
		ControlNinja ninja = go.AddComponent<ControlNinja>();
		ninja.velocidad = 8f;
		ninja.velocidad_salto = 10f;
		// Of the pose and arm parts, only ninja_parado and brazos_espada_enfundada start active,
		// so the ninja first appears standing with a sheathed sword.
		ninja.ninja_saltando = Pieza("ninja_saltando", go, 0f, 0f, false);
		ninja.ninja_saltando.AddComponent<AnimacionSalto>().velocidad_rotacion = 720f;
		ninja.ninja_corriendo = Pieza("ninja_corriendo", go, 0f, 0f, false);
		ninja.ninja_parado = Pieza("ninja_parado", go, 0f, 0f);
		ninja.ninja_muerto = Pieza("ninja_muerto", go, 0f, -0.8f, false);
		ninja.brazos_espada_enfundada = Pieza("brazos_espada_enfundada", go, 0.2f, 0.3f);
		ninja.brazos_espada_sablazo = Pieza("brazos_espada_sablazo", go, 0.3f, 0.3f, false);
		// The sword strike reaches 3, the spear frames 4 and the staff frames 3.5.
		Golpe(ninja.brazos_espada_sablazo, 3f);
		ninja.sablazo = Pieza("sablazo", go, 1.2f, 0.3f, false);
		ninja.brazos_lanzar_shuriken = Pieza("brazos_lanzar_shuriken", go, 0.3f, 0.5f, false);
		ninja.brazos_lanza = Pieza("brazos_lanza", go, 0.2f, 0.3f, false);
		// The spear is left active but sits under the hidden brazos_lanza, so it shows only once
		// that parent is active. The staff below is built the same way.
		ninja.lanza = Pieza("lanza", ninja.brazos_lanza, 1f, 0f);
		ninja.array_brazos_lanza_ataque_0 = Tres("brazos_lanza_ataque_0_", go, 4f);
		ninja.brazos_lanza_ataque_1 = Pieza("brazos_lanza_ataque_1", go, 0.3f, 0.3f, false);
		Giro(ninja.brazos_lanza_ataque_1, 4f);
		ninja.brazos_baculo = Pieza("brazos_baculo", go, 0.2f, 0.3f, false);
		ninja.baculo = Pieza("baculo", ninja.brazos_baculo, 0.8f, 0f);
		ninja.array_brazos_baculo_ataque_0 = Tres("brazos_baculo_ataque_0_", go, 3.5f);
		ninja.brazos_baculo_ataque_1 = Pieza("brazos_baculo_ataque_1", go, 0.3f, 0.3f, false);
		Giro(ninja.brazos_baculo_ataque_1, 3.5f);
		return go;
	}

	static GameObject Controles()
	{
		GameObject go = Objeto("Controles");
		foreach (string boton in new[] { "ATAQUE_1", "ATAQUE_2", "IZQUIERDA", "DERECHA", "SALTO", "RECOGER" })
		{
			// Each button image starts with a zero-size rectangle and is parented under Controles.
			// The Controles component is added only after all six exist.
			Imagen("Control" + boton, 0f, 0f, 0f, 0f).transform.parent = go.transform;
		}
		go.AddComponent<Controles>();
		return go;
	}

	static GameObject Trampa(string nombre, GameObject padre, float x, float y, float lado, float alto, bool explosiva = false)
	{
		GameObject go = Pieza(nombre, padre, x, y, false);
		// Layer 2 is Unity's built-in Ignore Raycast layer. The trigger box is lado wide and deep
		// and alto high, and every trap starts hidden.
		go.layer = 2;
		Caja(go, lado, alto, lado, true);
		go.AddComponent<Trampa>().explosiva = explosiva;
		return go;
	}

	static GameObject Entreplanta()
	{
		GameObject go = Objeto("Entreplanta");
		go.AddComponent<Renderer>();
		EntreplantaManager planta = go.AddComponent<EntreplantaManager>();
		// The floor collider is 100 wide and 14 deep. Its 1-unit height is centred at y -0.5, so
		// its top face lies exactly at the floor's origin (-0.5 + 0.5 = 0).
		planta.mi_colider = Caja(go, 100f, 1f, 14f);
		((BoxCollider)planta.mi_colider).center = new Vector3(0f, -0.5f, 0f);
		GameObject elementos = Objeto("ElementosEntreplanta", go);
		// Traps sit 6 units toward negative z from the floor's centre line, the same z as the
		// activation points below.
		elementos.transform.localPosition = new Vector3(0f, 0f, -6f);
		planta.elementos_entreplanta = elementos;
		// Two saws 24 apart, at x -12 and 12, each set to spin at 360 degrees per second about z.
		planta.array_sierras = new[] { Trampa("Sierra_0", elementos, -12f, 0.75f, 1.5f, 1.5f), Trampa("Sierra_1", elementos, 12f, 0.75f, 1.5f, 1.5f) };
		foreach (GameObject sierra in planta.array_sierras)
		{
			Autorotacion giro = sierra.AddComponent<Autorotacion>();
			giro.eje_z = true;
			giro.velocidad_rotacion = 360f;
		}
		// The pendulum pivot is hidden, while its blade child is set active, so showing the pivot
		// shows the blade too. The blade hangs 2.6 below the pivot at 3.4, which is y 0.8 on the
		// floor.
		GameObject pendulo = Pieza("SierraPendulo", elementos, 4f, 3.4f, false);
		GiroPeriodico vaiven = pendulo.AddComponent<GiroPeriodico>();
		vaiven.velocidad_rotacion = 2f;
		vaiven.angulo_maximo = 60f;
		Trampa("Cuchilla", pendulo, 0f, -2.6f, 1f, 1f).SetActive(true);
		planta.array_sierras_pendulo = new[] { pendulo };
		// Spikes at x 17 and the only explosive trap, the bomb, mirrored at x -17.
		planta.array_pinchos = new[] { Trampa("Pinchos", elementos, 17f, 0.25f, 3f, 0.5f) };
		planta.array_bombas = new[] { Trampa("Bomba", elementos, -17f, 0.5f, 1f, 1f, true) };
		// Activation points sit at x -45 and 45, 5 units inside the collider's ends at ±50. The
		// right one is turned 180 degrees about y, so it faces the opposite way.
		GameObject punto_0 = Objeto("PuntoActivacion_0", go);
		punto_0.transform.localPosition = new Vector3(-45f, 1.3f, -6f);
		GameObject punto_1 = Objeto("PuntoActivacion_1", go);
		punto_1.transform.localPosition = new Vector3(45f, 1.3f, -6f);
		punto_1.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		planta.array_puntos_activacion = new[] { punto_0, punto_1 };
		// Engine.Prefab marks only the children present at the call, so it has to follow the last
		// part above. It then removes the floor, its scripts and its colliders from the engine's
		// lists.
		Engine.Prefab(go);
		return go;
	}

	/// <summary>
	/// Common base of every pooled enemy: tag Enemy, layer 10, a CharacterController, a
	/// DamageManagerEnemy whose current and original health both start at salud, and vida as the
	/// DesactivarAutomatico Lifetime. Callers add the AI and parts, then pass the object to Prefab.
	/// </summary>
	static GameObject Enemigo(string nombre, float vida, int salud)
	{
		GameObject go = Objeto(nombre);
		go.tag = "Enemy";
		go.layer = 10;
		go.AddComponent<CharacterController>();
		DamageManagerEnemy dano = go.AddComponent<DamageManagerEnemy>();
		dano.salud = dano.salud_original = salud;
		go.AddComponent<DesactivarAutomatico>().Lifetime = vida;
		return go;
	}

	/// <summary>
	/// Marks the object and returns it in one step. It must run after the last child is attached,
	/// because children added later are not marked.
	/// </summary>
	static GameObject Prefab(GameObject go)
	{
		Engine.Prefab(go);
		return go;
	}

	static GameObject Efecto(string nombre, float vida)
	{
		GameObject go = Objeto(nombre);
		go.AddComponent<Renderer>();
		go.AddComponent<DesactivarAutomatico>().Lifetime = vida;
		// Three frame materials named after the effect: for example, EfectoSangre_0 gets
		// EfectoSangre_0_0, EfectoSangre_0_1 and EfectoSangre_0_2.
		go.AddComponent<Animacion>().ArrayTexturas = new[] { new Material { name = nombre + "_0" }, new Material { name = nombre + "_1" }, new Material { name = nombre + "_2" } };
		return Prefab(go);
	}

	/// <summary>
	/// Thrown weapon: a Shuriken mover at speed 20, plus an ArmaContinua with reach 1 and the given
	/// damage (100 for the shuriken, 50 for the kunai), and Lifetime 1.5. It is not made a prefab
	/// here, so callers can add parts and tags first.
	/// </summary>
	static GameObject Lanzable(string nombre, int dano)
	{
		GameObject go = Objeto(nombre);
		go.AddComponent<Shuriken>().velocidad = 20f;
		Giro(go, 1f, dano);
		go.AddComponent<DesactivarAutomatico>().Lifetime = 1.5f;
		return go;
	}

	static void Pools()
	{
		GameObject go = Objeto("PoolManager");
		// The pool object and all its spawn points sit at y -100, far below the ninja's start at
		// 1.5.
		go.transform.position = new Vector3(0f, -100f, 0f);
		PoolManager pool = go.AddComponent<PoolManager>();

		GameObject e0 = Enemigo("Enemy_0", 12f, 100);
		IAEnemy_0 ia0 = e0.AddComponent<IAEnemy_0>();
		ia0.velocidad = 5f;
		ia0.velocidad_salto = 4f;
		ia0.ninja_corriendo = Pieza("ninja_corriendo", e0, 0f, 0f);
		ia0.ninja_saltando = Pieza("ninja_saltando", e0, 0f, 0f, false);
		Filo(e0, 1f);
		pool.prefab_enemy_0 = Prefab(e0);

		GameObject e1 = Enemigo("Enemy_1", 12f, 100);
		IAEnemy_1 ia1 = e1.AddComponent<IAEnemy_1>();
		// The walking and running speeds are both set to 5.
		ia1.velocidad = ia1.velocidad_corriendo = 5f;
		ia1.ninja_corriendo = Pieza("ninja_corriendo", e1, 0f, 0f);
		ia1.ninja_parado = Pieza("ninja_parado", e1, 0f, 0f, false);
		ia1.sablazo = Pieza("sablazo", e1, 0.8f, 0f, false);
		Filo(ia1.sablazo, 2.5f);
		ia1.postura_funda = Pieza("postura_funda", e1, 0.2f, 0.3f);
		ia1.postura_espada_sablazo = Pieza("postura_espada_sablazo", e1, 0.3f, 0.3f, false);
		pool.prefab_enemy_1 = Prefab(e1);

		GameObject e2 = Enemigo("Enemy_2", 12f, 100);
		e2.AddComponent<IAEnemy_2>().velocidad = 4f;
		Pieza("cuerpo", e2, 0f, 0f);
		Filo(e2, 1f);
		pool.prefab_enemy_2 = Prefab(e2);

		// Bosses get 300 health and a 30-second Lifetime, against 100 and 12 for the other
		// enemies.
		GameObject b0 = Enemigo("EnemyBoss_0", 30f, 300);
		IAEnemyBoss_0 jefe0 = b0.AddComponent<IAEnemyBoss_0>();
		jefe0.velocidad = 3f;
		jefe0.velocidad_salto = 10f;
		jefe0.ninja_corriendo = Pieza("ninja_corriendo", b0, 0f, 0f);
		jefe0.ninja_parado = Pieza("ninja_parado", b0, 0f, 0f, false);
		jefe0.ninja_saltando = Pieza("ninja_saltando", b0, 0f, 0f, false);
		jefe0.sablazo = Pieza("sablazo", b0, -1f, 0f, false);
		Filo(jefe0.sablazo, 3f);
		jefe0.postura_funda = Pieza("postura_funda", b0, 0.2f, 0.3f);
		jefe0.postura_espada_sablazo = Pieza("postura_espada_sablazo", b0, 0.3f, 0.3f, false);
		EscudoEsferico escudo = Pieza("EscudoEsferico", b0, 0f, 0f).AddComponent<EscudoEsferico>();
		escudo.MaximoSize = 3;
		escudo.RotacionIzquierda = true;
		pool.prefab_enemy_boss_0 = Prefab(b0);

		GameObject b1 = Enemigo("EnemyBoss_1", 30f, 300);
		IAEnemyBoss_1 jefe1 = b1.AddComponent<IAEnemyBoss_1>();
		jefe1.velocidad = 3f;
		jefe1.velocidad_salto = 10f;
		jefe1.ninja_corriendo = Pieza("ninja_corriendo", b1, 0f, 0f);
		jefe1.ninja_parado = Pieza("ninja_parado", b1, 0f, 0f, false);
		jefe1.ninja_saltando = Pieza("ninja_saltando", b1, 0f, 0f, false);
		jefe1.brazos_baculo = Pieza("brazos_baculo", b1, 0.2f, 0.3f);
		// Same layout as Tres, but mirrored to x -1 and armed with ArmaEnemy through Filo, so Tres
		// cannot be reused here. All three frames reach 3, and the single frame below reaches 3.5.
		jefe1.array_brazos_baculo_ataque_0 = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			jefe1.array_brazos_baculo_ataque_0[i] = Pieza("brazos_baculo_ataque_0_" + i, b1, -1f, 0.1f + 0.2f * i, false);
			Filo(jefe1.array_brazos_baculo_ataque_0[i], 3f);
		}
		jefe1.brazos_baculo_ataque_1 = Pieza("brazos_baculo_ataque_1", b1, -1f, 0.3f, false);
		Filo(jefe1.brazos_baculo_ataque_1, 3.5f);
		pool.prefab_enemy_boss_1 = Prefab(b1);

		pool.prefab_efecto_sangre_0 = Efecto("EfectoSangre_0", 0.5f);
		pool.prefab_efecto_sangre_1 = Efecto("EfectoSangre_1", 0.5f);
		pool.prefab_efecto_sangre_2 = Efecto("EfectoSangre_2", 0.5f);
		pool.prefab_explosion = Efecto("Explosion", 0.6f);
		pool.prefab_humo_respawn = Efecto("HumoRespawn", 0.6f);

		GameObject shuriken = Lanzable("Shuriken", 100);
		shuriken.tag = "Shuriken";
		Autorotacion giro = Pieza("estrella", shuriken, 0f, 0f).AddComponent<Autorotacion>();
		giro.eje_z = true;
		giro.velocidad_rotacion = 1080f;
		pool.prefab_shuriken = Prefab(shuriken);
		GameObject kunai = Lanzable("Kunai", 50);
		kunai.AddComponent<Renderer>();
		pool.prefab_kunai = Prefab(kunai);

		GameObject arma = Objeto("ArmaEnemyExplosion");
		arma.AddComponent<Renderer>();
		arma.AddComponent<DesactivarAutomatico>().Lifetime = 3f;
		// The explosive flag is set on the ArmaEnemy that Filo returns, before Prefab.
		Filo(arma, 1.5f).explosivo = true;
		pool.prefab_arma_enemy_explosion = Prefab(arma);

		// Fourteen spawn points, one per name, 5 units apart along x at y -100: index 0 is at x 0
		// and index 13 at x 65. The assignments below read them by index, so nombres and those
		// assignments must keep the same order.
		GameObject[] puntos = new GameObject[14];
		string[] nombres = { "Enemys_0", "Enemys_1", "Enemys_2", "EnemysBoss_0", "EnemysBoss_1", "EfectoSangre", "EfectoSangre_0", "EfectoSangre_1", "EfectoSangre_2", "Shurikens", "Kunais", "Explosiones", "EfectoHumoRespawn", "ArmasEnemysExplosiones" };
		for (int i = 0; i < puntos.Length; i++)
		{
			puntos[i] = Objeto("PuntoInstanciacion" + nombres[i], go);
			puntos[i].transform.position = new Vector3(i * 5f, -100f, 0f);
		}
		pool.punto_instanciacion_enemys_0 = puntos[0];
		pool.punto_instanciacion_enemys_1 = puntos[1];
		pool.punto_instanciacion_enemys_2 = puntos[2];
		pool.punto_instanciacion_enemys_boss_0 = puntos[3];
		pool.punto_instanciacion_enemys_boss_1 = puntos[4];
		pool.punto_instanciacion_efecto_sangre = puntos[5];
		pool.punto_instanciacion_efecto_sangre_0 = puntos[6];
		pool.punto_instanciacion_efecto_sangre_1 = puntos[7];
		pool.punto_instanciacion_efecto_sangre_2 = puntos[8];
		pool.punto_instanciacion_shurikens = puntos[9];
		pool.punto_instanciacion_kunais = puntos[10];
		pool.punto_instanciacion_explosiones = puntos[11];
		pool.punto_instanciacion_efecto_humo_respawn = puntos[12];
		pool.punto_instanciacion_armas_enemys_explosiones = puntos[13];
	}

	static void Items(ControlNinja ninja, GameObject recoger)
	{
		GameObject go = Objeto("Items");
		ItemsManager manager = go.AddComponent<ItemsManager>();
		manager.velocidad = 3f;
		manager.rango = 0.2f;
		string[] nombres = { "ItemEspada", "ItemShuriken", "ItemLanza", "ItemBaculo", "ItemKunai" };
		manager.array_items = new GameObject[nombres.Length];
		for (int i = 0; i < nombres.Length; i++)
		{
			GameObject item = Pieza(nombres[i], go, 0f, 0f, false);
			item.layer = 2;
			Caja(item, 1.5f, 2f, 2f, true);
			Items datos = item.AddComponent<Items>();
			// numero_arma_item is the position in nombres, so ItemEspada is 0 and ItemKunai is 4.
			// Reordering the names renumbers the weapons.
			datos.numero_arma_item = i;
			datos.objeto_recoger_arma = recoger;
			// Each item is hidden, on layer 2, with a 1.5×2×2 trigger box and an Autodesactivar
			// time of 8.
			item.AddComponent<Autodesactivar>().tiempo_desactivacion = 8f;
			manager.array_items[i] = item;
		}
		// The ninja gets the same array object as the manager, not a copy.
		ninja.array_items = manager.array_items;
	}

	/// <summary>
	/// Main camera at (0, 4, -14), carrying the end-of-game logic. The end screen, its camera and
	/// its background are built far below, at y -200, and start hidden.
	/// </summary>
	static void Camara(GameObject controles, GameObject recoger)
	{
		GameObject go = Objeto("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0f, 4f, -14f);
		go.AddComponent<Camera>();
		go.AddComponent<MostrarFPS>().MiSkin = new GUISkin();
		FinalPartida fin = go.AddComponent<FinalPartida>();
		fin.velocidad = 3f;
		fin.camara_principal = go;
		fin.Controles = controles;
		fin.gui_recoger_arma = recoger;
		fin.pared_fin_partida_0 = Pieza("ParedFinPartida_0", go, 6f, 0f);
		fin.pared_fin_partida_1 = Pieza("ParedFinPartida_1", go, -6f, 0f);
		// The two end walls are children of the camera, at x ±6 and z 8 in its local space, so
		// they move with it.
		fin.pared_fin_partida_0.transform.localPosition += new Vector3(0f, 0f, 8f);
		fin.pared_fin_partida_1.transform.localPosition += new Vector3(0f, 0f, 8f);

		fin.camara_fin_partida = Objeto("CamaraFinPartida");
		fin.camara_fin_partida.transform.position = new Vector3(0f, -200f, -10f);
		Camera camara = fin.camara_fin_partida.AddComponent<Camera>();
		fin.camara_fin_partida.SetActive(false);
		fin.fondo_fin_partida = Objeto("FondoFinPartida");
		fin.fondo_fin_partida.AddComponent<Renderer>();
		fin.fondo_fin_partida.transform.position = new Vector3(0f, -200f, 5f);
		fin.fondo_fin_partida.SetActive(false);

		GameObject pantalla = Objeto("GUIFinPartida");
		pantalla.transform.position = new Vector3(0f, -200f, 0f);
		pantalla.AddComponent<GUIFinPartida>().camara_fin_partida = camara;
		GameObject letras = Pieza("GameOver", pantalla, 0f, 3f);
		Sonido(letras, 0.2f);
		string texto = "GAMEOVER";
		GameObject[] array_letras = new GameObject[texto.Length];
		for (int i = 0; i < texto.Length; i++)
		{
			// GAMEOVER has 8 letters placed one unit apart at x = i - 3.5, from -3.5 to 3.5,
			// centred on the GameOver object. Each letter starts hidden.
			array_letras[i] = Pieza("Letra_" + texto[i], letras, i - 3.5f, 0f, false);
		}
		letras.AddComponent<GameOver>().array_letras = array_letras;
		// A solid 4×1.5×0.5 box on the IniciarPartida part.
		Caja(Pieza("IniciarPartida", pantalla, 0f, 0f), 4f, 1.5f, 0.5f);
		// The end screen is hidden only after all its parts are attached, then handed to
		// FinalPartida.
		pantalla.SetActive(false);
		fin.gui_fin_partida = pantalla;
	}

	static void Dojo()
	{
		// lado takes -1 and then 1; the step of 2 skips 0, so there is one wall and one pair of
		// torches per side.
		for (int lado = -1; lado <= 1; lado += 2)
		{
			GameObject pared = Objeto(lado < 0 ? "LimiteIzquierdo" : "LimiteDerecho");
			pared.tag = "Limite";
			// Walls sit at x ±121 and are 2 wide. The 740-high box centred at y 358 spans y -12 to
			// 728.
			pared.transform.position = new Vector3(121f * lado, 358f, 0f);
			pared.AddComponent<Renderer>();
			Caja(pared, 2f, 740f, 20f);
			for (int i = 0; i < 2; i++)
			{
				GameObject antorcha = Objeto("Antorcha");
				// Torches at x ±40 and ±100, y 3, z 2: four in all.
				antorcha.transform.position = new Vector3(lado * (40f + 60f * i), 3f, 2f);
				antorcha.AddComponent<Light>();
				Antorcha llama = antorcha.AddComponent<Antorcha>();
				llama.velocidad = 1f;
				llama.rango_luminosidad = 0.5f;
			}
		}
	}
}
