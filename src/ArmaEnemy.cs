using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases.
/// </summary>
[System.Serializable]
public class ArmaEnemy : MonoBehaviour
{
    #region Sistema de coordenadas

    /// <summary>
    /// Sistema de coordenadas.
    /// </summary>
    private RaycastHit hit;

    #endregion

    #region Owner

    /// <summary>
    /// Script del 'Controlador de la bola'.
    /// </summary>
    private ControlNinja script_control_player;

    /// <summary>
    /// Objeto del 'Player'.
    /// </summary>
    private GameObject player;

    /// <summary>
    /// AudioSource del sonido de muerte del jugador.
    /// </summary>
    private AudioSource sound_player_muerto;

    /// <summary>
    /// AudioSource del sonido de la explosión.
    /// </summary>
    private AudioSource sound_explosion;
    #endregion

    #region Proporciones

    /// <summary>
    /// Distancia de obtención del 'Raycast'.
    /// </summary>
    public float distancia_raycast;

    /// <summary>
    /// Variable que define si es explosiva o no.
    /// </summary>
    public bool explosivo;

    /// <summary>
    /// Booleano para desactiva raycast.
    /// </summary>
    private bool desactivar_raycast;

    /// <summary>
    /// Layers
    /// </summary>
    private LayerMask layermask;

    /// <summary>
    /// Script del 'PoolManager'
    /// </summary>
    private PoolManager script_pool_manager;

    #endregion
    #region Métodos

    /// <summary>
    /// Start.
    /// </summary>
    public void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        sound_player_muerto = (AudioSource) GameObject.Find("SonidoMuertePlayer").GetComponent(typeof(AudioSource));
        script_pool_manager = (PoolManager) GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
        script_control_player = (ControlNinja) player.GetComponent(typeof(ControlNinja));
        // Layer mask ~1024 clears bit 10, so the ray ignores layer 10 and ignores every other
        // enemy weapon that casts it.
        layermask = ~ 1024; // sin recibir raycast enemigos
    }

    /// <summary>
    /// Fixed update
    /// </summary>
    public void FixedUpdate()
    {
        Vector3 direccion = transform.TransformDirection(Vector3.right);
        // Once the player is hit, desactivar_raycast stays true for the lifetime of this
        // component, so each enemy weapon can kill at most once.
        if (Physics.Raycast(transform.position, direccion, out hit, distancia_raycast, layermask)
        && !desactivar_raycast)
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                // inhabilitar raycast
                desactivar_raycast = true;
                // Efecto sangre
                EfectoSangre(hit.collider.gameObject);
                // desaparecer objeto enemigo
                if (explosivo)
                {
                    // Explosive weapons show the explosion on themselves and respawn only if they
                    // have a DesactivarAutomatico; others stay where they are.
                    EfectoExplosion(gameObject);
                    if (gameObject.GetComponent(typeof(DesactivarAutomatico)))
                        ((DesactivarAutomatico) gameObject.GetComponent(typeof(DesactivarAutomatico))).Respawn();
                }
                // muerte bola si no está muerta ya
                if ( ! script_control_player.GetEstaMuerto()) {
                    // The player may already be dead from another source; checking first avoids
                    // playing the death sound twice.
                    script_control_player.CambiarEstado("Muerto");
                    sound_player_muerto.PlayOneShot(sound_player_muerto.clip);
                }
            }
        }
    }
    
    /// <summary>
    /// Efecto de sangre.
    /// </summary>
    /// <param name="punto">Objeto donde aparece.</param>
    public void EfectoSangre(GameObject punto)
    {
        // Random.Range with int arguments excludes the upper bound, so efecto is 0, 1 or 2 and one
        // of the three branches always runs.
        int efecto = UnityEngine.Random.Range(0, 3);
        if (efecto == 0)
            script_pool_manager.ActivarEfectoSangre_0(punto);
        else if (efecto == 1)
            script_pool_manager.ActivarEfectoSangre_1(punto);
        else if (efecto == 2)
            script_pool_manager.ActivarEfectoSangre_2(punto);
    }
    
    /// <summary>
    /// Explosión.
    /// </summary>
    /// <param name="punto">Orientación por la cuál aparece.</param>
    public void EfectoExplosion(GameObject punto)
    {
        script_pool_manager.ActivarExplosion(punto);
    }

    #endregion
}
