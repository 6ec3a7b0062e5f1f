/*
 * Trigger that switches the player between riding a penguin and moving on foot. Only Player-tagged
 * colliders count. With turnOff set, it hides pingu1, calls TurnOff on the player's TurnOffSprite,
 * marks onPenguin, disables joystick movement and forces the player to face right. Otherwise it
 * does the reverse and also enables astar.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class SlideScript : MonoBehaviour {

  public bool turnOff;
  public Joystick joystick;
  public GameObject pingu1;
  public AIScript astar;

  void OnTriggerEnter2D(Collider2D other) {
    if (other.tag == "Player") {
      if (turnOff) {
        pingu1.SetActive(false);
        Debug.Log("Off");

        TurnOffSprite offScript = other.gameObject.GetComponent<TurnOffSprite>();
        offScript.TurnOff();
        other.gameObject.GetComponent<PlatformerCharacter2D>().onPenguin = true;
        joystick.DisableMovement();
        other.GetComponent<PlatformerCharacter2D>().m_FacingRight = true;

      } else {
        pingu1.SetActive(true);
        // The turnOff branch leaves astar as it is.
        astar.enabled = true;
        Debug.Log("On");

        TurnOffSprite offScript = other.gameObject.GetComponent<TurnOffSprite>();
        offScript.TurnOn();
        other.gameObject.GetComponent<PlatformerCharacter2D>().onPenguin = false;
        joystick.EnableMovement();
      }
    }
  }
  // Update is called once per frame
  void Update () {

	}
}
