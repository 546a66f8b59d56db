/*
 * On-screen control handlers that set PlayerMovement's input flags. Each flag stays set until its
 * release handler clears it. PlayerMovement reads the side flags in FixedUpdate and the jump flags
 * on collisions. superJump acts at once, and Restart calls gammanag.Restart directly, without the
 * delay.
 */
using UnityEngine;

public class touch : MonoBehaviour
{
    public PlayerMovement movement;

    /// <summary>
    /// Left and right clear each other, so only one side pushes at a time.
    /// </summary>
    public void LeftArrow()
    {
        movement.right = false;
        movement.left = true;
    }
    public void RightArrow()
    {
        movement.right = true;
        movement.left = false;
    }
    public void UnPressed()
    {
        movement.right = false;
        movement.left = false;
    }

    public void UnPressedJump()
    {
        movement.jumping = false;
    }

    public void Jump()
    {
        movement.jumping = true;
    }
    public void superJump()
    {
        movement.touchSuperJump();
    }

    public void ballJump()
    {
        // Used by the next contact while canBJump is true, then cleared there.
        movement.ballJumping = true;
    }

    public void Restart()
    {
        gammanag.Restart();
    }
}
