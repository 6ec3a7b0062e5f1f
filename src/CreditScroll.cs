/*
 * Scrolls the object upward at speed units per second. It starts at y -1400 and jumps back there
 * on reaching 2000, so the credits loop.
 */
using UnityEngine;

public class CreditScroll : MonoBehaviour
{
	private void Start()
	{
		base.gameObject.transform.SetPositionAndRotation(new Vector3(base.gameObject.transform.position.x, -1400f, 0f), base.gameObject.transform.rotation);
	}

	private void Update()
	{
		// At speed 100 one pass of 3400 units takes 34 seconds.
		base.gameObject.transform.SetPositionAndRotation(new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y + Time.deltaTime * this.speed, 0f), base.gameObject.transform.rotation);
		if (base.gameObject.transform.position.y >= 2000f)
		{
			base.gameObject.transform.SetPositionAndRotation(new Vector3(base.gameObject.transform.position.x, -1400f, 0f), base.gameObject.transform.rotation);
		}
	}

	public float speed;
}
