// Stand-in for the A* pathfinding package's Seeker, which can't be had here: a plain path search
// that answers with the straight line from start to end.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public class Seeker : MonoBehaviour
	{
		public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
		{
			Path path = new Path { vectorPath = new List<Vector3> { start, end } };
			callback(path);
			return path;
		}
	}
}
