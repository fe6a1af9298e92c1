using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases
/// </summary>
[System.Serializable]
public class Shuriken : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Velocidad del Shuriken.
    /// </summary>
    public float velocidad;

    /// <summary>
    /// Vector3 de dirección.
    /// </summary>
    private Vector3 direccion;

    #endregion

    #region Métodos

    /// <summary>
    /// Método Update de Shuriken.
    /// </summary>
    public void Update()
    {
        // Translate already works in local space, so the transformed direction is applied a second
        // time; the path depends on the current rotation.
        direccion = transform.TransformDirection(transform.right);
        transform.Translate(direccion * velocidad * Time.deltaTime);
    }

    #endregion
}
