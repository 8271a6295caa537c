// Plain stand-in of the Unity engine: only what the scripts, the example and the tests call.
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        public static List<GameObject> Objetos = new();

        //corre un fotograma: Start a los scripts nuevos, Update a todos, y quita los destruidos
        public static void Fotograma(float segundos)
        {
            Time.deltaTime = segundos;
            Time.time += segundos;
            var scripts = Objetos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.iniciado))
            {
                s.iniciado = true;
                s.Llamar("Start");
            }
            scripts.ForEach(s => s.Llamar("Update"));
            Objetos.RemoveAll(o => o.plazo <= Time.time);
        }
    }

    public static class Time { public static float deltaTime, time; }

    public static class Debug { public static void Log(object mensaje) => Console.WriteLine(mensaje); }

    public static class Input
    {
        //los botones pulsados en este fotograma, con el valor de su eje
        public static Dictionary<string, float> Pulsados = new();
        public static bool GetButton(string nombre) => Pulsados.ContainsKey(nombre);
        /// <summary>
        /// Gives the raw value at once, unlike Unity's keyboard axes, which ease toward it.
        /// </summary>
        public static float GetAxis(string nombre) => Pulsados.GetValueOrDefault(nombre);
    }

    public class Transform
    {
        //giro sobre Y en grados, el único que usan los scripts
        public float x, y, z, giro;
        /// <summary>
        /// Only the Y angle is kept in this stub, unlike Unity, which rotates about all three axes.
        /// </summary>
        public void Rotate(float rx, float ry, float rz) => giro += ry;
        public void Translate(float dx, float dy, float dz)
        {
            var r = giro * MathF.PI / 180;
            x += dx * MathF.Cos(r) + dz * MathF.Sin(r);
            y += dy;
            z += dz * MathF.Cos(r) - dx * MathF.Sin(r);
        }
    }

    public class GameObject
    {
        internal List<Component> componentes = new();
        internal float? plazo;
        public string tag;
        public Transform transform = new();
        public GameObject() => Motor.Objetos.Add(this);
        /// <summary>
        /// A tag no object carries gives null here, while Unity throws for a tag not defined in the
        /// project.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Motor.Objetos.FirstOrDefault(o => o.tag == tag);
        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            componentes.Add(c);
            return c;
        }
        public void SendMessage(string metodo, object valor) =>
            componentes.OfType<MonoBehaviour>().ToList().ForEach(s => s.Llamar(metodo, valor));
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public ref string tag => ref gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Collider : Component { }

    public class Animator : Component
    {
        Dictionary<string, int> enteros = new();
        public void SetInteger(string nombre, int valor) => enteros[nombre] = valor;
        public int GetInteger(string nombre) => enteros.GetValueOrDefault(nombre);
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;
        internal void Llamar(string metodo, params object[] valores) =>
            GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, valores);
        public static T FindObjectOfType<T>() => Motor.Objetos.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        //llamarlo otra vez no retrasa el primer plazo
        public static void Destroy(GameObject objeto, float segundos = 0) =>
            objeto.plazo = Math.Min(objeto.plazo ?? float.MaxValue, Time.time + segundos);
        public static void print(object mensaje) => Debug.Log(mensaje);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        //las escenas de la build y la activa
        public static List<string> Escenas = new();
        public static string Activa;
        public static void LoadScene(string nombre)
        {
            if (Escenas.Contains(nombre)) Activa = nombre;
            else Debug.Log("Error: la escena " + nombre + " no está en la build");
        }
    }
}
