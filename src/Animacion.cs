/*
 * Cycles the renderer's material through ArrayTexturas, advancing one entry each time Retardo
 * seconds pass.
 */
using UnityEngine;
[System.Serializable]
public class Animacion : MonoBehaviour {

    public Material[] ArrayTexturas;

    private float Tiempo;
    public float Retardo;
    private int Contador;
    
    public Animacion()
    {
       this.Retardo = 0.08f;
    }

    public void Update () {
		if (Tiempo < Time.time)
        {
        renderer.material = ArrayTexturas[Contador];
        Contador++;
        // After the last index, wrap to 0; with three materials the order is 0, 1, 2, 0.
        if (Contador > (ArrayTexturas.Length-1))
        Contador = 0;
        Tiempo = Time.time + Retardo;
        }
	}
}
