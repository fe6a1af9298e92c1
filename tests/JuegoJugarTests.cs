// Playing Escena_Juego: the start, keyboard and mouse and touch controls, the five weapons and
// climbing to the next floor.
using System.Linq;
using UnityEngine;
using Xunit;

public class JuegoJugarTests
{
	static GameObject[] Activos(string nombre)
	{
		return Engine.Objetos().Where(go => go.name == nombre && go.activeInHierarchy).ToArray();
	}

	static Transform Jugador { get { return GameObject.Find("Player").transform; } }

	// As the game hands over a weapon: its item drops on the ninja, who walks into it and takes it
	// with E.
	static void TomarArma(Partida p, int arma)
	{
		GameObject item = Partida.Script<ControlNinja>("Player").array_items[arma];
		item.transform.position = Jugador.position;
		item.SetActive(true);
		Assert.Contains("text GUIRecogerArma \"(E)\"", p.Ejecutar("wait 0.1", "show"));
		Assert.DoesNotContain("GUIRecogerArma", p.Ejecutar("key E", "show"));
		Assert.False(item.activeSelf);
	}

	// The nearest enemy ahead of the ninja, who faces right.
	static GameObject EnemigoDelante()
	{
		return Activos("Enemy_0").Where(e => e.transform.position.x > Jugador.position.x).OrderBy(e => e.transform.position.x).First();
	}

	// The score and level are statics a previous match leaves behind.
	[Fact]
	public void Inicio_MensajePuntuacion0Nivel1OleadasYPinchosDelPrimerPiso()
	{
		using Partida p = new Partida("Escena_Juego", antes: () => { VariablesGlobales.puntuacion = 7; VariablesGlobales.nivel = 9; });
		string s = p.Ejecutar("wait 1.5", "show");
		Assert.Contains("text GUITextInformacion \"GO UP\\n100 floors of the dojo\"", s);
		Assert.Contains("text GUITextPuntuacion \"Score: 0\"", s);
		Assert.Contains("text GUITextNivel \"Level: 1 | 100\"", s);
		// Level 1: two waves of Enemy_0 and two of Enemy_1, one enemy a wave at each end of floor 1.
		foreach (string tipo in new[] { "Enemy_0", "Enemy_1" })
		{
			GameObject[] oleada = Activos(tipo);
			Assert.Equal(4, oleada.Length);
			Assert.All(oleada, e => Assert.InRange(e.transform.position.y, 0.9f, 1.4f));
			Assert.Equal(2, oleada.Count(e => e.transform.position.x > 35f));
			Assert.Equal(2, oleada.Count(e => e.transform.position.x < -35f));
		}
		Assert.Empty(Activos("Enemy_2"));
		GameObject[] trampas = Engine.Objetos().Where(go => go.activeInHierarchy && go.GetComponent<Trampa>() != null).ToArray();
		Assert.Equal("Pinchos", Assert.Single(trampas).name);
		Assert.Equal(0.25f, trampas[0].transform.position.y, 2);
	}

	[Fact]
	public void Teclado_CorreYMiraHaciaDondeVa()
	{
		using Partida p = new Partida("Escena_Juego");
		p.Ejecutar("wait 0.5", "axis Horizontal 1", "wait 0.5");
		Assert.Equal(4f, Jugador.position.x, 1);
		Assert.Equal(0f, Jugador.eulerAngles.y, 1);
		p.Ejecutar("axis Horizontal -1", "wait 0.25");
		Assert.Equal(2f, Jugador.position.x, 1);
		Assert.Equal(180f, Jugador.eulerAngles.y, 1);
		// Letting go keeps the way he faces.
		p.Ejecutar("axis Horizontal 0", "wait 0.25");
		Assert.Equal(2f, Jugador.position.x, 1);
		Assert.Equal(180f, Jugador.eulerAngles.y, 1);
	}

	// A single jump rises 2.5 (from y 1 to 3.5); a second one in the air goes higher; a third is
	// refused.
	[Fact]
	public void Teclado_SaltaYDobleSaltoPeroNoTercero()
	{
		using Partida p = new Partida("Escena_Juego");
		string s = p.Ejecutar("wait 0.5", "button Jump", "wait 0.2");
		Assert.InRange(Jugador.position.y, 2.5f, 3.5f);
		s += p.Ejecutar("wait 0.1", "button Jump", "wait 0.3");
		Assert.True(Jugador.position.y > 4.5f, "double jump y " + Jugador.position.y);
		s += p.Ejecutar("wait 0.6");
		float cayendo = Jugador.position.y;
		s += p.Ejecutar("button Jump", "wait 0.1");
		Assert.True(Jugador.position.y < cayendo, "third jump y " + Jugador.position.y);
		Assert.Equal(2, Partida.Veces(s, "sound SonidoSalto"));
	}

