/*
 * Moves and turns a first-person character each frame: keyboard axes drive a CharacterController
 * relative to the body's facing, the mouse yaws the body and pitches a camera within limits, and
 * holding the right button swaps to a second camera.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float moveSpeed;
    public CharacterController characterController;

    public Transform cam;
    public Transform cam2;
    public float lookSensivity;

    public float maxXRot;
    public float minXRot;
    private float curXRot;

    private Animator animator;
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Move();
        Look();
    }
    void Move()
    {
        float x = Input.GetAxis("Horizontal");
        float y = Input.GetAxis("Vertical");

        Vector3 dir = transform.right * x + transform.forward * y;
        // Normalizing keeps diagonal speed equal to straight speed, but also raises small analog
        // axis values to full speed.
        dir.Normalize();
        dir *= moveSpeed * Time.deltaTime;

        characterController.Move(dir);
        // The walk animation follows the WASD keys, not the axis values, so arrow keys move
        // without setting IsWalking.
        if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) ||Input.GetKey(KeyCode.D))
        {
            animator.SetBool("IsWalking", true);
        }
        else
        {
            animator.SetBool("IsWalking", false);
        }
    }

    void Look()
    {
        float mouseX= Input.GetAxis("Mouse X")*lookSensivity;
        float mouseY = Input.GetAxis("Mouse Y")*lookSensivity;

        transform.eulerAngles += Vector3.up * mouseX;
        curXRot += mouseY;
        // Pitch is accumulated and clamped separately, then negated because positive mouse Y
        // should tilt upward.
        curXRot = Mathf.Clamp(curXRot, minXRot, maxXRot);
        cam.localEulerAngles = new Vector3(-curXRot, 0, 0);
        if(Input.GetMouseButton(1))
        {
            cam.gameObject.SetActive(false);
            cam2.gameObject.SetActive(true);
            cam2.localEulerAngles = new Vector3(-curXRot, 0, 0);

        }
        else
        {
            cam.gameObject.SetActive(true);
            cam2.gameObject.SetActive(false);
        }
    }
}
