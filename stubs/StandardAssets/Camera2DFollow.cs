// Stand-in for the Standard Assets 2D follow camera (UnityStandardAssets._2D.Camera2DFollow), which
// can't be had here: each Update it puts the camera on the target's x and y, ahead by
// lookAheadFactor in the direction the target last moved in x, keeping its own z.
using UnityEngine;

namespace UnityStandardAssets._2D
{
	public class Camera2DFollow : MonoBehaviour
	{
		public Transform target;

		public float lookAheadFactor;

		private float lastTargetX;

		private float lookAheadDirection;

		private void Start()
		{
			this.lastTargetX = this.target.position.x;
		}

		private void Update()
		{
			float moved = this.target.position.x - this.lastTargetX;
			if (moved != 0f)
			{
				this.lookAheadDirection = Mathf.Sign(moved);
			}
			this.lastTargetX = this.target.position.x;
			this.transform.position = new Vector3(this.target.position.x + this.lookAheadFactor * this.lookAheadDirection, this.target.position.y, this.transform.position.z);
		}
	}
}
