/*
 * StartShake jitters the target's y every 0.01 seconds for 0.3 seconds, then restores the position
 * saved at the start.
 */
using System;
using UnityEngine;

public class CamShakeSimple : MonoBehaviour
{
	public void StartShake()
	{
		this.originalCameraPosition = this.transf.transform.position;
		this.shakeAmt = 0.175f;
		base.InvokeRepeating("CameraShake", 0f, 0.01f);
		base.Invoke("StopShaking", 0.3f);
	}

	private void CameraShake()
	{
		if (this.shakeAmt > 0f)
		{
			// Random.value in 0..1 maps to an offset in -0.175..0.175. Each offset is added to the
			// current position, so the offsets accumulate until StopShaking restores the saved
			// position.
			float offset = UnityEngine.Random.value * this.shakeAmt * 2f - this.shakeAmt;
			Vector3 position = this.transf.transform.position;
			position.y += offset;
			this.transf.transform.position = position;
		}
	}

	private void StopShaking()
	{
		base.CancelInvoke("CameraShake");
		this.transf.transform.position = this.originalCameraPosition;
	}

	private Vector3 originalCameraPosition;

	private float shakeAmt;

	public GameObject transf;
}
