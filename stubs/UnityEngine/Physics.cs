// Stand-in for the Unity engine's physics and camera: box colliders, the character controller,
// triggers, ray casts, the perspective camera and Object.Instantiate's copy of an object tree.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		const float holgura = 1e-3f;

		public bool enabled { get; set; } = true;

		public bool isTrigger { get; set; }

		internal virtual void Caja(out Vector3 min, out Vector3 max)
		{
			min = max = transform.position;
		}

		internal bool Solido { get { return Activo && !isTrigger; } }

		internal bool Activo { get { return enabled && !destruido && gameObject.activeInHierarchy; } }

		internal static bool Solapan(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
		{
			return amin.x < bmax.x - holgura && bmin.x < amax.x - holgura
				&& amin.y < bmax.y - holgura && bmin.y < amax.y - holgura
				&& amin.z < bmax.z - holgura && bmin.z < amax.z - holgura;
		}

		internal bool Solapa(Collider otro)
		{
			Caja(out Vector3 amin, out Vector3 amax);
			otro.Caja(out Vector3 bmin, out Vector3 bmax);
			return Solapan(amin, amax, bmin, bmax);
		}
	}

	/// <summary>An axis-aligned box about the object's position, scaled by its scale; rotation is ignored.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;

		internal override void Caja(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(s, center);
			Vector3 m = Vector3.Scale(s, size) * 0.5f;
			m = new Vector3(Math.Abs(m.x), Math.Abs(m.y), Math.Abs(m.z));
			min = c - m;
			max = c + m;
		}
	}

	/// <summary>A box of 2 radius x height x 2 radius that moves axis by axis and stops at solid colliders.</summary>
	public class CharacterController : Collider
	{
		[NonSerialized]
		internal List<Collider> dentro = new List<Collider>();

		public float height { get; set; } = 2f;

		public float radius { get; set; } = 0.5f;

		public bool isGrounded { get; private set; }

		internal override void Caja(out Vector3 min, out Vector3 max)
		{
			Vector3 m = new Vector3(radius, height / 2f, radius);
			min = transform.position - m;
			max = transform.position + m;
		}

		public CollisionFlags Move(Vector3 motion)
		{
			CollisionFlags choques = CollisionFlags.None;
			for (int eje = 0; eje < 3; eje++)
			{
				float d = eje == 0 ? motion.x : eje == 1 ? motion.y : motion.z;
				if (d == 0f)
				{
					continue;
				}
				Caja(out Vector3 min, out Vector3 max);
				Vector3 paso = eje == 0 ? new Vector3(d, 0f, 0f) : eje == 1 ? new Vector3(0f, d, 0f) : new Vector3(0f, 0f, d);
				Vector3 bmin = Vector3.Min(min, min + paso), bmax = Vector3.Max(max, max + paso);
				foreach (Collider c in Physics.Colisionadores())
				{
					if (c == this || c is CharacterController || !c.Solido)
					{
						continue;
					}
					c.Caja(out Vector3 cmin, out Vector3 cmax);
					if (!Solapan(bmin, bmax, cmin, cmax) || Solapan(min, max, cmin, cmax))
					{
						continue;
					}
					float tope = d > 0f ? Eje(cmin, eje) - Eje(max, eje) : Eje(cmax, eje) - Eje(min, eje);
					if (Math.Abs(tope) < Math.Abs(d))
					{
						d = d > 0f ? Math.Max(tope, 0f) : Math.Min(tope, 0f);
						choques |= eje != 1 ? CollisionFlags.Sides : paso.y < 0f ? CollisionFlags.Below : CollisionFlags.Above;
					}
				}
				Vector3 p = transform.position;
				transform.position = eje == 0 ? new Vector3(p.x + d, p.y, p.z) : eje == 1 ? new Vector3(p.x, p.y + d, p.z) : new Vector3(p.x, p.y, p.z + d);
			}
			isGrounded = (choques & CollisionFlags.Below) != 0;
			return choques;
		}

		static float Eje(Vector3 v, int eje) { return eje == 0 ? v.x : eje == 1 ? v.y : v.z; }

		/// <summary>Sends OnTriggerEnter and OnTriggerExit to the triggers it comes to overlap or leaves.</summary>
		internal void Disparadores()
		{
			List<Collider> ahora = new List<Collider>();
			if (Activo)
			{
				foreach (Collider c in Physics.Colisionadores())
				{
					if (c != this && c.isTrigger && c.Activo && c.Solapa(this))
					{
						ahora.Add(c);
					}
				}
			}
			// Only the trigger's own scripts get OnTriggerEnter and OnTriggerExit here; Unity also
			// sends them to the scripts on the controller's object.
			foreach (Collider c in ahora)
			{
				if (!dentro.Contains(c))
				{
					Physics.Avisar(c, "OnTriggerEnter", this);
				}
			}
			foreach (Collider c in dentro)
			{
				if (!ahora.Contains(c) && c.Activo)
				{
					Physics.Avisar(c, "OnTriggerExit", this);
				}
			}
			dentro = ahora;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public struct LayerMask
	{
		int valor;

		public static implicit operator LayerMask(int intVal) { return new LayerMask { valor = intVal }; }

		public static implicit operator int(LayerMask mask) { return mask.valor; }
	}

	public static class Physics
	{
		internal static readonly List<Collider> colisionadores = new List<Collider>();

		internal static Collider[] Colisionadores() { return colisionadores.ToArray(); }

		internal static void Avisar(Collider receptor, string mensaje, Collider otro)
		{
			foreach (Component c in receptor.gameObject.componentes.ToArray())
			{
				if (c is MonoBehaviour mb && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					Engine.Enviar(mb, mensaje, otro);
				}
			}
		}

		internal static void Disparadores()
		{
			foreach (Collider c in Colisionadores())
			{
				if (c is CharacterController cc)
				{
					cc.Disparadores();
				}
			}
		}

		/// <summary>The nearest collider that the ray enters within the distance; one that holds the origin is passed over.</summary>
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction;
			dir.Normalize();
			float mejor = distance;
			foreach (Collider c in Colisionadores())
			{
				if (!c.Activo || (layerMask & (1 << c.gameObject.layer)) == 0)
				{
					continue;
				}
				c.Caja(out Vector3 min, out Vector3 max);
				if (Entrada(origin, dir, min, max, out float t) && t <= mejor)
				{
					mejor = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}

		static bool Entrada(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float entrada)
		{
			float cerca = float.NegativeInfinity, lejos = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i])
					{
						entrada = 0f;
						return false;
					}
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				cerca = Math.Max(cerca, Math.Min(t1, t2));
				lejos = Math.Min(lejos, Math.Max(t1, t2));
			}
			entrada = cerca;
			return cerca <= lejos && cerca >= 0f;
		}
	}

	/// <summary>A perspective camera looking along its forward axis.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		float Focal { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float f = Focal / l.z;
			return new Vector3(Screen.width / 2f + l.x * f, Screen.height / 2f + l.y * f, l.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 l = new Vector3((position.x - Screen.width / 2f) / Focal, (position.y - Screen.height / 2f) / Focal, 1f);
			Vector3 d = transform.rotation * l;
			d.Normalize();
			return new Ray(transform.position, d);
		}
	}

	public partial class Object
	{
		/// <summary>
		/// Copies the object's whole tree with its components and their field values; references inside
		/// the tree point to the copies and each Renderer gets its own Material.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast throws InvalidCastException when a component is passed, while Unity's
			// Instantiate also accepts a component and returns the copy of that component.
			GameObject modelo = (GameObject)original;
			Dictionary<Object, Object> copias = new Dictionary<Object, Object>();
			GameObject copia = null;
			Engine.SinMensajes(() =>
			{
				copia = Copiar(modelo, null, copias);
				foreach (KeyValuePair<Object, Object> par in copias)
				{
					if (par.Key is Component c)
					{
						CopiarCampos(c, (Component)par.Value, copias);
					}
				}
			});
			copia.transform.localPosition = position;
			copia.transform.localRotation = rotation;
			Engine.DespertarCopia(copia);
			return copia;
		}

		static GameObject Copiar(GameObject modelo, Transform padre, Dictionary<Object, Object> copias)
		{
			GameObject go = new GameObject(padre == null ? modelo.name + "(Clone)" : modelo.name);
			go.tag = modelo.tag;
			go.layer = modelo.layer;
			go.activo = modelo.activo;
			copias[modelo] = go;
			copias[modelo.transform] = go.transform;
			if (padre != null)
			{
				go.transform.padre = padre;
				padre.hijos.Add(go.transform);
			}
			foreach (Component c in modelo.componentes)
			{
				if (!(c is Transform))
				{
					Component nuevo = (Component)Activator.CreateInstance(c.GetType(), true);
					nuevo.gameObject = go;
					go.componentes.Add(nuevo);
					copias[c] = nuevo;
				}
			}
			foreach (Component c in modelo.componentes)
			{
				if (!(c is Transform))
				{
					Engine.ComponenteAnadido((Component)copias[c]);
				}
			}
			foreach (Transform hijo in modelo.transform.hijos)
			{
				Copiar(hijo.gameObject, go.transform, copias);
			}
			return go;
		}

		static readonly HashSet<Type> propios = new HashSet<Type> { typeof(Object), typeof(Component), typeof(MonoBehaviour), typeof(Transform) };

		static void CopiarCampos(Component de, Component a, Dictionary<Object, Object> copias)
		{
			for (Type t = de.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				if (propios.Contains(t))
				{
					continue;
				}
				// Every instance field not marked NonSerialized is copied, private ones included,
				// whereas Unity copies only serialized fields: public ones and those marked
				// SerializeField.
				foreach (FieldInfo campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!campo.IsDefined(typeof(NonSerializedAttribute)))
					{
						campo.SetValue(a, Traducir(campo.GetValue(de), copias));
					}
				}
			}
			if (de is Transform tde)
			{
				Transform ta = (Transform)a;
				ta.localPosition = tde.localPosition;
				ta.localRotation = tde.localRotation;
				ta.localScale = tde.localScale;
			}
			else if (de is Renderer rde)
			{
				((Renderer)a).material = new Material { name = rde.material.name, color = rde.material.color };
			}
		}

		static object Traducir(object valor, Dictionary<Object, Object> copias)
		{
			if (valor is Object o && copias.TryGetValue(o, out Object copia))
			{
				return copia;
			}
			if (valor is Array arreglo && typeof(Object).IsAssignableFrom(arreglo.GetType().GetElementType()))
			{
				Array nuevo = (Array)arreglo.Clone();
				for (int i = 0; i < nuevo.Length; i++)
				{
					nuevo.SetValue(Traducir(nuevo.GetValue(i), copias), i);
				}
				return nuevo;
			}
			return valor;
		}
	}
}
