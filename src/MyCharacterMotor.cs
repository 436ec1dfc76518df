/*
 * Moves its object each Update from the direction and jump flag that an input controller writes
 * into it, adding a vertical speed that gravity pulls down and never letting y fall below 0.
 */
using UnityEngine;
[System.Serializable]
public class MyCharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;
    public float WalkingSpeed;
    public float JumpSpeed;
    public float Gravity;
    private float VerticalSpeed;
    public MyCharacterMotor()
    {
        this.WalkingSpeed = 6;
        this.JumpSpeed = 8;
        this.Gravity = 20;
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position + this.inputMoveDirection * this.WalkingSpeed * Time.deltaTime;
        // A jump starts only from the ground, at y = 0.
        if (this.inputJump && position.y == 0)
            {
                this.VerticalSpeed = this.JumpSpeed;
            }
        this.VerticalSpeed -= this.Gravity * Time.deltaTime;
        position.y += this.VerticalSpeed * Time.deltaTime;
        // Setting y to exactly 0 and clearing the speed on landing is what lets the ground check
        // above fire again on a later frame.
        if (position.y <= 0)
            {
                position.y = 0;
                this.VerticalSpeed = 0;
            }
        this.transform.position = position;
    }
}
