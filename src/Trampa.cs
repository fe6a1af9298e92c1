using System;
using UnityEngine;

/// <summary>
/// Instrucción para no encontrar fallos al serializar clases
/// </summary>
[System.Serializable]
public class Trampa : MonoBehaviour
{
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
    /// Booleano para saber si la trampa es explosiva o no.
    /// </summary>
    public bool explosiva;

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
        // Needs a "Player" tag and objects named "SonidoMuertePlayer" and "PoolManager" in the
        // scene; a missing one fails here.
        player = GameObject.FindGameObjectWithTag("Player");
        sound_player_muerto = (AudioSource) GameObject.Find("SonidoMuertePlayer").GetComponent(typeof(AudioSource));
        script_pool_manager = (PoolManager) GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
        script_control_player = (ControlNinja) player.GetComponent(typeof(ControlNinja));
    }

    /// <summary>
    /// On Trigger Enter.
    /// </summary>
    /// <param name="other">Colisión.</param>
    public void OnTriggerEnter(Collider other)
    {
        // Matar a la bola
        if (other.collider.gameObject.tag == "Player" && ! script_control_player.GetEstaMuerto() )
        {
            // An explosive trap shows the explosion and is destroyed at the end of the frame; the
            // blood and death below still run in this call.
            if (explosiva)
            {
                EfectoExplosion(gameObject);
                Destroy(gameObject);
            }
            // The dead check above means a trap that is not explosive stays in place but cannot
            // kill the player again while he is dead.
            EfectoSangre(other.collider.gameObject);
            script_control_player.CambiarEstado("Muerto");
            // The sound is played once for each kill, from the shared death AudioSource found at
            // Start.
            sound_player_muerto.PlayOneShot(sound_player_muerto.clip);
        }
    }
    
    /// <summary>
    /// Explosión.
    /// </summary>
    /// <param name="punto">Orientación por la cuál aparece.</param>
    public void EfectoExplosion(GameObject punto)
    {
        script_pool_manager.ActivarExplosion(punto);
    }

    /// <summary>
    /// Efecto de sangre.
    /// </summary>
    /// <param name="punto">Objeto donde aparece.</param>
    public void EfectoSangre(GameObject punto)
    {
        // The upper bound is excluded, so each of the three blood effects has an equal chance.
        int efecto = UnityEngine.Random.Range(0, 3);
        if (efecto == 0)
            script_pool_manager.ActivarEfectoSangre_0(punto);
        else if (efecto == 1)
            script_pool_manager.ActivarEfectoSangre_1(punto);
        else if (efecto == 2)
            script_pool_manager.ActivarEfectoSangre_2(punto);
    }
    #endregion
}
