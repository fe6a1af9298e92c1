using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases
/// </summary>
[System.Serializable]
public class Arma : MonoBehaviour
{
    #region Proporciones

    /// <summary>
    /// Sistema de coordenadas.
    /// </summary>
    private RaycastHit hit;

    /// <summary>
    /// Distancia de obtención del 'Raycast'.
    /// </summary>
    public float distancia_raycast;

    /// <summary>
    /// Valor del perjuicio causado por la arma.
    /// </summary>
    public int damage;

    /// <summary>
    /// Booleano para activar un arma.
    /// </summary>
    private bool activar_arma;

    #endregion

    #region Métodos

    /// <summary>
    /// Fixed update
    /// </summary>
    public void FixedUpdate()
    {
        // The weapon only deals damage while armed; it disarms itself after the first enemy hit,
        // so one activation hurts at most one enemy once.
        if (activar_arma)
        {
            Vector3 direccion = transform.TransformDirection(Vector3.right);
            if (Physics.Raycast (transform.position, direccion, out hit, distancia_raycast))
            {
                if (hit.collider.gameObject.tag == "Enemy")
                {
                    // Disarming before applying damage stops the next physics step from hitting
                    // the same enemy again while the ray still touches it.
                    activar_arma = false;
                    hit.collider.gameObject.GetComponent<DamageManagerEnemy>().AplicarDamage(damage);
                }
            }
        }
    }

    /// <summary>
    /// Método local de arma.
    /// </summary>
    public void ActivarArma()
    {
        activar_arma = true;
    }

    /// <summary>
    /// Méto local de arma que desactiva el arma.
    /// </summary>
    /// <param name="t">Tiempo.</param>
    public IEnumerator DesactivarArma(float t)
    {
        // esperar x tiempo
        yield return new WaitForSeconds(t);
        // If the weapon already hit something, it is already off, so the timer does nothing.
        if (activar_arma) // si aún continua activada.
        activar_arma = false;
    }

    #endregion
}
