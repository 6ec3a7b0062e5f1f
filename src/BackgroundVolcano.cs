/*
 * Cycles a sprite through sp1, sp2 and sp3, one step per speed seconds, by counting elapsed time
 * each frame.
 */
using UnityEngine;

public class BackgroundVolcano : MonoBehaviour
{
	private void Start()
	{
		this.spriteR = base.GetComponent<SpriteRenderer>();
	}

	private void Update()
	{
		this.currentTime += Time.deltaTime;
		if (this.currentTime >= this.speed * 1f)
		{
			this.spriteR.sprite = this.sp1;
		}
		if (this.currentTime >= this.speed * 2f)
		{
			this.spriteR.sprite = this.sp2;
		}
		// At three periods sp3 shows and the count restarts, so sp3 stays up until one more period
		// brings back sp1.
		if (this.currentTime >= this.speed * 3f)
		{
			this.spriteR.sprite = this.sp3;
			this.currentTime = 0f;
		}
	}

	private SpriteRenderer spriteR;

	public Sprite sp1;

	public Sprite sp2;

	public Sprite sp3;

	public float speed;

	private float currentTime;
}
