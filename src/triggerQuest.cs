/*
 * Shows a quest in UI text widgets when the player enters. The title and body widgets are
 * activated and filled from the inspector strings. The subtext widget is optional: if assigned, it
 * shows subText when enableSubTextWidget is set and is hidden otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class triggerQuest : MonoBehaviour
{
    public string questTitle;
    public string questText;
    public string subText;

    public Text titleWidget;
    public Text textWidget;
    public Text subTextWidget;

    public bool enableSubTextWidget;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            titleWidget.gameObject.SetActive(true);
            textWidget.gameObject.SetActive(true);

            titleWidget.text = questTitle;
            textWidget.text = questText;

            if (subTextWidget != null)
            {
                if (enableSubTextWidget)
                {
                    subTextWidget.gameObject.SetActive(true);
                    subTextWidget.text = subText;
                }
                else
                {
                    // Hiding it stops subtext left by an earlier quest from staying on screen.
                    subTextWidget.gameObject.SetActive(false);
                }
            }
        }
    }

}
