using UnityEngine;
using UnityEngine.SceneManagement;
public class NewBehaviourScript : MonoBehaviour
{
    /// <summary>
    /// Método que usa el parámetro para elegir la escena
    /// </summary>
    /// <param name="Nivel">Una string que dice el nivel que se elige</param>
    public void CambiarNivel(string Nivel)
    {
        print(Nivel);
        // The string must match a scene name included in the build, or loading fails.
        SceneManager.LoadScene(Nivel);
    }
}
