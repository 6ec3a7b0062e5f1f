using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets._2D
{
	/// <summary>
	/// Feeds the input axes and the Jump button to the PlatformerCharacter2D on this object while
	/// isEnabled.
	/// </summary>
	public class Platformer2DUserControl : MonoBehaviour
	{
		private void Awake()
		{
			this.m_Character = base.GetComponent<PlatformerCharacter2D>();
		}

		private void Update()
		{
			// Latched until the next physics step, so a press between steps is not lost.
			if (!this.m_Jump)
			{
				this.m_Jump = CrossPlatformInputManager.GetButtonDown("Jump");
			}
		}

		private void FixedUpdate()
		{
			if (this.isEnabled)
			{
				this.m_Character.Move(CrossPlatformInputManager.GetAxis("Horizontal"), CrossPlatformInputManager.GetAxis("Vertical"), this.m_Jump);
				this.m_Jump = false;
			}
		}

		private PlatformerCharacter2D m_Character;

		private bool m_Jump;

		public bool isEnabled = true;
	}
}
