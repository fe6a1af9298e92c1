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
		BotonATAQUE_1 = GameObject.Find("ControlATAQUE_1");
		BotonATAQUE_2 = GameObject.Find("ControlATAQUE_2");
		BotonDERECHA = GameObject.Find("ControlDERECHA");
		BotonIZQUIERDA = GameObject.Find("ControlIZQUIERDA");
		BotonSALTO = GameObject.Find("ControlSALTO");
		BotonRECOGER = GameObject.Find("ControlRECOGER");
		SituarControles();
	}

	public virtual void DesactivarControles()
	{
	}

	/// <summary>
	/// Sizes and places six touch buttons in screen pixels, so the layout scales with resolution.
	/// All buttons except RECOGER are square with side Screen.width / 8.5; at 1280 px wide that is
	/// about 150.6 px.
	/// </summary>
	public virtual void SituarControles()
	{
		GUITexture boton_ataque_1 = (GUITexture)BotonATAQUE_1.GetComponent(typeof(GUITexture));
		GUITexture boton_ataque_2 = (GUITexture)BotonATAQUE_2.GetComponent(typeof(GUITexture));
		GUITexture boton_derecha = (GUITexture)BotonDERECHA.GetComponent(typeof(GUITexture));
		GUITexture boton_izquierda = (GUITexture)BotonIZQUIERDA.GetComponent(typeof(GUITexture));
		GUITexture boton_salto = (GUITexture)BotonSALTO.GetComponent(typeof(GUITexture));
		GUITexture boton_recoger = (GUITexture)BotonRECOGER.GetComponent(typeof(GUITexture));
		// Alpha 0.2 keeps the buttons mostly see-through over the game view.
		float transparencia = 0.2f;
		Color color;
		color = boton_ataque_1.guiTexture.color;
		float a;
		a = transparencia;
		color.a = a;
		boton_ataque_1.guiTexture.color = color;
		float transparencia2 = 0.2f;
		Color color2;
		color2 = boton_ataque_2.guiTexture.color;
		float a2;
		a2 = transparencia2;
		color2.a = a2;
		boton_ataque_2.guiTexture.color = color2;
		float transparencia3 = 0.2f;
		Color color3;
		color3 = boton_izquierda.guiTexture.color;
		float a3;
		a3 = transparencia3;
		color3.a = a3;
		boton_izquierda.guiTexture.color = color3;
		float transparencia4 = 0.2f;
		Color color4;
		color4 = boton_derecha.guiTexture.color;
		float a4;
		a4 = transparencia4;
		color4.a = a4;
		boton_derecha.guiTexture.color = color4;
		float transparencia5 = 0.2f;
		Color color5;
		color5 = boton_salto.guiTexture.color;
		float a5;
		a5 = transparencia5;
		color5.a = a5;
		boton_salto.guiTexture.color = color5;
		float transparencia6 = 0.2f;
		Color color6;
		color6 = boton_recoger.guiTexture.color;
		float a6;
		a6 = transparencia6;
		color6.a = a6;
		boton_recoger.guiTexture.color = color6;
		// A GUITexture draws from transform position plus pixelInset; zero position and scale make
		// pixelInset alone set the on-screen rectangle.
		boton_ataque_1.transform.position = ((Vector3)Vector3.zero);
		boton_ataque_1.transform.localScale = ((Vector3)Vector3.zero);
		float width;
		width = (float)Screen.width / 8.5f;
		Rect pixelInset;
		pixelInset = boton_ataque_1.guiTexture.pixelInset;
		pixelInset.width = (float)width;
		boton_ataque_1.guiTexture.pixelInset = pixelInset;
		float width2;
		// Height is read back from the width just stored so every button stays square.
		width2 = (float)boton_ataque_1.guiTexture.pixelInset.width;
		Rect pixelInset2;
		pixelInset2 = boton_ataque_1.guiTexture.pixelInset;
		pixelInset2.height = (float)width2;
		boton_ataque_1.guiTexture.pixelInset = pixelInset2;
		float x;
		// At 0.725 of width plus a width of 1/8.5 (about 0.118), the first attack button ends near
		// 0.84, leaving room for the second at 0.865.
		x = (float)Screen.width * 0.725f;
		Rect pixelInset3;
		pixelInset3 = boton_ataque_1.guiTexture.pixelInset;
		pixelInset3.x = (float)x;
		boton_ataque_1.guiTexture.pixelInset = pixelInset3;
		float y;
		// 1.5% of screen height from the bottom edge; all bottom-row buttons share this y.
		y = (float)Screen.height * 0.015f;
		Rect pixelInset4;
		pixelInset4 = boton_ataque_1.guiTexture.pixelInset;
		pixelInset4.y = (float)y;
		boton_ataque_1.guiTexture.pixelInset = pixelInset4;
		boton_ataque_2.transform.position = ((Vector3)Vector3.zero);
		boton_ataque_2.transform.localScale = ((Vector3)Vector3.zero);
		float width3;
		width3 = (float)Screen.width / 8.5f;
		Rect pixelInset5;
		pixelInset5 = boton_ataque_2.guiTexture.pixelInset;
		pixelInset5.width = (float)width3;
		boton_ataque_2.guiTexture.pixelInset = pixelInset5;
		float width4;
		width4 = (float)boton_ataque_2.guiTexture.pixelInset.width;
		Rect pixelInset6;
		pixelInset6 = boton_ataque_2.guiTexture.pixelInset;
		pixelInset6.height = (float)width4;
		boton_ataque_2.guiTexture.pixelInset = pixelInset6;
		float x2;
		x2 = (float)Screen.width * 0.865f;
		Rect pixelInset7;
		pixelInset7 = boton_ataque_2.guiTexture.pixelInset;
		pixelInset7.x = (float)x2;
		boton_ataque_2.guiTexture.pixelInset = pixelInset7;
		float y2;
		y2 = (float)Screen.height * 0.015f;
		Rect pixelInset8;
		pixelInset8 = boton_ataque_2.guiTexture.pixelInset;
		pixelInset8.y = (float)y2;
		boton_ataque_2.guiTexture.pixelInset = pixelInset8;
		boton_derecha.transform.position = ((Vector3)Vector3.zero);
		boton_derecha.transform.localScale = ((Vector3)Vector3.zero);
		float width5;
		width5 = (float)Screen.width / 8.5f;
		Rect pixelInset9;
		pixelInset9 = boton_derecha.guiTexture.pixelInset;
		pixelInset9.width = (float)width5;
		boton_derecha.guiTexture.pixelInset = pixelInset9;
		float width6;
		width6 = (float)boton_derecha.guiTexture.pixelInset.width;
		Rect pixelInset10;
		pixelInset10 = boton_derecha.guiTexture.pixelInset;
		pixelInset10.height = (float)width6;
		boton_derecha.guiTexture.pixelInset = pixelInset10;
		float x3;
		// Right sits at 0.15 of width, just past the left button that starts at 0.01 and spans
		// about 0.118.
		x3 = (float)Screen.width * 0.15f;
		Rect pixelInset11;
		pixelInset11 = boton_derecha.guiTexture.pixelInset;
		pixelInset11.x = (float)x3;
		boton_derecha.guiTexture.pixelInset = pixelInset11;
		float y3;
		y3 = (float)Screen.height * 0.015f;
		Rect pixelInset12;
		pixelInset12 = boton_derecha.guiTexture.pixelInset;
		pixelInset12.y = (float)y3;
		boton_derecha.guiTexture.pixelInset = pixelInset12;
		boton_izquierda.transform.position = ((Vector3)Vector3.zero);
		boton_izquierda.transform.localScale = ((Vector3)Vector3.zero);
		float width7;
		width7 = (float)Screen.width / 8.5f;
		Rect pixelInset13;
		pixelInset13 = boton_izquierda.guiTexture.pixelInset;
		pixelInset13.width = (float)width7;
		boton_izquierda.guiTexture.pixelInset = pixelInset13;
		float width8;
		width8 = (float)boton_izquierda.guiTexture.pixelInset.width;
		Rect pixelInset14;
		pixelInset14 = boton_izquierda.guiTexture.pixelInset;
		pixelInset14.height = (float)width8;
		boton_izquierda.guiTexture.pixelInset = pixelInset14;
		float x4;
		x4 = (float)Screen.width * 0.01f;
		Rect pixelInset15;
		pixelInset15 = boton_izquierda.guiTexture.pixelInset;
		pixelInset15.x = (float)x4;
		boton_izquierda.guiTexture.pixelInset = pixelInset15;
		float y4;
		y4 = (float)Screen.height * 0.015f;
		Rect pixelInset16;
		pixelInset16 = boton_izquierda.guiTexture.pixelInset;
		pixelInset16.y = (float)y4;
		boton_izquierda.guiTexture.pixelInset = pixelInset16;
		boton_salto.transform.position = ((Vector3)Vector3.zero);
		boton_salto.transform.localScale = ((Vector3)Vector3.zero);
		float width9;
		width9 = (float)Screen.width / 8.5f;
		Rect pixelInset17;
		pixelInset17 = boton_salto.guiTexture.pixelInset;
		pixelInset17.width = (float)width9;
		boton_salto.guiTexture.pixelInset = pixelInset17;
		float width10;
		width10 = (float)boton_salto.guiTexture.pixelInset.width;
		Rect pixelInset18;
		pixelInset18 = boton_salto.guiTexture.pixelInset;
		pixelInset18.height = (float)width10;
		boton_salto.guiTexture.pixelInset = pixelInset18;
		float x5;
		x5 = (float)Screen.width * 0.865f;
		Rect pixelInset19;
		pixelInset19 = boton_salto.guiTexture.pixelInset;
		pixelInset19.x = (float)x5;
		boton_salto.guiTexture.pixelInset = pixelInset19;
		float y5;
		// Jump stacks above the bottom row: its y is the left button's y plus 1.1 times its own
		// height, giving a 10% gap. This depends on the left button being placed first.
		y5 = boton_izquierda.guiTexture.pixelInset.y + boton_salto.guiTexture.pixelInset.height * 1.1f;
		Rect pixelInset20;
		pixelInset20 = boton_salto.guiTexture.pixelInset;
		pixelInset20.y = (float)y5;
		boton_salto.guiTexture.pixelInset = pixelInset20;
		boton_recoger.transform.position = ((Vector3)Vector3.zero);
		boton_recoger.transform.localScale = ((Vector3)Vector3.zero);
		int width11;
		// Integer division here, so the width is truncated to whole pixels; at 1285 px it is 128,
		// not 128.5.
		width11 = Screen.width / 10;
		Rect pixelInset21;
		pixelInset21 = boton_recoger.guiTexture.pixelInset;
		pixelInset21.width = (float)width11;
		boton_recoger.guiTexture.pixelInset = pixelInset21;
		float width12;
		width12 = (float)boton_recoger.guiTexture.pixelInset.width;
		Rect pixelInset22;
		pixelInset22 = boton_recoger.guiTexture.pixelInset;
		pixelInset22.height = (float)width12;
		boton_recoger.guiTexture.pixelInset = pixelInset22;
		float x6;
		x6 = (float)Screen.width * 0.865f;
		Rect pixelInset23;
		pixelInset23 = boton_recoger.guiTexture.pixelInset;
		pixelInset23.x = (float)x6;
		boton_recoger.guiTexture.pixelInset = pixelInset23;
		float y6;
		// Uses the jump button's height, not its own, so RECOGER sits 2.5 jump heights up, above
		// the jump button.
		y6 = boton_izquierda.guiTexture.pixelInset.y + boton_salto.guiTexture.pixelInset.height * 2.5f;
		Rect pixelInset24;
		pixelInset24 = boton_recoger.guiTexture.pixelInset;
		pixelInset24.y = (float)y6;
		boton_recoger.guiTexture.pixelInset = pixelInset24;
	}

	public virtual void Main()
	{
	}
}
