// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Messages, coroutines and frames are run by Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Object
	{
		string nombre;

		public string name
		{
			get { return this is Component c && c.gameObject != null ? c.gameObject.name : nombre; }
			set
			{
				if (this is Component c && c.gameObject != null)
				{
					c.gameObject.name = value;
				}
				else
				{
					nombre = value;
				}
			}
		}

		internal bool destruido;

		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.DestruirAlFinal(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				// Marks the root of the object's tree, so passing a child keeps its whole tree;
				// Unity instead warns for an object that is not a root.
				go.transform.raiz.gameObject.conservar = true;
			}
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destruido;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true;
		internal bool prefab;
		internal bool conservar;

		public string tag { get; set; } = "Untagged";

		public int layer { get; set; }

		public GameObject(string name)
		{
			this.name = name;
			componentes.Add(new Transform { gameObject = this });
			Engine.Registrar(this);
		}

		public Transform transform { get { return (Transform)componentes[0]; } }

		public GameObject gameObject { get { return this; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool activeSelf { get { return activo; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.padre)
				{
					if (!t.gameObject.activo)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activo == value)
			{
				return;
			}
			if (value)
			{
				activo = true;
				Engine.Activado(this);
			}
			else
			{
				Engine.Desactivando(this);
				activo = false;
			}
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			componentes.Add(c);
			Engine.ComponenteAnadido(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in componentes)
			{
				if (type.IsInstanceOfType(c) && !c.destruido)
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in componentes)
			{
				if (c.GetType().Name == type && !c.destruido)
				{
					return c;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.ObjetosActivos())
			{
				// Compares the whole name exactly, so a path of parent and child names joined by a
				// slash finds nothing here, unlike Unity, which follows such paths.
				if (go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined simply finds nothing here, unlike Unity, which throws for
			// such a tag.
			foreach (GameObject go in Engine.ObjetosActivos())
			{
				if (go.tag == tag)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> encontrados = new List<GameObject>();
			foreach (GameObject go in Engine.ObjetosActivos())
			{
				if (go.tag == tag)
				{
					encontrados.Add(go);
				}
			}
			return encontrados.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public Collider collider { get { return gameObject.collider; } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool habilitado = true;

		public bool enabled
		{
			get { return habilitado; }
			set
			{
				if (habilitado != value)
				{
					habilitado = value;
					// Only enabling is reported to Engine; turning a behaviour off calls nothing
					// here, while Unity sends OnDisable.
					if (value && gameObject != null && gameObject.activeInHierarchy)
					{
						Engine.Habilitado(this);
					}
				}
			}
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float segundos;

		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour dueno;
		internal readonly IEnumerator rutina;
		internal double hasta;
		internal int fotograma;
		internal bool terminada;

		internal Coroutine(MonoBehaviour dueno, IEnumerator rutina)
		{
			this.dueno = dueno;
			this.rutina = rutina;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despierto;
		internal bool iniciado;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.Avanzar(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			Engine.DetenerCorrutinas(this);
		}
	}

	public class Transform : Component
	{
		internal Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = Vector3.one;

		internal Transform raiz { get { return padre == null ? this : padre.raiz; } }

		public Vector3 lossyScale
		{
			get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.TransformPoint(localPosition); }
			set { localPosition = padre == null ? value : padre.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// Setting the parent keeps the world position and rotation, as the engine does.
		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				bool estaba_activo = gameObject.activeInHierarchy;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = p;
				rotation = r;
				Engine.CambioJerarquia(gameObject, estaba_activo);
			}
		}

		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x != 0f ? l.x / s.x : 0f, s.y != 0f ? l.y / s.y : 0f, s.z != 0f ? l.z / s.z : 0f);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }
	}
}
