/*
 * Moves and animates a character each frame from Unity input. Moving forward sets animation state
 * 1 and allows turning and rising. Holding Fire1 or Fire2 sets state 2 or 3. Otherwise it sets
 * idle state 0 and allows turning, moving backward and rising. Health comes from the
 * VidaEnPantalla found in Start. Once that health reaches zero, it sets state 4, zeroes speed and
 * turning, and destroys the object after three seconds.
 */
using UnityEngine;

public class Movimiento : MonoBehaviour
{

    public Animator anim;
    public float velocidad = 4;
    public float rotacion = 90;
    public VidaEnPantalla vidaPj;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        vidaPj = FindObjectOfType<VidaEnPantalla>();
        Debug.Log(vidaPj.vida);
        
    }

    // Update is called once per frame
    /// <summary>
    /// Método que hace uso del input según los parámetros del animator
    /// </summary>
    void Update()
    {
        // Forward input is checked first, so the attack buttons are ignored while moving forward.
        if (Input.GetButton("Vertical") && Input.GetAxis("Vertical") > 0)
        {
            transform.Translate(0, 0, Input.GetAxis("Vertical") * Time.deltaTime * velocidad);
            anim.SetInteger("Anim", 1);
            
            if (Input.GetButton("Horizontal"))
            {
                transform.Rotate(0, (Input.GetAxis("Horizontal") * Time.deltaTime * rotacion), 0);
            }
            if (Input.GetButton("Jump"))
            {
                transform.Translate(0, Input.GetAxis("Jump") * Time.deltaTime * velocidad,0);
            }
        }
        else if (Input.GetButton("Fire1") || Input.GetButton("Fire2"))
        {
            if (Input.GetButton("Fire1"))
            {
                anim.SetInteger("Anim", 2);
            }
            // If both fire buttons are held, Fire2 is applied last, so state 3 wins.
            if (Input.GetButton("Fire2"))
            {
                anim.SetInteger("Anim", 3);
            }
        }
        else
        {
            anim.SetInteger("Anim",0);
            if (Input.GetButton("Horizontal"))
            {
                transform.Rotate(0, (Input.GetAxis("Horizontal") * Time.deltaTime * rotacion), 0);
            }
            if (Input.GetButton("Vertical") && Input.GetAxis("Vertical") < 0)
            {
                transform.Translate(0, 0, Input.GetAxis("Vertical") * Time.deltaTime * velocidad);
            }
            if (Input.GetButton("Jump"))
            {
                transform.Translate(0, Input.GetAxis("Jump") * Time.deltaTime * velocidad, 0);
            }
        }
        // This runs after the input branches, so state 4 overrides whatever state they set this
        // frame.
        if (vidaPj.vida <= 0)
        {
            anim.SetInteger("Anim", 4);
            velocidad = 0;
            rotacion = 0;
            Destroy(gameObject, 3);
        }
    }
}
