/*
 * Shows an intro screen with Unity's immediate-mode GUI. Awake sizes the skin's label and button
 * styles and the window rectangle from the screen size and sets the title text. OnGUI then draws a
 * layout window each frame, holding that text and one button. Pressing the button plays a sound
 * and loads the main scene one second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Escena_Intro : MonoBehaviour
{
    public Escena_Intro()
    {
        // Starting with an empty string keeps the label text non-null until Awake sets it.
        texto = string.Empty;
    }

    public virtual void Awake()
    {
        efecto_sonido = (AudioSource) GetComponent(typeof(AudioSource));
        EstablecerParametrosOnGUI();
        texto = "NINJA MASTER\n\nCombate en el Dojo";
    }

    public virtual void EstablecerParametrosOnGUI()
    {
        MiSkin.label.alignment = TextAnchor.MiddleCenter;
        MiSkin.label.normal.background = null;
        // Font sizes scale with screen width using integer division; at 800 pixels wide the label
        // font is 40 and the button font is 26.
        MiSkin.label.fontSize = Screen.width / 20;
        MiSkin.button.fontSize = Screen.width / 30;
        MiSkin.button.fixedHeight = Screen.height * 0.1f;
        MiSkin.button.margin.bottom = (int) (Screen.height * 0.05f);
        MiSkin.label.fixedHeight = Screen.height * 0.6f;
        MiSkin.label.padding.left = 0;
        MiSkin.button.padding.left = 0;
        ancho_window = Screen.width * 0.7f;
        alto_window = Screen.height * 0.5f;
        // The window is centred horizontally; at 800 pixels wide it is 560 wide and starts at x =
        // 400 − 280 = 120.
        pos_x_window = Screen.width / 2 - ancho_window / 2;
        pos_y_window = Screen.height * 0.1f;
        window_rect = new Rect(pos_x_window, pos_y_window, ancho_window, alto_window);
    }

    public virtual void OnGUI()
    {
        GUI.skin = MiSkin;
        // The returned rectangle is stored so the window keeps its position and size between
        // frames.
        window_rect = GUILayout.Window(0, window_rect, DoMyWindow, string.Empty);
    }

    public virtual void DoMyWindow(int windowID)
    {
        GUILayout.BeginVertical();
        GUILayout.Label(texto);
        if (GUILayout.Button("PULSE PARA CONTINUAR"))
        {
            // The sound plays on every press, even after a load has begun, because only the
            // coroutine checks cargando_escena.
            efecto_sonido.PlayOneShot(efecto_sonido.clip);
            StartCoroutine(CargarEscena("Escena_Principal"));
        }

        GUILayout.EndVertical();
    }

    public virtual IEnumerator CargarEscena(string escena)
    {
        if (!cargando_escena)
        {
            cargando_escena = true;
            yield return new WaitForSeconds(1);
            Application.LoadLevel(escena);
        }
    }

    public virtual void Main()
    {
    }

    public GUISkin MiSkin;
    private Rect window_rect;
    private float ancho_window;
    private float alto_window;
    private float pos_x_window;
    private float pos_y_window;
    private string texto;
    private AudioSource efecto_sonido;
    private bool cargando_escena;
}
