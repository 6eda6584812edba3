/*
 * xUnit tests drive the game scripts through the stub engine: each test builds GameObjects,
 * presses keys through Input, advances frames with PlayerLoop.Step and asserts on transforms,
 * Animator parameters, object activity and console text. The stub keeps scene objects and key
 * state in static fields, so the constructor resets them before every test. It then captures
 * Console output in a fresh StringWriter for the logging tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScriptsTests
{
    readonly StringWriter salida = new();

    public ScriptsTests()
    {
        foreach (var tecla in Enum.GetValues<KeyCode>()) Input.Release(tecla);
        SceneManager.LoadScene(0);
        // One step copies the now empty held set into before, so a key left down by an earlier
        // test can't show up as GetKeyUp in this test's first frame.
        PlayerLoop.Step();
        Console.SetOut(salida);
    }

    static T Nuevo<T>(string tag = "") where T : Component, new() => new GameObject(tag) { tag = tag }.AddComponent<T>();

    static void Frame(KeyCode tecla, bool pulsada)
    {
        if (pulsada) Input.Press(tecla); else Input.Release(tecla);
        PlayerLoop.Step();
    }

    [Fact]
    public void MovWalks()
    {
        var animator = Nuevo<Animator>();
        var sprite = animator.gameObject.AddComponent<SpriteRenderer>();
        animator.gameObject.AddComponent<Rigidbody2D>();
        animator.gameObject.AddComponent<Mov>();
        Frame(KeyCode.D, true);
        Assert.Equal((true, 1), (animator["CaminarDerecha"], animator["AnimState"]));
        Frame(KeyCode.D, false);
        // Two steps ran, press and release, and x is expected at 2 × 0.02 = 0.04.
        Assert.Equal(2 * Time.fixedDeltaTime, animator.transform.position.x, 4);
        Assert.Equal(2, animator["AnimState"]);
        Frame(KeyCode.A, true);
        Assert.True(sprite.flipX);
        Frame(KeyCode.A, false);
        Assert.False(sprite.flipX);
    }

    [Fact]
    public void PlayerMovementWalks()
    {
        var animator = Nuevo<Animator>();
        animator.gameObject.AddComponent<Rigidbody2D>();
        animator.gameObject.AddComponent<PlayerMovement>();
        Input.Press(KeyCode.W);
        Frame(KeyCode.D, true);
        // Both W and D stay held across two steps, yet the expected position is one step of
        // (0.707, 0.707) × 3 × 0.02 ≈ (0.042, 0.042).
        PlayerLoop.Step();
        var paso = new Vector2(1, 1).normalized * 3 * Time.fixedDeltaTime;
        Assert.Equal(new Vector3(paso.x, paso.y, 0), animator.transform.position);
        Assert.Equal((1f, 1f), (animator["Horizontal"], animator["Vertical"]));
        Assert.Equal(1, (float)animator["Speed"], 4);
    }

    [Fact]
    public void CameraFollows()
    {
        var camara = Nuevo<CameraFollow>();
        var libre = Nuevo<CameraFollow>();
        camara.target = libre.transform;
        libre.transform.position = new Vector3(1, 2, 3);
        PlayerLoop.Step();
        // t = 1.5 × 0.02 = 0.03, so the camera goes 3% of the way from the origin toward (1, 2)
        // and keeps its own z; libre has no target and must not move.
        var t = 1.5f * Time.deltaTime;
        Assert.Equal(new Vector3(t, 2 * t, 0), camara.transform.position);
        Assert.Equal(new Vector3(1, 2, 3), libre.transform.position);
    }

    [Fact]
    public void CampfiresOpenTheWall()
    {
        var controlador = Nuevo<FogataController>();
        controlador.secretos = new GameObject("Secretos");
        controlador.pared = new GameObject("Pared");
        var jugador = Nuevo<Collider2D>("Player");
        // Sends the trigger message, then presses and releases E over two frames and reports
        // whether the fire is lit.
        bool PulsarE(Interaction fogata, Collider2D otro, string mensaje = "OnTriggerEnter2D")
        {
            fogata.gameObject.SendMessage(mensaje, otro);
            Frame(KeyCode.E, true);
            Frame(KeyCode.E, false);
            return fogata.fogata.activeSelf;
        }
        Interaction Fogata()
        {
            var fogata = Nuevo<Interaction>();
            fogata.fogata = new GameObject("Fuego");
            fogata.fogata.SetActive(false);
            fogata.controller = controlador.gameObject;
            return fogata;
        }
        var primera = Fogata();
        primera.gameObject.SendMessage("OnTriggerEnter2D", jugador);
        // Leaving before the press and entering with an untagged collider both leave the fire
        // dark. Only the Player inside lights it, and a second press opens secretos. A second lit
        // fire then leaves secretos and pared both inactive.
        Assert.False(PulsarE(primera, jugador, "OnTriggerExit2D"));
        Assert.False(PulsarE(primera, Nuevo<Collider2D>()));
        Assert.True(PulsarE(primera, jugador));
        PulsarE(primera, jugador);
        Assert.True(controlador.secretos.activeSelf);
        Assert.True(PulsarE(Fogata(), jugador));
        Assert.False(controlador.secretos.activeSelf || controlador.pared.activeSelf);
    }

    [Fact]
    public void FogataScriptLogs()
    {
        var fogata = Nuevo<FogataScript>().gameObject;
        fogata.SendMessage("OnTriggerEnter2D", Nuevo<Collider2D>());
        fogata.SendMessage("OnTriggerEnter2D", Nuevo<Collider2D>("Player"));
        Assert.Equal("Triggered interaction between objects!\n", salida.ToString());
    }

    [Fact]
    public void FillValueNumberShows()
    {
        var numero = Nuevo<Text>().gameObject.AddComponent<FillValueNumber>();
        numero.TargetImage = Nuevo<Image>();
        numero.TargetImage.fillAmount = 0.456f;
        PlayerLoop.Step();
        Assert.Equal("46", numero.GetComponent<Text>().text);
    }

    [Fact]
    public void MenuInicialPlays()
    {
        var menu = Nuevo<MenuInicial>();
        menu.Jugar();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        menu.Salir();
        Assert.Equal("Salir...\n", salida.ToString());
        Assert.False(Application.isPlaying);
    }
}
