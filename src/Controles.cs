/*
 * Finds six on-screen control objects by name when the component wakes, then lays them out once as
 * semi-transparent squares sized from the current screen. Each GUITexture keeps its colour but
 * gets alpha 0.2. Its transform is zeroed, so only the pixel inset places it. Four buttons share a
 * bottom row. The jump and pick-up buttons are stacked above it, using the left button's y and the
 * jump button's height, so those two must be set before them. Awake calls the layout once, so a
 * later change of screen size needs another call to SituarControles.
 */
using System;
using UnityEngine;

[Serializable]
public class Controles : MonoBehaviour
{
	private GameObject BotonATAQUE_1;

	private GameObject BotonATAQUE_2;

	private GameObject BotonIZQUIERDA;

	private GameObject BotonDERECHA;

	private GameObject BotonSALTO;

	private GameObject BotonRECOGER;

	public virtual void Awake()
	{
		// GameObject.Find returns null when no active object has that name, and SituarControles
		// would then throw on GetComponent, so these six objects must be active in the scene at
		// Awake.
		BotonATAQUE_1 = GameObject.Find("ControlATAQUE_1");
		BotonATAQUE_2 = GameObject.Find("ControlATAQUE_2");
		BotonDERECHA = GameObject.Find("ControlDERECHA");
		BotonIZQUIERDA = GameObject.Find("ControlIZQUIERDA");
		BotonSALTO = GameObject.Find("ControlSALTO");
		BotonRECOGER = GameObject.Find("ControlRECOGER");
		// The layout reads all six references, so it must follow the lookups.
		SituarControles();
	}

	public virtual void DesactivarControles()
	{
	}

