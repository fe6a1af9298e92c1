using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases
/// </summary>
[System.Serializable]
public class ArmaContinua : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Ray.
    /// </summary>
    private RaycastHit hit;

    /// <summary>
    /// Script de 'respawn'.
    /// </summary>
    private DesactivarAutomatico script_respawn;

    /// <summary>
    /// Distancia de ray.
    /// </summary>
    public float distancia_raycast;

    /// <summary>
    /// Damage
    /// </summary>
    public int damage;
    
    #endregion

    #region Métodos

    /// <summary>
    /// Método local de Arma Continua.
    /// </summary>
    public void Start()
    {
        // Respawn is called only for objects tagged "Shuriken", so only those need a
        // DesactivarAutomatico.
        script_respawn = (DesactivarAutomatico) GetComponent(typeof(DesactivarAutomatico));
    }

    /// <summary>
    /// Método local de Arma Continua.
    /// </summary>
    public void FixedUpdate()
    {
        if (gameObject.activeSelf)
        {
            // Ray lanzado por la derecha de la bola para comprobar su estado con el objeto del ray.
            Vector3 direccion = transform.TransformDirection(Vector3.right);
            // Casts both to the right and to the left, so an enemy on either side is hit without
            // turning the object around.
            if (Physics.Raycast(transform.position, direccion, out hit, distancia_raycast))
            {
                // Comprobar si el objeto es el enemigo.
                if (hit.collider.gameObject.tag == "Enemy")
                {
                    // Se realiza daño y el arma desaparece.
                    hit.collider.gameObject.GetComponent<DamageManagerEnemy>().AplicarDamage(damage);
                    // Non-shuriken weapons stay active and keep damaging on every physics step
                    // while the ray touches an enemy.
                    if (gameObject.tag == "Shuriken")
                        script_respawn.Respawn();
                }

                // Comprobar si el objeto es un límite y no es un enemigo.
                if (hit.collider.gameObject.tag == "Limite")
                {
                    // El arma desaparece
                    if (gameObject.tag == "Shuriken")
                    script_respawn.Respawn();
                }
           }

            // Ray lanzado por la izquierda de la bola para comprobar su estado con el objeto del ray.
            if (Physics.Raycast(transform.position, -direccion, out hit, distancia_raycast)
                && hit.collider.gameObject.tag == "Enemy")
            {
                // Se realiza daño y el arma desparece
                hit.collider.gameObject.GetComponent<DamageManagerEnemy>().AplicarDamage(damage);
                // A hit on each side in the same step applies damage twice and calls Respawn
                // twice.
                if (gameObject.tag == "Shuriken")
                    script_respawn.Respawn();
            }
        }
    }

    #endregion
}