	// After standing a while on a side floor (from the first double jump of the climb), he walks
	// off its ledge at x -19.5 and starts falling from rest.
	[Fact]
	public void Teclado_AlSalirDeUnSalienteCaeDesdeParado()
	{
		using Partida p = new Partida("Escena_Juego");
		p.Ejecutar("axis Horizontal -1", "wait 2.75", "button Jump", "wait 0.3", "button Jump", "wait 1.2", "axis Horizontal 0", "wait 3");
		Assert.Equal(4.6f, Jugador.position.y, 1);
		p.Ejecutar("axis Horizontal 1", "wait 1.9");
		Assert.True(Jugador.position.x > -19.5f, "x " + Jugador.position.x);
		Assert.InRange(Jugador.position.y, 4f, 4.6f);
	}

	// Screen 1280x720: square buttons of 1280/8.5 on a bottom row at 720*0.015, jump 1.1 buttons
	// above it and the pickup button (1280/10 wide) 2.5 buttons above it.
	[Fact]
	public void Tactil_BotonesColocadosSegunLaPantalla()
	{
		using Partida p = new Partida("Escena_Juego", true);
		string s = p.Ejecutar("show");
		Assert.Contains("image ControlIZQUIERDA 13 11 151 151\n", s);
		Assert.Contains("image ControlDERECHA 192 11 151 151\n", s);
		Assert.Contains("image ControlATAQUE_1 928 11 151 151\n", s);
		Assert.Contains("image ControlATAQUE_2 1107 11 151 151\n", s);
		Assert.Contains("image ControlSALTO 1107 176 151 151\n", s);
		Assert.Contains("image ControlRECOGER 1107 387 128 128\n", s);
	}

	[Fact]
	public void Tactil_DerechaLoMueveYSaltoLoHaceSaltar()
	{
		using Partida p = new Partida("Escena_Juego", true);
		p.Ejecutar("wait 0.5", "touch ControlDERECHA 0.5");
		Assert.Equal(4f, Jugador.position.x, 0);
		Assert.Equal(0f, Jugador.eulerAngles.y, 1);
		Assert.Equal(1f, Jugador.position.y, 1);
		Assert.Contains("sound SonidoSalto", p.Ejecutar("touch ControlSALTO", "wait 0.1"));
		Assert.InRange(Jugador.position.y, 1.8f, 3.5f);
		Assert.Equal(4f, Jugador.position.x, 0);
	}

