using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases
/// </summary>
[System.Serializable]
public class Pruebas : MonoBehaviour
{
    #region Métodos

    /// <summary>
    /// Método Start
    /// </summary>
    public void Start()
    {
    }

    /// <summary>
    /// Método FixedUpdate
    /// </summary>
    public void FixedUpdate()
    {
    }

    #endregion
}
