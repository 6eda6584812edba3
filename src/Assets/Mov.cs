/*
 * Moves the character during the physics step using axis input that is read every frame. Presses
 * and releases of W, A, S and D fire animator triggers, set the AnimState integer and flip the
 * sprite for leftward movement. The same key events set the internal fields contador and
 * RestarStaminaVision, and time accumulates elapsed seconds.
 */
using UnityEngine;

public class Mov : MonoBehaviour
{
    //colocar veloc en la inspeccion para ajustar
    [SerializeField] private float VelocidadDeMovimiento = 2f;

    private double EstaminaMaxima = 100;

    private double EstaminaMaximaV2 = 100;

    private double EstaminaActual = 100;

    private double EstaminaPerdidaPorAccion = 1;

    float ContadorTime;

    internal int ataques = 0;

    public float RangoAtaque = 0.5f;
    public float DañoAtaque = 10f;

    public LayerMask enemyLayers;

    public Transform PuntoAttack;
    private Animator animator;

    internal bool RestarStaminaVision;

    internal bool SumarstaminaVision;

    public double stamina = 6;

   

    [SerializeField] private Vector2 direccion;

    bool W_Presionada = false;
    bool A_Presionada = false;
    bool S_Presionada = false;
    bool D_Presionada = false;

    Rigidbody2D RB;

    internal float time;

    internal bool Mause;

    private SpriteRenderer spritPersonaje;

    internal int contador;

    void Start()
    {
        RB = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        spritPersonaje = GetComponentInChildren<SpriteRenderer>();
    }
    
    
    void Update()
    {
        // Adds the seconds elapsed since this component began updating; nothing here resets it.
        time += Time.deltaTime;

        // Raw axes give -1, 0 or 1, and normalizing turns a diagonal such as (1,1) into about
        // (0.71,0.71), so diagonal speed matches straight movement.
        direccion = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical")).normalized;
        if (Input.GetKeyDown(KeyCode.W))
        {    

           GetComponent<Animator>().SetTrigger("CaminarArriba");
           // AnimState is set to 1 on any direction press and 2 on any release, so releasing one
           // key sets 2 even while another direction key is still held.
           GetComponent<Animator>().SetInteger("AnimState", 1);
            W_Presionada = true;
            // Only W sets RestarStaminaVision, while releasing any direction key clears it.
            RestarStaminaVision = true;
            contador = 1;
        }
        else if (Input.GetKeyUp(KeyCode.W))
        {
            W_Presionada = false;
            RestarStaminaVision = false;
            GetComponent<Animator>().SetInteger("AnimState", 2);
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            GetComponent<Animator>().SetTrigger(name: "CaminarIzquierda");
            GetComponent<Animator>().SetInteger("AnimState", 1);
            // Only A flips the sprite horizontally, and releasing A unflips it; D never changes
            // flipX.
            GetComponent <SpriteRenderer>().flipX = true;
            A_Presionada = true;
            contador = 1;

        }else if (Input.GetKeyUp(KeyCode.A))
        {
            A_Presionada = false;
            RestarStaminaVision = false;
            GetComponent<Animator>().SetInteger("AnimState", 2);
            GetComponent<SpriteRenderer>().flipX = false;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            GetComponent<Animator>().SetTrigger("CaminarAbajo");
            GetComponent<Animator>().SetInteger("AnimState", 1);
            S_Presionada = true;
            contador = 1;
        }else if (Input.GetKeyUp(KeyCode.S))
        {
            S_Presionada = false;
            RestarStaminaVision = false;
            GetComponent<Animator>().SetInteger("AnimState", 2);
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            GetComponent<Animator>().SetTrigger("CaminarDerecha");
            GetComponent<Animator>().SetInteger("AnimState", 1);
            D_Presionada = true;
            contador = 1;
        }else if (Input.GetKeyUp(KeyCode.D))
        {
            D_Presionada = false;
            RestarStaminaVision = false;
            GetComponent <Animator>().SetInteger("AnimState", 2);
        }


    }

    void FixedUpdate()
    {
        // Uses the direction stored by the last Update; at speed 2 and the default 0.02 s physics
        // step, each step moves 0.04 units.
        RB.MovePosition(RB.position + direccion * VelocidadDeMovimiento * Time.fixedDeltaTime);
    }
}
