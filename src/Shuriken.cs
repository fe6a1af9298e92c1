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
        direccion = Vector3.right;
        transform.Translate(direccion * velocidad * Time.deltaTime);
    }

    #endregion
}
