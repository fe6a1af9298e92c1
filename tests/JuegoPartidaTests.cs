// The match in Escena_Juego: weapon items dropped at every fifth kill and picked up with E, the
// ninja's death and its results, level 100, the pool's smoke at an enemy's lifetime and the bosses.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JuegoPartidaTests
{
	static readonly string[] armas = { "ItemEspada", "ItemShuriken", "ItemLanza", "ItemBaculo", "ItemKunai" };

	static string[] ArmasEnElSuelo()
	{
		return armas.Where(n => GameObject.Find(n) != null).ToArray();
	}

	static Transform Ninja()
	{
		return GameObject.FindGameObjectWithTag("Player").transform;
	}

	// Waits until an enemy is within the sword's reach in front of the ninja, who faces left, and
	// swings.
	static void Espadazo(Partida p)
	{
		for (int i = 0; i < 40 && !GameObject.FindGameObjectsWithTag("Enemy").Any(e => Mathf.Abs(Ninja().position.x - e.transform.position.x - 2.6f) < 0.5f); i++)
		{
			p.Ejecutar("wait 0.05");
		}
		p.Ejecutar("mouse 0", "wait 0.1");
	}

	// The ninja runs left to x -20 and faces the wave coming from the left; with three kills counted
	// already, the sword makes the fourth and the fifth, which drops a spear (seed 3, rank 5). The
	// wave's other two fall as well, and the ninja steps onto the spear. The wave from the right
	// goes back to the pool (12 s) before it comes near.
	static void SoltarLanzaYPisarla(Partida p)
	{
		p.Ejecutar("wait 1", "axis Horizontal -1", "wait 2.5", "axis Horizontal 0");
		VariablesGlobales.puntuacion = 3;
		Espadazo(p);
		Assert.Equal(4, VariablesGlobales.puntuacion);
		Assert.Empty(ArmasEnElSuelo());
		Espadazo(p);
		Assert.Equal(new[] { "ItemLanza" }, ArmasEnElSuelo());
		Assert.InRange(GameObject.Find("ItemLanza").transform.position.x, -24f, -21.5f);
		Espadazo(p);
		Espadazo(p);
		Assert.Equal(7, VariablesGlobales.puntuacion);
		Assert.Equal(new[] { "ItemLanza" }, ArmasEnElSuelo());
		Assert.Equal("GUIRecogerArma inactive 0 0 2\n", p.Ejecutar("where GUIRecogerArma"));
		p.Ejecutar("axis Horizontal -1", "wait 0.3", "axis Horizontal 0", "wait 0.1");
	}

	[Fact]
	public void Items_LaQuintaBajaSueltaUnArma_QueSeRecogeConE()
	{
		Random.seed = 3;
		using Partida p = new Partida("Escena_Juego", guardado: new[] { "RangoNinja=5" });
		ControlNinja ninja = Ninja().GetComponent<ControlNinja>();
		SoltarLanzaYPisarla(p);
		Assert.Contains("text GUIRecogerArma \"(E)\"", p.Ejecutar("show"));
		// Off the item the prompt goes and E does nothing.
		p.Ejecutar("axis Horizontal 1", "wait 0.3", "axis Horizontal 0");
		Assert.Null(GameObject.Find("GUIRecogerArma"));
		Assert.Equal("", p.Ejecutar("key E"));
		Assert.True(ninja.brazos_espada_enfundada.activeSelf);
		p.Ejecutar("axis Horizontal -1", "wait 0.3", "axis Horizontal 0", "key E");
		Assert.Empty(ArmasEnElSuelo());
		Assert.Null(GameObject.Find("GUIRecogerArma"));
		Assert.True(ninja.brazos_lanza.activeSelf);
		Assert.False(ninja.brazos_espada_enfundada.activeSelf);
	}

	// Rank 1 (also when none is saved) lets the sword and the shuriken drop, each rank one weapon
	// more, up to all five.
	[Theory]
	[InlineData(null, 2)]
	[InlineData(2, 3)]
	[InlineData(3, 4)]
	[InlineData(4, 5)]
	[InlineData(5, 5)]
	public void Items_ElRangoGuardadoDecideQueArmasPuedenCaer(int? rango, int cuantas)
	{
		Random.seed = 1;
		using Partida p = new Partida("Escena_Juego", guardado: rango == null ? null : new[] { "RangoNinja=" + rango });
		ItemsManager items = Partida.Script<ItemsManager>("Items");
		for (int i = 0; i < 40; i++)
		{
			items.ActivarItem(new Vector3(0f, -50f, 0f));
		}
		Assert.Equal(armas.Take(cuantas), ArmasEnElSuelo());
	}

	// Running left into the wave or right onto level 1's spikes: the commands stop just short of
	// the blow, which must come within half a second. The results come once, 4.6 to 5.2 s after
	// the death, and save level 1's 50 experience.
	[Theory]
	[InlineData("axis Horizontal -1,wait 3.2")]
	[InlineData("axis Horizontal 1,wait 1.8")]
	public void Muerte_GameOverPantallaFinalYResultadosConLaExperiencia(string comandos)
	{
		using Partida p = new Partida("Escena_Juego", guardado: new[] { "EXP=100" });
		Assert.DoesNotContain("SonidoMuertePlayer", p.Ejecutar(comandos.Split(',')));
		string s = "";
		for (int i = 0; i < 25 && s == ""; i++)
		{
			s = p.Ejecutar("wait 0.02");
		}
		Assert.Contains("sound SonidoMuertePlayer", s);
		Assert.Contains("text GUITextInformacion \"Game Over\"", p.Ejecutar("wait 0.1", "show"));
		Assert.Null(GameObject.Find("GUIFinPartida"));
		p.Ejecutar("wait 1.7");
		Assert.NotNull(GameObject.Find("GUIFinPartida"));
		Assert.DoesNotContain("scene", p.Ejecutar("wait 2.8"));
		Assert.Equal(1, Partida.Veces(p.Ejecutar("wait 0.6", "wait 1"), "scene Escena_Resultado_Partida"));
		Assert.Contains("EXP=150", File.ReadAllLines(p.Prefs));
	}

	// The level-100 floor's height is put under the ninja, so its own landing check runs as if he
	// had climbed there.
	[Fact]
	public void Nivel100_CompletaLaPartidaYDaLosResultadosALos5Segundos()
	{
		using Partida p = new Partida("Escena_Juego", guardado: new[] { "EXP=100" });
		Partida.Script<EntreplantaManager>("EntreplantaPlayer_198").altura = 0f;
		string s = p.Ejecutar("wait 0.1", "show");
		Assert.Contains("text GUITextInformacion \"Congratulations\\nGame Completed\"", s);
		Assert.Contains("text GUITextNivel \"Level: 100 | 100\"", s);
		Assert.DoesNotContain("scene", p.Ejecutar("wait 4.8"));
		s = p.Ejecutar("wait 0.2", "show");
		Assert.StartsWith("scene Escena_Resultado_Partida\n", s);
		Assert.Contains("text ValorExperienciaConseguida \"5000\"", s);
		Assert.Contains("EXP=5100", File.ReadAllLines(p.Prefs));
	}

	// The first wave's enemies come out at the first frame and live 12 s.
	[Fact]
	public void Pool_ElEnemigoVuelveASuPuntoConHumoAlAcabarSuTiempo()
	{
		Random.seed = 1;
		using Partida p = new Partida("Escena_Juego");
		GameObject enemigo = GameObject.Find("Enemy_0");
		p.Ejecutar("wait 11.9");
		Assert.True(enemigo.activeSelf);
		Assert.Null(GameObject.Find("HumoRespawn(Clone)"));
		Vector3 donde = enemigo.transform.position;
		p.Ejecutar("wait 0.2");
		Assert.False(enemigo.activeSelf);
		Transform punto = GameObject.Find("PuntoInstanciacionEnemys_0").transform;
		Assert.Same(punto, enemigo.transform.parent);
		Assert.Equal(punto.position.x, enemigo.transform.position.x);
		Assert.Equal(punto.position.y, enemigo.transform.position.y);
		Assert.Contains(Engine.Objetos().Where(h => h.name == "HumoRespawn(Clone)" && h.activeInHierarchy), h => Vector3.Distance(h.transform.position, donde) < 1f);
	}

	// A boss comes with level 4's and level 5's waves (started here at level 1's floor, where the
	// ninja stands) and is set 6 units from him; it closes in and strikes him down.
	[Theory]
	[InlineData(4, "EnemyBoss_1", "EnemyBoss_0")]
	[InlineData(5, "EnemyBoss_0", "EnemyBoss_1")]
	public void Jefe_PersigueAlNinjaYLoMata(int nivel, string jefe, string otro)
	{
		Random.seed = 3;
		using Partida p = new Partida("Escena_Juego");
		DojoManager dojo = Partida.Script<DojoManager>("GameLogic");
		dojo.StartCoroutine(dojo.ActivarEnemigos(nivel, Partida.Script<EntreplantaManager>("EntreplantaPlayer_0").array_puntos_activacion));
		Transform boss = GameObject.Find(jefe).transform;
		Assert.Null(GameObject.Find(otro));
		boss.position = new Vector3(6f, boss.position.y, boss.position.z);
		p.Ejecutar("wait 1.5");
		Assert.InRange(boss.position.x, 0.5f, 4f);
		Assert.Contains("sound SonidoMuertePlayer", p.Ejecutar("wait 2"));
		Assert.InRange(boss.position.x, -3f, 3f);
	}

	// Set 20 units off, EnemyBoss_1 has ended its 5 s of strikes when it walks through the ninja;
	// his double jump makes it jump before it turns, 0.5 s after passing him, in mid-air.
	[Fact]
	public void Jefe_GiraEnElAireSinPerderElSalto()
	{
		using Partida p = new Partida("Escena_Juego");
		Partida.Script<PoolManager>("PoolManager").ActivarEnemyBoss_1(Partida.Script<EntreplantaManager>("EntreplantaPlayer_0").array_puntos_activacion[0]);
		Transform boss = GameObject.Find("EnemyBoss_1").transform;
		boss.position = new Vector3(-20f, boss.position.y, boss.position.z);
		p.Ejecutar("wait 6.75", "button Jump", "wait 0.3", "button Jump", "wait 0.8");
		Assert.True(boss.position.y > 5.5f, "boss y " + boss.position.y);
		float x = boss.position.x;
		p.Ejecutar("wait 0.5");
		Assert.Equal(x - 1.5f, boss.position.x, 1);
	}
}
