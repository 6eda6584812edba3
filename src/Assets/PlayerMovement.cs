/*
 * Reads raw axis input each frame and passes it to the animator, then moves the rigidbody at a
 * fixed speed during the physics step using the stored direction.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private Rigidbody2D playerRb;
    private Vector2 moveInput;
    private Animator playerAnimator;

    [SerializeField] private float speed = 3f;

    void Start()
    {
        playerRb = GetComponent<Rigidbody2D>();
        playerAnimator = GetComponent<Animator>();
    }

    void Update()
    {
        float horizontalInput = Input.GetAxisRaw("Horizontal");
        float verticalInput = Input.GetAxisRaw("Vertical");
        // Normalizing keeps diagonal speed equal to straight speed: (1,1) becomes about
        // (0.71,0.71).
        moveInput = new Vector2(horizontalInput, verticalInput).normalized;

        playerAnimator.SetFloat("Horizontal", horizontalInput);
        playerAnimator.SetFloat("Vertical", verticalInput);
        // sqrMagnitude is 1 whenever any key is held and 0 when idle, because the input is
        // normalized.
        playerAnimator.SetFloat("Speed", moveInput.sqrMagnitude);
    }

    private void FixedUpdate()
    {
        playerRb.MovePosition(playerRb.position + moveInput * speed * Time.fixedDeltaTime);
    }
}
