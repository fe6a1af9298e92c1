using UnityEngine;

[System.Serializable]
public class Balanceo : MonoBehaviour {

    public float Altura;
    public float Speed;
    public bool ComenzarSubiendo;
    
    private float y;

    public void Update()
    {
        Moverse();
    }
	

    public  void Moverse () {
      
        // Negating the time argument flips the sign of the sine, so without the flag the object
        // starts moving down instead of up.
        if(ComenzarSubiendo)
        y = Mathf.Sin(Time.time * Speed) * Altura; 
        else
        y = Mathf.Sin(-Time.time * Speed) * Altura;
        // Adds y per second instead of setting a position, so the height follows a cosine curve of
        // amplitude Altura/Speed and does not drift.
        transform.Translate(new Vector3(0, y * Time.deltaTime, 0));
    }
}
