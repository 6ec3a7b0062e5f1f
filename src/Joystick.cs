using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
	/// <summary>
	/// The on-screen stick: dragging moves the knob at most MovementRange from where it started and
	/// sets the Horizontal and Vertical axes to the offset over MovementRange.
	/// </summary>
	public class Joystick : MonoBehaviour, IDragHandler, IPointerUpHandler
	{
		private void Start()
		{
			this.m_StartPos = base.transform.position;
		}

		public void OnDrag(PointerEventData data)
		{
			if (!this.m_MovementEnabled)
			{
				return;
			}
			Vector2 offset = data.position - (Vector2)this.m_StartPos;
			if (offset.magnitude > this.MovementRange)
			{
				offset = offset.normalized * this.MovementRange;
			}
			base.transform.position = this.m_StartPos + (Vector3)offset;
			CrossPlatformInputManager.SetAxis("Horizontal", offset.x / this.MovementRange);
			CrossPlatformInputManager.SetAxis("Vertical", offset.y / this.MovementRange);
		}

		public void OnPointerUp(PointerEventData data)
		{
			base.transform.position = this.m_StartPos;
			CrossPlatformInputManager.SetAxisZero("Horizontal");
			CrossPlatformInputManager.SetAxisZero("Vertical");
		}

		public void DisableMovement()
		{
			this.m_MovementEnabled = false;
			CrossPlatformInputManager.SetAxisZero("Horizontal");
			CrossPlatformInputManager.SetAxisZero("Vertical");
		}

		public void EnableMovement()
		{
			this.m_MovementEnabled = true;
		}

		public int MovementRange = 100;

		private Vector3 m_StartPos;

		private bool m_MovementEnabled = true;
	}
}
