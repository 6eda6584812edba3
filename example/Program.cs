// Plays the Unity editor's part for the scripts in src/Assets.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Jugar runs first because the stub's LoadScene empties the scene list, so any object built before
// it would no longer get Start or Update from PlayerLoop.Step.
var menu = new GameObject("Menu").AddComponent<MenuInicial>();
menu.Jugar();
Debug.Log($"Scene {SceneManager.GetActiveScene().buildIndex}");

// The Player tag matters: the campfire test shows that an untagged collider entering a fire does
// not let E light it.
var jugador = new GameObject("Jugador") { tag = "Player" };
jugador.AddComponent<Rigidbody2D>();
var animator = jugador.AddComponent<Animator>();
jugador.AddComponent<SpriteRenderer>();
var colision = jugador.AddComponent<Collider2D>();
jugador.AddComponent<Mov>();
var otro = new GameObject("Otro");
otro.AddComponent<Rigidbody2D>();
var animatorOtro = otro.AddComponent<Animator>();
otro.AddComponent<PlayerMovement>();
var camara = new GameObject("Camara").AddComponent<CameraFollow>();
camara.transform.position = new Vector3(0, 0, -10);
camara.target = jugador.transform;
var controlador = new GameObject("Controlador").AddComponent<FogataController>();
controlador.secretos = new GameObject("Secretos");
controlador.pared = new GameObject("Pared");
var fogatas = new[] { Fogata(), Fogata() };
var numero = new GameObject("Numero").AddComponent<Text>();
// The chained assignment yields the Image itself, so barra is the bar that FillValueNumber turns
// into the Text's number.
var barra = numero.gameObject.AddComponent<FillValueNumber>().TargetImage = new GameObject("Barra").AddComponent<Image>();
barra.fillAmount = 0.75f;

foreach (var tecla in new[] { KeyCode.D, KeyCode.W })
{
    Pulsar(tecla, 50);
    Debug.Log($"{tecla}: {jugador.transform.position} {otro.transform.position} camera {camara.transform.position}");
}
Debug.Log($"AnimState {animator["AnimState"]} CaminarDerecha {animator["CaminarDerecha"]} CaminarArriba {animator["CaminarArriba"]} Speed {animatorOtro["Speed"]}");

foreach (var fogata in fogatas)
{
    // The enter message must reach the fire before E goes down, and the exit message only after,
    // since the test shows that a fire left before the press stays dark.
    fogata.gameObject.SendMessage("OnTriggerEnter2D", colision);
    Pulsar(KeyCode.E, 1);
    fogata.gameObject.SendMessage("OnTriggerExit2D", colision);
    Debug.Log($"Lit: {fogata.fogata.activeSelf}");
}
Debug.Log($"Secretos {controlador.secretos.activeSelf} pared {controlador.pared.activeSelf} bar {numero.text}");
menu.Salir();
Debug.Log($"Playing: {Application.isPlaying}");

Interaction Fogata()
{
    var fogata = new GameObject("Fogata").AddComponent<Interaction>();
    fogata.gameObject.AddComponent<FogataScript>();
    fogata.fogata = new GameObject("Fuego");
    fogata.fogata.SetActive(false);
    fogata.controller = controlador.gameObject;
    return fogata;
}

// Holds the key for the given frames, then releases it and steps once more so GetKeyUp fires;
// Pulsar(E, 1) is thus two frames.
static void Pulsar(KeyCode tecla, int frames)
{
    Input.Press(tecla);
    for (int frame = 0; frame < frames; frame++) PlayerLoop.Step();
    Input.Release(tecla);
    PlayerLoop.Step();
}
