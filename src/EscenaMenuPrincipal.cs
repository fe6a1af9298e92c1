/*
 * Runs the main menu from touch input. A touch that begins over one of three GUITexture buttons
 * only sets a pending flag, and the action runs once no finger is on the screen. The actions are
 * loading the game scene, loading the achievements scene, or quitting. Scene loads go through a
 * coroutine that plays the AudioSource clip, waits one second, then loads, so Awake must have
 * cached that AudioSource first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EscenaMenuPrincipal : MonoBehaviour
{
    private bool boton_iniciar_partida_pulsado;
    private bool boton_logros_pulsado;
    private bool boton_salir_pulsado;
    public virtual void Awake()
    {
        efecto_sonido = (AudioSource) GetComponent(typeof(AudioSource));
    }

    public virtual void Update()
    {
        for (int i = 0; i < Input.touchCount; i += 1)
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                input_position = Input.GetTouch(i).position;
                // The else-if chain flags only the first button hit when the buttons overlap, but
                // separate touches in one frame can each flag a different button.
                if (boton_iniciar_partida.HitTest(input_position))
                    boton_iniciar_partida_pulsado = true;
                else
                    if (boton_logros.HitTest(input_position))
                        boton_logros_pulsado = true;
                    else
                        if (boton_salir.HitTest(input_position))
                            boton_salir_pulsado = true;
            }

        // Only one flag is handled per frame, in this order; any other flag still set is handled
        // on a later frame with no touches.
        if (Input.touchCount == 0)
        {
            if (boton_iniciar_partida_pulsado)
            {
                boton_iniciar_partida_pulsado = false;
                StartCoroutine(CargarEscena("Escena_Juego"));
            }
            else
                if (boton_logros_pulsado)
                {
                    boton_logros_pulsado = false;
                    StartCoroutine(CargarEscena("Escena_Logros"));
                }
                else
                    if (boton_salir_pulsado)
                    {
                        boton_salir_pulsado = false;
                        Application.Quit();
                    }
        }
    }

    public virtual IEnumerator CargarEscena(string escena)
    {
        // The flag is never reset, so only the first scene requested here loads; later requests
        // skip both the sound and the load.
        if (!cargando_escena)
        {
            efecto_sonido.PlayOneShot(efecto_sonido.clip, 1);
            cargando_escena = true;
            yield return new WaitForSeconds(1);
            Application.LoadLevel(escena);
        }
    }

    public virtual void Main()
    {
    }

    public GUITexture boton_iniciar_partida;
    public GUITexture boton_logros;
    public GUITexture boton_salir;
    private Vector2 input_position;
    private AudioSource efecto_sonido;
    private bool cargando_escena;
}
