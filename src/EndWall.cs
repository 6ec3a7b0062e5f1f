using System.Collections;
using UnityEngine;

public class EndWall : MonoBehaviour
{
	public void OpenWall()
	{
		// Open takes the distances before they change sign, so a second call moves the wall back
		// the way it came.
		base.StartCoroutine("Open");
		this.ydistance *= -1f;
		this.xdistance *= -1f;
	}

	private IEnumerator Open()
	{
		float starttime = this.time;
		float currtime = 0f;
		float ycoord = this.ydistance;
		float xcoord = this.xdistance;
		float ystart = base.transform.position.y;
		float xstart = base.transform.position.x;
		while (currtime < starttime)
		{
			currtime += Time.deltaTime;
			// Moves linearly over time seconds; the last frame can pass slightly beyond the
			// target.
			base.transform.position = new Vector3(xstart + xcoord * (currtime / starttime), ystart + ycoord * (currtime / starttime), 0f);
			yield return null;
		}
		yield break;
	}

	public float ydistance;

	public float xdistance;

	public float time;

	public bool shut;
}
