using UnityEngine;

/// <summary>
/// Performs a periodic rotation on an entity based on a set velocity and rotation angle
/// angulo_maximo indicates how far it leans to the left and right
/// </summary>
[System.Serializable]
public class GiroPeriodico : MonoBehaviour {

	// declaring public variables
	public float velocidad_rotacion;
	public float angulo_maximo;

	// updates the object's rotation with time
	public virtual void Update()
	{
		// Time.time makes the angle absolute, not accumulated: a speed of 2 gives a full swing
		// period of pi seconds, peaking at angulo_maximo degrees.
		this.transform.localRotation = Quaternion.Euler(0, 0, Mathf.Sin(Time.time * velocidad_rotacion) * angulo_maximo);
	}

	public virtual void Main () {}
}
