// Stand-in for the Unity engine's player loop: the loaded scene's objects, the messages sent to
// scripts (found by reflection, public or not), coroutines, frames, scene loads and the printed
// output. The example host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objetos = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		static readonly List<Object> por_destruir = new List<Object>();
		static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<string> dibujado = new List<string>();
		static List<GameObject> construidos;
		static string escena_pendiente;
		static double acumulado_fisica;
		static int fotograma;

		public static TextWriter Salida = Console.Out;

		public static bool Terminado { get; internal set; }

		public static string Pulsar { get; set; }

		public static IList<string> Dibujado { get { return dibujado; } }

		internal static List<string> dibujando;

		public static void Imprimir(string linea)
		{
			Salida.WriteLine(linea);
			Salida.Flush();
		}

		internal static void Error(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			Imprimir("error: " + e.GetType().Name + ": " + e.Message);
		}

		public static void RegistrarEscena(string nombre, Action construir)
		{
			escenas[nombre] = construir;
		}

		internal static bool ExisteEscena(string nombre) { return escenas.ContainsKey(nombre); }

		internal static void CargarAlFinal(string nombre) { escena_pendiente = nombre; }

		/// <summary>Empties the world: objects, time, input and pending work.</summary>
		public static void Reiniciar()
		{
			objetos.Clear();
			scripts.Clear();
			corrutinas.Clear();
			por_destruir.Clear();
			Physics.colisionadores.Clear();
			dibujado.Clear();
			escena_pendiente = null;
			acumulado_fisica = 0;
			fotograma = 0;
			Terminado = false;
			Pulsar = null;
			Time.Reiniciar();
			Input.Reiniciar();
			Application.loadedLevelName = null;
		}

		/// <summary>Destroys what DontDestroyOnLoad did not keep and builds the named scene.</summary>
		public static void CargarEscena(string nombre)
		{
			foreach (GameObject go in objetos.ToArray())
			{
				if (!go.transform.raiz.gameObject.conservar)
				{
					Quitar(go);
				}
			}
			Application.loadedLevelName = nombre;
			Imprimir("scene " + nombre);
			construidos = new List<GameObject>();
			try
			{
				escenas[nombre]();
			}
			finally
			{
				List<GameObject> nuevos = construidos;
				construidos = null;
				foreach (GameObject go in nuevos)
				{
					if (go.transform.padre == null && !go.prefab && !go.destruido && go.activeInHierarchy)
					{
						Despertar(go);
					}
				}
			}
		}

		/// <summary>Takes an object and its children out of the scene, as a prefab for Instantiate.</summary>
		public static void Prefab(GameObject raiz)
		{
			raiz.prefab = true;
			objetos.Remove(raiz);
			foreach (Component c in raiz.componentes)
			{
				scripts.Remove(c as MonoBehaviour);
				Physics.colisionadores.Remove(c as Collider);
			}
			foreach (Transform hijo in raiz.transform.hijos)
			{
				Prefab(hijo.gameObject);
			}
		}

		internal static void Registrar(GameObject go)
		{
			objetos.Add(go);
			construidos?.Add(go);
		}

		internal static IEnumerable<GameObject> ObjetosActivos()
		{
			foreach (GameObject go in objetos.ToArray())
			{
				if (!go.destruido && go.activeInHierarchy)
				{
					yield return go;
				}
			}
		}

		public static IEnumerable<GameObject> Objetos() { return objetos.ToArray(); }

		internal static void ComponenteAnadido(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (c is Collider colisionador && !c.gameObject.prefab)
			{
				Physics.colisionadores.Add(colisionador);
			}
			if (mb == null || c.gameObject.prefab)
			{
				return;
			}
			scripts.Add(mb);
			if (construidos == null && c.gameObject.activeInHierarchy)
			{
				Despertar(mb);
			}
		}

		internal static void Activado(GameObject go)
		{
			if (go.prefab || !go.activeInHierarchy)
			{
				return;
			}
			if (construidos == null)
			{
				Despertar(go);
			}
		}

		internal static void Desactivando(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.componentes)
			{
				if (c is MonoBehaviour mb)
				{
					DetenerCorrutinas(mb);
				}
			}
			foreach (Transform hijo in go.transform.hijos)
			{
				Desactivando(hijo.gameObject);
			}
		}

		internal static void CambioJerarquia(GameObject go, bool estaba_activo)
		{
			if (go.prefab)
			{
				return;
			}
			bool activo = go.activeInHierarchy;
			if (activo && !estaba_activo)
			{
				Activado(go);
			}
			else if (!activo && estaba_activo)
			{
				go.activo = true;
				Desactivando(go);
				go.activo = false;
			}
		}

		internal static void Habilitado(Behaviour b)
		{
			if (b is MonoBehaviour mb && mb.despierto && construidos == null && !b.gameObject.prefab)
			{
				Enviar(mb, "OnEnable");
			}
		}

		// Awake the first time, then OnEnable, for the object and its active children.
		static void Despertar(GameObject go)
		{
			foreach (Component c in go.componentes.ToArray())
			{
				if (c is MonoBehaviour mb && go.activeInHierarchy)
				{
					Despertar(mb);
				}
				else if (c is AudioSource fuente && fuente.playOnAwake && fuente.enabled)
				{
					fuente.Play();
				}
			}
			foreach (Transform hijo in go.transform.hijos.ToArray())
			{
				if (hijo.gameObject.activo)
				{
					Despertar(hijo.gameObject);
				}
			}
		}

		static void Despertar(MonoBehaviour mb)
		{
			if (!mb.despierto)
			{
				mb.despierto = true;
				Enviar(mb, "Awake");
			}
			if (mb.enabled && !mb.destruido && mb.gameObject.activeInHierarchy)
			{
				Enviar(mb, "OnEnable");
			}
		}

		internal static void SinMensajes(Action accion)
		{
			List<GameObject> previos = construidos;
			construidos = new List<GameObject>();
			try
			{
				accion();
			}
			finally
			{
				construidos = previos;
			}
		}

		internal static void DespertarCopia(GameObject go)
		{
			construidos?.Add(go);
			if (construidos == null && go.activeInHierarchy)
			{
				Despertar(go);
			}
		}

		internal static void DestruirAlFinal(Object obj)
		{
			por_destruir.Add(obj);
		}

		static void Quitar(GameObject go)
		{
			go.destruido = true;
			objetos.Remove(go);
			foreach (Component c in go.componentes)
			{
				c.destruido = true;
				Physics.colisionadores.Remove(c as Collider);
				if (c is MonoBehaviour mb)
				{
					scripts.Remove(mb);
					DetenerCorrutinas(mb);
				}
			}
			foreach (Transform hijo in go.transform.hijos.ToArray())
			{
				Quitar(hijo.gameObject);
			}
		}

		internal static object Enviar(MonoBehaviour mb, string mensaje, params object[] argumentos)
		{
			MethodInfo m = Metodo(mb.GetType(), mensaje, argumentos.Length);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(mb, argumentos);
			}
			catch (Exception e)
			{
				Error(e);
				return null;
			}
		}

		static MethodInfo Metodo(Type tipo, string nombre, int parametros)
		{
			if (metodos.TryGetValue((tipo, nombre), out MethodInfo m))
			{
				return m;
			}
			for (Type t = tipo; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo candidato in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (candidato.Name == nombre && candidato.GetParameters().Length == parametros)
					{
						m = candidato;
						break;
					}
				}
			}
			metodos[(tipo, nombre)] = m;
			return m;
		}

		static bool Vivo(MonoBehaviour mb)
		{
			return !mb.destruido && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		internal static void Avanzar(Coroutine c)
		{
			try
			{
				if (!c.rutina.MoveNext())
				{
					c.terminada = true;
					return;
				}
			}
			catch (Exception e)
			{
				Error(e);
				c.terminada = true;
				return;
			}
			// Only WaitForSeconds delays a coroutine here. Any other yielded value resumes it on
			// the next frame, including a nested coroutine, which Unity would wait on until it
			// finishes.
			WaitForSeconds espera = c.rutina.Current as WaitForSeconds;
			c.hasta = Time.tiempo + (espera != null ? espera.segundos : 0f);
			c.fotograma = fotograma;
			if (!corrutinas.Contains(c))
			{
				corrutinas.Add(c);
			}
		}

		internal static void DetenerCorrutinas(MonoBehaviour mb)
		{
			foreach (Coroutine c in corrutinas)
			{
				if (c.dueno == mb)
				{
					c.terminada = true;
				}
			}
		}

		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, OnGUI, then the end of frame.</summary>
		public static void Fotograma()
		{
			fotograma++;
			Time.Avanzar();
			foreach (MonoBehaviour mb in scripts.ToArray())
			{
				if (!mb.iniciado && mb.despierto && Vivo(mb))
				{
					mb.iniciado = true;
					if (Enviar(mb, "Start") is IEnumerator rutina)
					{
						mb.StartCoroutine(rutina);
					}
				}
			}
			Physics.Disparadores();
			acumulado_fisica += Time.deltaTime;
			while (acumulado_fisica >= Time.fixedDeltaTime - 1e-6)
			{
				acumulado_fisica -= Time.fixedDeltaTime;
				Time.en_fisica = true;
				Todos("FixedUpdate");
				Time.en_fisica = false;
			}
			Todos("Update");
			foreach (Coroutine c in corrutinas.ToArray())
			{
				if (c.terminada || c.dueno.destruido)
				{
					corrutinas.Remove(c);
				}
				else if (c.fotograma < fotograma && Time.tiempo >= c.hasta - 1e-5)
				{
					Avanzar(c);
				}
			}
			corrutinas.RemoveAll(c => c.terminada);
			dibujando = new List<string>();
			// OnGUI runs once per frame here, whereas Unity calls it at least for a layout and a
			// repaint event every frame, plus once per input event.
			Todos("OnGUI");
			dibujado.Clear();
			dibujado.AddRange(dibujando);
			dibujando = null;
			Pulsar = null;
			foreach (Object obj in por_destruir.ToArray())
			{
				if (obj is GameObject go)
				{
					go.transform.parent?.hijos.Remove(go.transform);
					Quitar(go);
				}
				else if (obj is Component c)
				{
					c.destruido = true;
					c.gameObject.componentes.Remove(c);
					scripts.Remove(c as MonoBehaviour);
					Physics.colisionadores.Remove(c as Collider);
				}
			}
			por_destruir.Clear();
			if (escena_pendiente != null)
			{
				string nombre = escena_pendiente;
				escena_pendiente = null;
				CargarEscena(nombre);
			}
		}

		static void Todos(string mensaje)
		{
			foreach (MonoBehaviour mb in scripts.ToArray())
			{
				if (mb.iniciado && Vivo(mb))
				{
					Enviar(mb, mensaje);
				}
			}
		}

		/// <summary>Runs frames until the given seconds of game time have passed.</summary>
		public static void Esperar(float segundos)
		{
			double hasta = Time.tiempo + segundos;
			int maximo = (int)(segundos * 600) + 1;
			for (int i = 0; i < maximo && Time.tiempo < hasta - 1e-5 && !Terminado; i++)
			{
				Fotograma();
			}
		}
	}
}
