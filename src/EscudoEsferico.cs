using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases.
/// </summary>
[System.Serializable]
public class EscudoEsferico : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Booleano del sentido de la rotación.
    /// </summary>
    public bool RotacionIzquierda;

    /// <summary>
    /// Escala máxima permitida del escudo.
    /// </summary>
    public int MaximoSize;

    /// <summary>
    /// Valor de aumento. (-1 - 0 - 1).
    /// </summary>
    public int ValorAumento;
    #endregion

    #region Métodos

    /// <summary>
    /// Update
    /// </summary>
    public void Update()
    {
        // Below scale 1.5 the shield grows; at or above MaximoSize it stops. Between them
        // ValorAumento keeps whatever value it was set to, including the inspector value.
        if (!(transform.localScale.x >= 1.5f))
            ValorAumento = 1;
        else if (!(transform.localScale.x < MaximoSize))
            ValorAumento = 0;
        Vector3 escala = this.transform.localScale;
        // All three axes change by the same amount, so a uniform shield stays uniform: at 1 unit
        // per second it grows 0.5 in half a second.
        escala.x += ValorAumento * Time.deltaTime;
        escala.y += ValorAumento * Time.deltaTime;
        escala.z += ValorAumento * Time.deltaTime;
        this.transform.localScale = escala;
        // Turns at 50 degrees per second around the local up axis; the sign chooses the direction.
        if (RotacionIzquierda)
        this.transform.Rotate(Vector3.up * 50 * Time.deltaTime);
        else
        this.transform.Rotate(-Vector3.up * 50 * Time.deltaTime);
    }

    #endregion
}
