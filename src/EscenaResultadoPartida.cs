/*
 * Shows and saves the result of a finished match. Awake restores normal time scale and volume and
 * sets the menu-music flag. Start then runs its steps in a fixed order. Experience is added first,
 * because the rank reads the new total. The record is updated before the labels, because the
 * labels read the stored record back. The background texture comes from the active challenge.
 * Lifting the finger after touching the back button loads the interstitial scene once the button
 * sound has finished.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EscenaResultadoPartida : MonoBehaviour
{
    public virtual void Awake()
    {
        VariablesGlobales.reproducir_musica_menus = true;
        // WaitForSeconds uses scaled time, so a time scale of 0 left over from the match would
        // stall the scene-load wait forever.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        efecto_sonido_boton = (AudioSource) GetComponent(typeof(AudioSource));
    }

    public virtual void Start()
    {
        EstablecerExperiencia();
        EstablecerRecordEscenario();
        EstablecerRangoNinja();
        AjustarGUI();
        EstablecerTexturaEscenario();
    }

    public virtual void Update()
    {
        // A touch only records the press; the scene change waits until every finger is lifted.
        for (int i = 0; i < Input.touchCount; i += 1)
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                input_position = Input.GetTouch(i).position;
                if (boton_atras.HitTest(input_position))
                    boton_atras_pulsado = true;
            }

        // The pressed flag is never cleared, so the coroutine is started again every frame after
        // release, and the cargando_escena guard ignores all but the first.
        if (Input.touchCount == 0 && boton_atras_pulsado)
            StartCoroutine(CargarEscena("Escena_Intermedia_Intersticial"));
    }

    public virtual void EstablecerTexturaEscenario()
    {
        // desafio_activo is used directly as an index and must be less than the array length.
        guitexture_escenario.texture = array_texturas_escenarios[VariablesGlobales.desafio_activo];
    }

    public virtual void EstablecerExperiencia()
    {
        // The reward is 50 per level reached; for example, level 7 earns 350 EXP.
        experiencia_conseguida = VariablesGlobales.nivel * 50;
        // GetInt returns 0 for a missing key, so the first result stores just the amount earned
        // here.
        PlayerPrefs.SetInt("EXP", PlayerPrefs.GetInt("EXP") + experiencia_conseguida);
        experiencia_total = PlayerPrefs.GetInt("EXP");
    }

    public virtual void EstablecerRangoNinja()
    {
        // Thresholds are checked from highest to lowest, so the first match wins. For example,
        // 12,000 EXP gives rank 3, 5,000 gives rank 2 and 4,999 gives rank 1.
        if (experiencia_total >= 50000)
            PlayerPrefs.SetInt("RangoNinja", 5);
        else
            if (experiencia_total >= 30000)
                PlayerPrefs.SetInt("RangoNinja", 4);
            else
                if (experiencia_total >= 10000)
                    PlayerPrefs.SetInt("RangoNinja", 3);
                else
                    if (experiencia_total >= 5000)
                        PlayerPrefs.SetInt("RangoNinja", 2);
                    else
                        PlayerPrefs.SetInt("RangoNinja", 1);
    }

    public virtual void EstablecerRecordEscenario()
    {
        // The check is strictly greater, so equalling the record writes nothing. A challenge with
        // no saved record reads as 0, so any level above 0 becomes its first record.
        if (VariablesGlobales.nivel > PlayerPrefs.GetInt("Record_Escenario_" + VariablesGlobales.desafio_activo))
            PlayerPrefs.SetInt("Record_Escenario_" + VariablesGlobales.desafio_activo, VariablesGlobales.nivel);
    }

    public virtual void AjustarGUI()
    {
        guitext_texto_nivel_dojo_alcanzado.text = "Level Dojo: ";
        guitext_texto_record_nivel_dojo_alcanzado.text = "Your level dojo score: ";
        guitext_texto_experiencia_conseguida.text = "Won EXP: ";
        guitext_texto_experiencia_total.text = "Total EXP: ";
        guitext_valor_nivel_dojo_alcanzado.text = VariablesGlobales.nivel.ToString();
        guitext_valor_record_nivel_dojo_alcanzado.text = PlayerPrefs.GetInt("Record_Escenario_" + VariablesGlobales.desafio_activo).ToString();
        guitext_valor_experiencia_conseguida.text = experiencia_conseguida.ToString();
        guitext_valor_experiencia_total.text = experiencia_total.ToString();
    }

    public virtual IEnumerator CargarEscena(string escena)
    {
        if (!cargando_escena)
        {
            cargando_escena = true;
            efecto_sonido_boton.PlayOneShot(efecto_sonido_boton.clip, 1);
            // The wait lasts as long as the clip, so the sound finishes before the new scene
            // replaces this one.
            yield return new WaitForSeconds(efecto_sonido_boton.clip.length);
            Application.LoadLevel(escena);
        }
    }

    public virtual void Main()
    {
    }

    public GUITexture boton_atras;
    private bool boton_atras_pulsado;
    public GUIText guitext_texto_nivel_dojo_alcanzado;
    public GUIText guitext_texto_record_nivel_dojo_alcanzado;
    public GUIText guitext_texto_experiencia_conseguida;
    public GUIText guitext_texto_experiencia_total;
    public GUIText guitext_valor_nivel_dojo_alcanzado;
    public GUIText guitext_valor_record_nivel_dojo_alcanzado;
    public GUIText guitext_valor_experiencia_conseguida;
    public GUIText guitext_valor_experiencia_total;
    public GUITexture guitexture_escenario;
    public Texture2D[] array_texturas_escenarios;
    private int experiencia_total;
    private int experiencia_conseguida;
    private AudioSource efecto_sonido_boton;
    private bool cargando_escena;
    private Vector2 input_position;
}
