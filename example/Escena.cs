/*
 * Builds a small scene on the engine stub and runs one frame for each line of input. Crear empties
 * the shared object list, makes the player with an Animator, two text displays and movement, three
 * Chest and two Food pickups and a NewBehaviourScript object, and sets the scene list. Fotograma
 * turns a line into held buttons, pickup contacts or a level change, then advances the engine.
 * Main feeds it standard input and prints the player's state after each line.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Escena
{
    /// <summary>
    /// Método que arma la escena y devuelve el jugador
    /// </summary>
    public static GameObject Crear()
    {
        // Every new GameObject adds itself to this shared list, so without this a second Crear
        // would leave old pickups for FindWithTag to find first.
        Motor.Objetos.Clear();
        var jugador = new GameObject();
        jugador.AddComponent<Animator>();
        jugador.AddComponent<VidaEnPantalla>().textElement = new GameObject().AddComponent<Text>();
        jugador.AddComponent<OroEnPantalla>().textElement = new GameObject().AddComponent<Text>();
        jugador.AddComponent<Movimiento>();
        foreach (var tag in new[] { "Chest", "Chest", "Chest", "Food", "Food" })
        {
            new GameObject { tag = tag }.AddComponent<Collider>();
        }
        new GameObject().AddComponent<NewBehaviourScript>();
        // LoadScene accepts only these names; any other logs an error and leaves Activa as it was.
        SceneManager.Escenas = new() { "Menu", "Nivel1" };
        SceneManager.Activa = "Menu";
        return jugador;
    }

    /// <summary>
    /// Método que corre un fotograma, p. ej. "0.5 Vertical=1 Fire1 Chest Nivel=Nivel1"
    /// </summary>
    public static void Fotograma(GameObject jugador, string linea)
    {
        var palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.Pulsados.Clear();
        // Example: "0.5 Vertical=1 Fire1 Nivel=Nivel1" gives Pulsados {Vertical: 1, Fire1: 0};
        // "Nivel=Nivel1" splits to "Nivel", so it is left out.
        foreach (var b in palabras.Skip(1).Select(p => p.Split('=')).Where(b => b[0] is not ("Chest" or "Food" or "Nivel")))
        {
            // A bare name still counts for GetButton, which checks only the key.
            Input.Pulsados[b[0]] = b.Length > 1 ? float.Parse(b[1]) : 0;
        }
        foreach (var p in palabras)
        {
            if (p.StartsWith("Nivel=")) MonoBehaviour.FindObjectOfType<NewBehaviourScript>().CambiarNivel(p[6..]);
            // Hits the oldest remaining object with that tag; with none left, no message is sent.
            if (p is "Chest" or "Food" && GameObject.FindWithTag(p) is { } tocado) jugador.SendMessage("OnTriggerStay", tocado.GetComponent<Collider>());
        }
        // The frame runs last so that Update sees this line's buttons and contacts.
        Motor.Fotograma(float.Parse(palabras[0]));
    }

    static void Main()
    {
        // Makes "0.5" parse, and the output print, with a dot whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var jugador = Crear();
        var t = jugador.transform;
        for (string linea; (linea = Console.ReadLine()) != null;)
        {
            Fotograma(jugador, linea);
            Console.WriteLine($"Anim {jugador.GetComponent<Animator>().GetInteger("Anim")} x {t.x:0.##} y {t.y:0.##} z {t.z:0.##} giro {t.giro}"
                + $" | {jugador.GetComponent<VidaEnPantalla>().textElement.text} | {jugador.GetComponent<OroEnPantalla>().textElement.text}"
                + $" | {SceneManager.Activa}" + (Motor.Objetos.Contains(jugador) ? "" : " | destruido"));
        }
    }
}