	public virtual void SituarControles()
	{
		GUITexture boton_ataque_1 = (GUITexture)BotonATAQUE_1.GetComponent(typeof(GUITexture));
		GUITexture boton_ataque_2 = (GUITexture)BotonATAQUE_2.GetComponent(typeof(GUITexture));
		GUITexture boton_derecha = (GUITexture)BotonDERECHA.GetComponent(typeof(GUITexture));
		GUITexture boton_izquierda = (GUITexture)BotonIZQUIERDA.GetComponent(typeof(GUITexture));
		GUITexture boton_salto = (GUITexture)BotonSALTO.GetComponent(typeof(GUITexture));
		GUITexture boton_recoger = (GUITexture)BotonRECOGER.GetComponent(typeof(GUITexture));
		// Only alpha changes; each texture keeps its own RGB.
		float transparencia = 0.2f;
		// Color is a struct, so each button's colour is copied, edited and written back; editing
		// the copy alone would change nothing.
		Color color = boton_ataque_1.guiTexture.color;
		color.a = transparencia;
		boton_ataque_1.guiTexture.color = color;
		color = boton_ataque_2.guiTexture.color;
		color.a = transparencia;
		boton_ataque_2.guiTexture.color = color;
		color = boton_izquierda.guiTexture.color;
		color.a = transparencia;
		boton_izquierda.guiTexture.color = color;
		color = boton_derecha.guiTexture.color;
		color.a = transparencia;
		boton_derecha.guiTexture.color = color;
		color = boton_salto.guiTexture.color;
		color.a = transparencia;
		boton_salto.guiTexture.color = color;
		color = boton_recoger.guiTexture.color;
		color.a = transparencia;
		boton_recoger.guiTexture.color = color;
		// With position and scale at zero, the legacy GUITexture is drawn only by pixelInset, in
		// screen pixels from the bottom-left corner.
		boton_ataque_1.transform.position = Vector3.zero;
		boton_ataque_1.transform.localScale = Vector3.zero;
		// Rect is also a struct, so every field goes through read, edit and write-back. Height is
		// read after the new width is stored, which makes the button square. On a 1280×720 screen,
		// width and height are 1280/8.5 ≈ 150.6, x = 0.725×1280 = 928 and y = 0.015×720 = 10.8.
		Rect pixelInset = boton_ataque_1.guiTexture.pixelInset;
		pixelInset.width = Screen.width / 8.5f;
		boton_ataque_1.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_1.guiTexture.pixelInset;
		pixelInset.height = boton_ataque_1.guiTexture.pixelInset.width;
		boton_ataque_1.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_1.guiTexture.pixelInset;
		pixelInset.x = Screen.width * 0.725f;
		boton_ataque_1.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_1.guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.015f;
		boton_ataque_1.guiTexture.pixelInset = pixelInset;
		boton_ataque_2.transform.position = Vector3.zero;
		boton_ataque_2.transform.localScale = Vector3.zero;
		pixelInset = boton_ataque_2.guiTexture.pixelInset;
		pixelInset.width = Screen.width / 8.5f;
		boton_ataque_2.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_2.guiTexture.pixelInset;
		pixelInset.height = boton_ataque_2.guiTexture.pixelInset.width;
		boton_ataque_2.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_2.guiTexture.pixelInset;
		// At 0.865 of the width, 1107.2 on a 1280-wide screen, this button sits about 28.6 px to
		// the right of the first attack button, which ends at 928 + 150.6.
		pixelInset.x = Screen.width * 0.865f;
		boton_ataque_2.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_ataque_2.guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.015f;
		boton_ataque_2.guiTexture.pixelInset = pixelInset;
		boton_derecha.transform.position = Vector3.zero;
		boton_derecha.transform.localScale = Vector3.zero;
		pixelInset = boton_derecha.guiTexture.pixelInset;
		pixelInset.width = Screen.width / 8.5f;
		boton_derecha.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_derecha.guiTexture.pixelInset;
		pixelInset.height = boton_derecha.guiTexture.pixelInset.width;
		boton_derecha.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_derecha.guiTexture.pixelInset;
		// The left button sits at 0.01 and the right at 0.15 of the width. On 1280 that is 12.8
		// and 192, which leaves the same 28.6 px gap as between the attack buttons.
		pixelInset.x = Screen.width * 0.15f;
		boton_derecha.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_derecha.guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.015f;
		boton_derecha.guiTexture.pixelInset = pixelInset;
		boton_izquierda.transform.position = Vector3.zero;
		boton_izquierda.transform.localScale = Vector3.zero;
		pixelInset = boton_izquierda.guiTexture.pixelInset;
		pixelInset.width = Screen.width / 8.5f;
		boton_izquierda.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_izquierda.guiTexture.pixelInset;
		pixelInset.height = boton_izquierda.guiTexture.pixelInset.width;
		boton_izquierda.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_izquierda.guiTexture.pixelInset;
		pixelInset.x = Screen.width * 0.01f;
		boton_izquierda.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_izquierda.guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.015f;
		boton_izquierda.guiTexture.pixelInset = pixelInset;
		boton_salto.transform.position = Vector3.zero;
		boton_salto.transform.localScale = Vector3.zero;
		pixelInset = boton_salto.guiTexture.pixelInset;
		pixelInset.width = Screen.width / 8.5f;
		boton_salto.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_salto.guiTexture.pixelInset;
		pixelInset.height = boton_salto.guiTexture.pixelInset.width;
		boton_salto.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_salto.guiTexture.pixelInset;
		// Same x as the second attack button, so jump sits in the column above it.
		pixelInset.x = Screen.width * 0.865f;
		boton_salto.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_salto.guiTexture.pixelInset;
		// The row's y plus 1.1 button heights. On 1280×720 that is 10.8 + 1.1×150.6 ≈ 176.5,
		// leaving a gap of a tenth of a button above attack 2.
		pixelInset.y = boton_izquierda.guiTexture.pixelInset.y + boton_salto.guiTexture.pixelInset.height * 1.1f;
		boton_salto.guiTexture.pixelInset = pixelInset;
		boton_recoger.transform.position = Vector3.zero;
		boton_recoger.transform.localScale = Vector3.zero;
		pixelInset = boton_recoger.guiTexture.pixelInset;
		// Screen.width is an int, so this is integer division: 1280/10 = 128, and 1285 also gives
		// 128. The result is smaller than the other buttons.
		pixelInset.width = Screen.width / 10;
		boton_recoger.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_recoger.guiTexture.pixelInset;
		pixelInset.height = boton_recoger.guiTexture.pixelInset.width;
		boton_recoger.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_recoger.guiTexture.pixelInset;
		pixelInset.x = Screen.width * 0.865f;
		boton_recoger.guiTexture.pixelInset = pixelInset;
		pixelInset = boton_recoger.guiTexture.pixelInset;
		// This depends on the jump height already set above. It gives 10.8 + 2.5×150.6 ≈ 387.3,
		// about 60 px above the top of the jump button at 327.1.
		pixelInset.y = boton_izquierda.guiTexture.pixelInset.y + boton_salto.guiTexture.pixelInset.height * 2.5f;
		boton_recoger.guiTexture.pixelInset = pixelInset;
	}

	public virtual void Main()
	{
	}
}
