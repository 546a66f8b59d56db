/*
 * Handles the player's collisions. Hitting an "Obstacle" while death is allowed freezes input,
 * ends the game and schedules Restart after gammanag's delay. Reaching "ENDLVL9" saves level 9 as
 * passed and completes the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerCollision : MonoBehaviour
{
    public gammanag gamem;
    public PlayerMovement movement;
    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "Obstacle" && PlayerMovement.canDead == true)
        {
            PlayerMovement.canWin = false;
            PlayerMovement.canJump = false;
            movement.enabled = false;
            gammanag.gameHasEnded = true;
            Invoke("Restart", gammanag.restartDelay);
        }
        if (collisionInfo.collider.tag == "ENDLVL9")
        {
            PlayerPrefs.SetFloat("lvl9passed", 1f);
            gamem.CompleteLevel();
            movement.forward = false;
            // Clearing canDead stops obstacles and falls from restarting the finished level until
            // PlayerMovement.Start sets it again.
            PlayerMovement.canDead = false;

        }
    }

    public void Restart()
    {
        gammanag.Restart();
    }
}
