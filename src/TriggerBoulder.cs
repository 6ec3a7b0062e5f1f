/*
 * Checks gems on a pressure pad. A gem whose CodeScript codeNumber matches this pad's answer
 * disables the pickup script, lowers the pad sprite one unit and marks its slot in the shared pad
 * array. When the first three slots are all set, the end wall opens and the quest subtext shows
 * completion.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerBoulder : MonoBehaviour
{
    public CodeScript answer;
    public Rigidbody2D rb;
    public pickupScriptV2 pscr;
    public Transform sprite;
    public PressurePadTriggers ppt;
    public EndWall end;
    public Text questSubText;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Gem" && other.gameObject.GetComponentInParent<CodeScript >().codeNumber == answer.codeNumber)
        {
            Debug.Log("Correct answer");
            pscr.isEnabled = false;
            sprite.position = new Vector3(sprite.position.x, sprite.position.y - 1, sprite.position.z);
            // codeNumber is 1-based: code 1 sets pressurePads[0], and code 3 sets pressurePads[2].
            ppt.pressurePads[answer.codeNumber - 1] = true;
            if(ppt.pressurePads[0] == true && ppt.pressurePads[1] == true && ppt.pressurePads[2] == true)
            {
                Debug.Log("Level Done!");
                end.OpenWall();
                questSubText.text = "- Complete!";
            }
        }
    }
}
