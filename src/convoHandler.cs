/*
 * Runs one dialog. When the player or a Bucket enters while the dialog is unread, it registers
 * itself with the shared convoHold and shows the current Speech entry. convoHold.Click calls Next,
 * which moves on one entry. After the last entry Next hides the dialog, marks it read, rewinds to
 * the first entry and activates obj if set.
 */
using UnityEngine;
using UnityEngine.UI;

public class convoHandler : MonoBehaviour
{
	private void Awake()
	{
		this.canvasGroup = this.targetToggle.GetComponent<CanvasGroup>();
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag("Player") && !this.isRead)
		{
			this.Show();
		}
		if (other.tag == "Bucket" && !this.isRead)
		{
			this.Show();
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			this.canStart = false;
		}
	}

	public void Show()
	{
		this.holder.setCurrent(base.GetComponent<convoHandler>());
		this.targetToggle.gameObject.SetActive(true);
		// A Speech field left null keeps whatever the UI already shows from the previous entry. An
		// empty speechList throws here when indexed.
		Speech speech = this.speechList[this.currentIndex];
		if (speech.text != null)
		{
			this.targetText.text = speech.text;
		}
		if (speech.name != null)
		{
			this.targetName.text = speech.name;
		}
		if (speech.image != null)
		{
			this.targetImage.sprite = speech.image;
		}
	}

	public void Next()
	{
		// With three entries, Next at index 2 closes the dialog instead of advancing.
		if (this.speechList.Length == this.currentIndex + 1)
		{
			this.targetToggle.gameObject.SetActive(false);
			this.isRead = true;
			this.currentIndex = 0;
			if (this.obj != null)
			{
				this.obj.SetActive(true);
			}
		}
		else
		{
			this.currentIndex++;
			this.Show();
		}
	}

	private bool canStart = true;

	public Text targetText;

	public Text targetName;

	public Image targetImage;

	public DialogData targetToggle;

	public Speech[] speechList;

	private int currentIndex;

	private CanvasGroup canvasGroup;

	public bool isRead;

	public convoHold holder;

	public GameObject obj;
}