	[Fact]
	public void Espada_MataAlEnemigoQueVuelveASuPool()
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		p.Ejecutar("wait 8.4");
		GameObject enemigo = EnemigoDelante();
		string s = p.Ejecutar("mouse 0", "wait 0.2", "show");
		Assert.Contains("sound SonidoEspadazoPlayer\nsound SonidoEnemy\n", s);
		Assert.Contains("text GUITextPuntuacion \"Score: 1\"", s);
		Transform punto = GameObject.Find("PuntoInstanciacionEnemys_0").transform;
		Assert.False(enemigo.activeSelf);
		Assert.Same(punto, enemigo.transform.parent);
		Assert.Equal(punto.position, enemigo.transform.position);
	}

	// Thrown at 3 s from 0.7 above the ninja, a shuriken or a kunai flies ahead 20 a second; the
	// first enemy ahead is 25 away, the next ones 2.5 apart behind it.
	static GameObject Lanzar(Partida p, int arma, string lanzado)
	{
		p.Ejecutar("wait 2.9");
		TomarArma(p, arma);
		p.Ejecutar("mouse 0", "wait 0.25");
		GameObject arma_lanzada = Assert.Single(Activos(lanzado));
		Assert.Equal(5f, arma_lanzada.transform.position.x, 1);
		Assert.Equal(1.7f, arma_lanzada.transform.position.y, 1);
		p.Ejecutar("wait 1.15");
		return arma_lanzada;
	}

	[Fact]
	public void Shuriken_VuelaYVuelveASuPoolAlPrimerAcierto()
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		GameObject shuriken = Lanzar(p, 1, "Shuriken(Clone)");
		Assert.Equal(1, VariablesGlobales.puntuacion);
		Assert.False(shuriken.activeSelf);
		Assert.Equal(GameObject.Find("PuntoInstanciacionShurikens").transform.position, shuriken.transform.position);
	}

	[Fact]
	public void Kunai_VuelaYAtraviesaALosEnemigos()
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		GameObject kunai = Lanzar(p, 4, "Kunai(Clone)");
		Assert.InRange(VariablesGlobales.puntuacion, 2, 3);
		Assert.True(kunai.activeSelf);
		// The throwing arms have faded out.
		Assert.Empty(Activos("brazos_lanzar_shuriken"));
	}

	// The first attack shows one of the three attack arms, strikes ahead and goes back to the
	// weapon's idle arms.
	[Theory]
	[InlineData(2, "brazos_lanza")]
	[InlineData(3, "brazos_baculo")]
	public void LanzaYBaculo_PrimerAtaqueGolpeaDelante(int arma, string brazos)
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		p.Ejecutar("wait 8.3");
		TomarArma(p, arma);
		GameObject enemigo = EnemigoDelante();
		Assert.Contains("sound SonidoEspadazoPlayer", p.Ejecutar("mouse 0"));
		Assert.Empty(Activos(brazos));
		Assert.Single(Enumerable.Range(0, 3).SelectMany(i => Activos(brazos + "_ataque_0_" + i)));
		Assert.Contains("text GUITextPuntuacion \"Score: 1\"", p.Ejecutar("wait 0.3", "show"));
		Assert.False(enemigo.activeSelf);
		Assert.Single(Activos(brazos));
		Assert.Empty(Enumerable.Range(0, 3).SelectMany(i => Activos(brazos + "_ataque_0_" + i)));
	}

	// The second attack (mouse 1, ControlATAQUE_2) of spear and staff shows its own arms, which
	// strike while shown: ControlNinja.Atacar arms nothing for it.
	[Theory]
	[InlineData(2, "brazos_lanza")]
	[InlineData(3, "brazos_baculo")]
	public void LanzaYBaculo_SegundoAtaqueGolpeaDelante(int arma, string brazos)
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		p.Ejecutar("wait 8.3");
		TomarArma(p, arma);
		GameObject enemigo = EnemigoDelante();
		Assert.Contains("sound SonidoEspadazoPlayer", p.Ejecutar("mouse 1"));
		Assert.Empty(Activos(brazos));
		Assert.Single(Activos(brazos + "_ataque_1"));
		string s = p.Ejecutar("wait 0.4");
		Assert.Single(Activos(brazos));
		Assert.Empty(Activos(brazos + "_ataque_1"));
		Assert.Contains("sound SonidoEnemy", s);
		Assert.False(enemigo.activeSelf);
	}

	// Left to where the side floor overlaps, a double jump onto it and another onto level 2's
	// floor.
	[Fact]
	public void Subir_Nivel2ConSusOleadasYSierraYPisosLejanosOcultos()
	{
		using Partida p = new Partida("Escena_Juego", antes: () => Random.seed = 1);
		GameObject[] elementos = Engine.Objetos().Where(go => go.name == "ElementosEntreplanta").OrderBy(go => go.transform.position.y).ToArray();
		Assert.Equal(100, elementos.Length);
		p.Ejecutar("wait 0.1");
		Assert.Equal(new[] { true, true, false }, elementos.Take(3).Select(e => e.activeSelf));
		string s = p.Ejecutar("axis Horizontal -1", "wait 2.75", "button Jump", "wait 0.3", "button Jump", "wait 1.2",
			"axis Horizontal 0", "wait 0.3", "button Jump", "wait 0.3", "button Jump", "wait 1.7", "show");
		Assert.Contains("text GUITextNivel \"Level: 2 | 100\"", s);
		Assert.Equal(8.2f, Jugador.position.y, 1);
		// Floors 1 to 3 shown, the rest hidden.
		Assert.Equal(new[] { true, true, true }, elementos.Take(3).Select(e => e.activeSelf));
		Assert.All(elementos.Skip(3), e => Assert.False(e.activeSelf));
		// Level 2's saw and its waves (two of Enemy_0, one of Enemy_1 and of Enemy_2) on floor 2.
		GameObject sierra = Assert.Single(Engine.Objetos(), go => go.activeInHierarchy && go.GetComponent<Trampa>() != null && go.transform.position.y > 7f);
		Assert.Equal("Sierra_1", sierra.name);
		Assert.Equal(12f, sierra.transform.position.x, 1);
		Assert.Equal(4, Activos("Enemy_0").Count(e => e.transform.position.y > 7.2f));
		Assert.Equal(2, Activos("Enemy_1").Count(e => e.transform.position.y > 7.2f));
		Assert.Equal(2, Activos("Enemy_2").Count(e => e.transform.position.y > 7.2f));
	}
}
