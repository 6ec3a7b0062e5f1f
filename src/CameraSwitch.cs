/*
 * When the player enters, points the camera's Camera2DFollow at a new target and sets its
 * look-ahead factor and the camera's field of view.
 */
using UnityStandardAssets._2D;
using UnityEngine;

public class CameraSwitch : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			this.cam.GetComponent<Camera2DFollow>().target = this.targetTransform;
			this.cam.GetComponent<Camera2DFollow>().lookAheadFactor = this.lookFactor;
			this.cam.fieldOfView = this.FoV;
		}
	}

	public Camera cam;

	public Transform targetTransform;

	private bool toggle;

	public float lookFactor = 2f;

	public float FoV = 40f;
}
