/*
 * Turns mouse and keyboard input into movement commands for a character motor every frame. Holding
 * the left mouse button and dragging vertically builds forward speed, while the horizontal axis
 * strafes. A press that begins while InIcon is set freezes movement for that whole press instead.
 * StartLookDrag and StopLookDrag set these flags from outside. Both classes share identical Update
 * logic and differ only in whether StartLookDrag also sets LookingUpDown at once.
 */
using System;
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(MyCharacterMotor))]
public class MyFPSInputController : MonoBehaviour
{
    /// <summary>
    /// Found once in Awake; RequireComponent makes Unity add a MyCharacterMotor alongside, so
    /// Update writes to it without checks.
    /// </summary>
    private MyCharacterMotor motor;
    /// <summary>
    /// Forward input along local z, built up from vertical mouse motion while the button is held
    /// and reset to zero otherwise.
    /// </summary>
    private float ForwardSpeed;
    private float ClickY;
    /// <summary>
    /// Frames the left button has been held; zero means released.
    /// </summary>
    private int HoldTime;
    /// <summary>
    /// Multiplier from one frame's Mouse Y to the change in forward speed.
    /// </summary>
    public float WalkingScale;
    public bool LookingUpDown;
    public bool InIcon;
    public MyFPSInputController()
    {
        this.WalkingScale = 0.05f;
    }

    public virtual void Awake()
    {
        this.motor = (MyCharacterMotor) this.GetComponent(typeof(MyCharacterMotor));
        this.ForwardSpeed = 0;
    }

    public virtual void StartLookDrag()
    {
        this.InIcon = true;
        this.LookingUpDown = true;
    }

    public virtual void StopLookDrag()
    {
        this.InIcon = false;
        this.LookingUpDown = false;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            {
                // InIcon is read only on a press's first frame, but StartLookDrag can still switch
                // to looking mid-press by setting LookingUpDown itself.
                if (this.HoldTime == 0)
                    {
                        this.LookingUpDown = this.InIcon;
                    }
                this.HoldTime ++;
            }
        else
            {
                // Releasing ends any look drag and restarts the count, so the next press reads
                // InIcon again.
                this.LookingUpDown = false;
                this.HoldTime = 0;
            }
        if (this.LookingUpDown)
            {
                // Zeroing the motor's inputs stops the character during a look drag instead of
                // leaving last frame's direction in place.
                this.motor.inputMoveDirection = Vector3.zero;
                this.motor.inputJump = false;
                return;
            }
        // HoldTime is 1 on the first pressed frame, so walking starts on the third. Mouse Y
        // accumulates, so two units a frame for ten frames gives speed 1.0.
        if (this.HoldTime > 2)
            {
                this.ForwardSpeed += Input.GetAxis("Mouse Y") * this.WalkingScale;
            }
        else
            {
                this.ForwardSpeed = 0;
            }
        Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, this.ForwardSpeed);
        if (directionVector != Vector3.zero)
            {
                // Normalizes, clamps the length to 1 and squares it: horizontal input 0.5 alone
                // gives length 0.25, so small inputs give finer control.
                float directionLength = directionVector.magnitude;
                directionVector /= directionLength;
                directionLength = Mathf.Min(1, directionLength);
                directionLength *= directionLength;
                directionVector *= directionLength;
            }
        // The object's rotation turns this local direction into a world-space one for the motor.
        this.motor.inputMoveDirection = this.transform.rotation * directionVector;
        this.motor.inputJump = Input.GetButton("Jump");
    }
}
/// <summary>
/// Same input handling as the class above.
/// </summary>
[System.Serializable]
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(MyCharacterMotor))]
public class MyPlatformInputController : MonoBehaviour
{
    private MyCharacterMotor motor;
    private float ForwardSpeed;
    private float ClickY;
    private int HoldTime;
    public float WalkingScale;
    public bool LookingUpDown;
    public bool InIcon;
    public MyPlatformInputController()
    {
        this.WalkingScale = 0.05f;
    }

    public virtual void Awake()
    {
        this.motor = (MyCharacterMotor) this.GetComponent(typeof(MyCharacterMotor));
        this.ForwardSpeed = 0;
    }

    public virtual void StartLookDrag()
    {
        // Only InIcon is set here, so looking begins with the next press rather than the current
        // one.
        this.InIcon = true;
    }

    public virtual void StopLookDrag()
    {
        this.InIcon = false;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            {
                if (this.HoldTime == 0)
                    {
                        this.LookingUpDown = this.InIcon;
                    }
                this.HoldTime ++;
            }
        else
            {
                this.LookingUpDown = false;
                this.HoldTime = 0;
            }
        if (this.LookingUpDown)
            {
                this.motor.inputMoveDirection = Vector3.zero;
                this.motor.inputJump = false;
                return;
            }
        if (this.HoldTime > 2)
            {
                this.ForwardSpeed += Input.GetAxis("Mouse Y") * this.WalkingScale;
            }
        else
            {
                this.ForwardSpeed = 0;
            }
        Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, this.ForwardSpeed);
        if (directionVector != Vector3.zero)
            {
                float directionLength = directionVector.magnitude;
                directionVector /= directionLength;
                directionLength = Mathf.Min(1, directionLength);
                directionLength *= directionLength;
                directionVector *= directionLength;
            }
        this.motor.inputMoveDirection = this.transform.rotation * directionVector;
        this.motor.inputJump = Input.GetButton("Jump");
    }
}
