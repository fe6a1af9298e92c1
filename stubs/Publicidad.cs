// Stand-in for the interstitial ad service: it prepares one interstitial and shows it once, as
// printed lines.
using UnityEngine;

public static class Publicidad
{
	static bool preparado;

	public static void IniciarIntersticialAdmob()
	{
		preparado = true;
		Engine.Imprimir("ad: interstitial ready");
	}

	public static void MostrarIntersticialAdmob()
	{
		if (preparado)
		{
			preparado = false;
			Engine.Imprimir("ad: interstitial shown");
		}
	}
}
