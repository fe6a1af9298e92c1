/*
 * Spins the object around its negative local z axis at velocidad_rotacion degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionSalto : MonoBehaviour {

    /// <summary>
    /// Velocidad de rotación.
    /// </summary>
    public float velocidad_rotacion;

    public void Update () {
	   transform.Rotate(-Vector3.forward*velocidad_rotacion* Time.deltaTime );
	}
}
