// Stand-ins for the A* pathfinding package (namespace Pathfinding), which can't be had here: the
// types that src/Pathfinding/Pathfinding.cs names, as bare declarations, and Path with the members
// that AIScript reads.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public class Path
	{
		public List<Vector3> vectorPath;

		public bool error;
	}

	public class NavGraph
	{
	}

	public class Progress
	{
	}

	public class AstarPath
	{
	}

	public class GraphNode
	{
	}

	public class GraphHitInfo
	{
	}

	public class GraphUpdateObject
	{
	}

	public class Int3
	{
	}

	public class PathHandler
	{
	}
}

namespace Pathfinding.Util
{
	public class GraphTransform
	{
	}
}
