/*
 * Makes one of four pads that Rock-tagged objects must press in the order held by the shared
 * ForestPuzzleHandler. A pressed pad writes its number into the first empty slot of four, where 0
 * means empty, then checks the slots against order. A wrong entry clears all four slots and the
 * triggered flag on this pad and its three siblings, so the sequence starts over. Update hides the
 * pad's sprite while it is triggered.
 */
using UnityEngine;

public class CavePuzzlePads : MonoBehaviour
{
	private void Start()
	{
		// GetComponentInChildren also searches this object, so the sprite may be the pad's own.
		this.sprite = base.GetComponentInChildren<SpriteRenderer>().gameObject;
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (!this.triggered && other.tag == "Rock")
		{
			// Pad numbers must be nonzero, because 0 marks an empty slot. With all four slots
			// full, a hit is ignored and the pad stays untriggered.
			if (this.fpz.firstPressed == 0)
			{
				this.fpz.firstPressed = this.number;
				this.triggered = true;
				this.Check();
			}
			else if (this.fpz.secondPressed == 0)
			{
				this.fpz.secondPressed = this.number;
				this.triggered = true;
				this.Check();
			}
			else if (this.fpz.thirdPressed == 0)
			{
				this.fpz.thirdPressed = this.number;
				this.triggered = true;
				this.Check();
			}
			else if (this.fpz.fourthPressed == 0)
			{
				this.fpz.fourthPressed = this.number;
				this.triggered = true;
				this.Check();
			}
		}
	}

	private void Check()
	{
		// Only filled slots are compared, in order. With order 3,1,4,2, pressing 3 then 4 fails at
		// the second slot and resets everything.
		if (this.fpz.order[0] != this.fpz.firstPressed && this.fpz.firstPressed != 0)
		{
			this.fpz.firstPressed = 0;
			this.fpz.secondPressed = 0;
			this.fpz.thirdPressed = 0;
			this.fpz.fourthPressed = 0;
			this.other1.triggered = false;
			this.other2.triggered = false;
			this.other3.triggered = false;
			this.triggered = false;
		}
		else if (this.fpz.order[1] != this.fpz.secondPressed && this.fpz.secondPressed != 0)
		{
			this.fpz.firstPressed = 0;
			this.fpz.secondPressed = 0;
			this.fpz.thirdPressed = 0;
			this.fpz.fourthPressed = 0;
			this.other1.triggered = false;
			this.other2.triggered = false;
			this.other3.triggered = false;
			this.triggered = false;
		}
		else if (this.fpz.order[2] != this.fpz.thirdPressed && this.fpz.thirdPressed != 0)
		{
			this.fpz.firstPressed = 0;
			this.fpz.secondPressed = 0;
			this.fpz.thirdPressed = 0;
			this.fpz.fourthPressed = 0;
			this.other1.triggered = false;
			this.other2.triggered = false;
			this.other3.triggered = false;
			this.triggered = false;
		}
		else if (this.fpz.order[3] != this.fpz.fourthPressed && this.fpz.fourthPressed != 0)
		{
			this.fpz.firstPressed = 0;
			this.fpz.secondPressed = 0;
			this.fpz.thirdPressed = 0;
			this.fpz.fourthPressed = 0;
			this.other1.triggered = false;
			this.other2.triggered = false;
			this.other3.triggered = false;
			this.triggered = false;
		}
	}

	private void Update()
	{
		if (this.triggered)
		{
			this.sprite.SetActive(false);
		}
		if (!this.triggered)
		{
			this.sprite.SetActive(true);
		}
	}

	public int number;

	public ForestPuzzleHandler fpz;

	public GameObject sprite;

	public bool triggered;

	public CavePuzzlePads other1;

	public CavePuzzlePads other2;

	public CavePuzzlePads other3;
}
