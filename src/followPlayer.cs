using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed offset from the player without rotating it.
/// </summary>
public class followPlayer : MonoBehaviour
{

  public Transform player;
  public Vector3 offset;

  // Update is called once per frame
  void Update()
  {
    // Updated in Update, so the order relative to the player's own movement within a frame is not
    // fixed.
    transform.position = player.position + offset;
  }

}
