using UnityEngine;
using UnityEngine.UI;

public class VidaEnPantalla : MonoBehaviour
{
    //el propio hud
    public Text textElement;
    //la vida pero en float para restar hambre
    public float vida = 60;
    //la vida para mostrar por pantalla
    public int vidaInt;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Método para interactuar con items que den vida
    /// </summary>
    /// <param name="other">Trigger</param>
    public void OnTriggerStay(Collider other)
    {
        if (other.tag == "Food" && Input.GetButton("Fire2")) {
            Destroy(other.gameObject);
            other.tag = "Untagged";
            vida=vida + 10;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Casting truncates, so 59.9 shows as 59.
        vidaInt =(int ) vida;
        textElement.text = "Vida: " + vidaInt;
        // Drains 1 per second; starting at 60, it reaches zero after about 60 seconds. The last
        // step can go slightly below zero, and the drain then stops.
        if (vida > 0)
        {
            vida = vida - (1 * Time.deltaTime);
        }
    }
}
