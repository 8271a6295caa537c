/*
 * Checks the scripts through Escena.Fotograma: each test feeds lines such as "1 Vertical=1" and
 * then asserts the Anim value, the position, the on-screen texts, the pickups left or the active
 * scene. Crear does not reset Time.time, Input or the scene statics, so only durations within a
 * test count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JuegoTests
{
    /// <summary>
    /// xUnit creates the class once for each Fact, so each test starts from a fresh Crear.
    /// </summary>
    GameObject jugador = Escena.Crear();

    /// <summary>
    /// Gives 0 while no script has set "Anim".
    /// </summary>
    int Anim(string linea)
    {
        Escena.Fotograma(jugador, linea);
        return jugador.GetComponent<Animator>().GetInteger("Anim");
    }

    /// <summary>
    /// Counts objects still listed with the tag, that is, those Motor has not removed.
    /// </summary>
    static int Quedan(string tag) => Motor.Objetos.Count(o => o.tag == tag);

    [Fact]
    public void CaminaHaciaDondeMiraGiraYSalta()
    {
        var t = jugador.transform;
        Assert.Equal(1, Anim("1 Vertical=1"));
        // One second with Vertical=1 must reach z 4, which is 4 units a second.
        Assert.Equal(4, t.z);
        Anim("1 Horizontal=1");
        Anim("0.5 Vertical=1 Jump=1");
        // At giro 90 Translate turns a forward step dz into x += dz, so half a second moves x from
        // 0 to 2 and leaves z at 4.
        Assert.Equal((2f, 2f, 4f, 90f), (t.x, t.y, t.z, t.giro));
    }

    [Fact]
    public void RetrocedeSinSubirNiBajar()
    {
        Assert.Equal(0, Anim("1 Vertical=-1"));
        Assert.Equal((0f, -4f), (jugador.transform.y, jugador.transform.z));
    }

    [Fact]
    public void AtacaSoloSinAvanzar()
    {
        Assert.Equal(2, Anim("0.1 Fire1"));
        Assert.Equal(3, Anim("0.1 Fire2"));
        Assert.Equal(3, Anim("0.1 Fire1 Fire2"));
        Assert.Equal(1, Anim("0.1 Vertical=1 Fire1"));
        Assert.Equal(0, Anim("0.1"));
    }

    [Fact]
    public void MuereSinVidaYDesapareceA3Segundos()
    {
        Assert.Equal(4, Anim("60"));
        Assert.Equal(4, Anim("2 Vertical=1"));
        Assert.Equal(0, jugador.transform.z);
        Assert.Contains(jugador, Motor.Objetos);
        // Two seconds plus 1.5 passes the 3 s in the test name, so the player has to be gone.
        Anim("1.5");
        Assert.DoesNotContain(jugador, Motor.Objetos);
    }

    [Fact]
    public void VidaBajaConElHambreYSubeConComidaYFire2()
    {
        var vida = jugador.GetComponent<VidaEnPantalla>().textElement;
        Anim("1.5");
        Anim("0.2 Food");
        // Touching food without Fire2 leaves both Food objects in place.
        Assert.Equal(("Vida: 58", 2), (vida.text, Quedan("Food")));
        Anim("0.2 Food Fire2");
        Assert.Equal(("Vida: 68", 1), (vida.text, Quedan("Food")));
    }

    [Fact]
    public void OroSubeConCofreYFire1()
    {
        var oro = jugador.GetComponent<OroEnPantalla>().textElement;
        Anim("0.1 Chest");
        // A chest without Fire1 gives no gold and stays.
        Assert.Equal(("Oro: 0", 3), (oro.text, Quedan("Chest")));
        Anim("0.1 Chest Fire1");
        Assert.Equal(("Oro: 100", 2), (oro.text, Quedan("Chest")));
    }

    [Fact]
    public void CambiaSoloAUnNivelDeLaBuild()
    {
        Anim("0 Nivel=Nivel1");
        Assert.Equal("Nivel1", SceneManager.Activa);
        Anim("0 Nivel=Nada");
        // "Nada" is not in the scene list, so the active scene stays Nivel1.
        Assert.Equal("Nivel1", SceneManager.Activa);
    }
}
