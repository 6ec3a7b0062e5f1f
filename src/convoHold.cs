/*
 * Holds the conversation shown last and passes each Click to its Next; clicks do nothing until a
 * conversation registers.
 */
using UnityEngine;
using UnityEngine.UI;

public class convoHold : MonoBehaviour
{
	public void Click()
	{
		if (this.currentConvo != null)
		{
			this.currentConvo.Next();
		}
	}

	public void setCurrent(convoHandler cnv)
	{
		this.currentConvo = cnv;
	}

	public convoHandler currentConvo;
}
