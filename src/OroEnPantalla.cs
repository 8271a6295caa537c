using UnityEngine;
using UnityEngine.UI;

public class OroEnPantalla : MonoBehaviour
{

    public Text textElement;
    public float oro = 0;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Método que se llama cuando un elemento hace trigger con este
    /// </summary>
    /// <param name="other">trigger</param>
    public void OnTriggerStay(Collider other)
    {
        // Fires every physics step while touching, so holding Fire1 opens each chest in contact.
        if (other.tag == "Chest" && Input.GetButton("Fire1"))
        {
            Destroy(other.gameObject);
            other.tag = "Untagged";
            // Each chest adds 100; with 3 chests, oro shows 300.
            oro = oro + 100;
        }
    }
    // Update is called once per frame
    /// <summary>
    /// Método que muestra por pantalla el oro del personaje
    /// </summary>
    void Update()
    {
        
        textElement.text = "Oro: " + oro;
    }
}
