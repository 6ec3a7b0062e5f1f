using UnityEngine;

/// <summary>
/// Holds the pad order and the four slots that CavePuzzlePads fills. CavePuzzlePads clears every
/// slot on a wrong pad, so a filled fourth slot means the order is right.
/// </summary>
public class ForestPuzzleHandler : MonoBehaviour
{
	private void Update()
	{
		if (this.fourthPressed != 0 && !this.opened)
		{
			this.wall.OpenWall();
			this.opened = true;
		}
	}

	public int[] order;

	public int firstPressed;

	public int secondPressed;

	public int thirdPressed;

	public int fourthPressed;

	public EndWall wall;

	private bool opened;
}
