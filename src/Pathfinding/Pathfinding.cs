/*
 * Declares the shared enums, callback delegate signatures and interfaces of the Pathfinding and
 * Pathfinding.Util namespaces. Nothing here runs; it only fixes the values and member contracts
 * that implementers and callers must match. Warnings 168 and 1591 are silenced for the whole file.
 */
#pragma warning disable 168
#pragma warning disable 01591
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
namespace Pathfinding {
	public enum RayDirection {
		Up,
		Down,
		Both,
	};
	/// <summary>
	/// Members take implicit values 0 to 4 in the order listed, and IPathInternals.AdvanceState
	/// receives one of them.
	/// </summary>
	public enum PathState {
		Created,
		PathQueue,
		Processing,
		ReturnQueue,
		Returned,
	}
	/// <summary>
	/// Values are powers of two so they combine as bit flags, and UnityThread is 0, meaning no flag
	/// bit is set.
	/// </summary>
	public enum GraphUpdateThreading {
		UnityThread = 0,
		SeparateThread = 1,
		UnityInit = 2,
		UnityPost = 4,
		/// <summary>
		/// 1 | 2 gives 3, so a test for either the SeparateThread bit or the UnityInit bit matches
		/// this value.
		/// </summary>
		SeparateAndUnityInit = SeparateThread|UnityInit,
	}
	public enum NumNeighbours {
		Four,
		Eight,
		Six,
	}
	public enum Heuristic {
		Manhattan,
		DiagonalManhattan,
		Euclidean,
		None,
	}
	/// <summary>
	/// Positive values equal the thread count they name, e.g. (int)ThreadCount.Four is 4. The two
	/// automatic modes are negative, so they never collide with a count.
	/// </summary>
	public enum ThreadCount {
		AutomaticLowLoad = -1,
		AutomaticHighLoad = -2,
		None = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4,
		Five = 5,
		Six = 6,
		Seven = 7,
		Eight = 8,
	}
	public enum HeuristicOptimizationMode {
		None = 0,
		Random = 1,
		RandomSpreadOut = 2,
		Custom = 3,
	}
	public enum GraphDebugMode {
		Areas,
		G,
		H,
		F,
		Penalty,
		Connections,
		Tags,
	}

	/// <summary>
	/// Numbers are fixed explicitly, so casts to and from int stay the same if the members are
	/// reordered.
	/// </summary>
	public enum PathCompleteState {
		NotCalculated = 0,
		Error = 1,
		Complete = 2,
		Partial = 3
	}

	public enum PathLog {
		None,
		Normal,
		Heavy,
		InGame,
		OnlyErrors
	}

	public enum ColliderType {
		Sphere = 0,
		Capsule = 1,
		Ray = 2,
	}

	public delegate void OnPathDelegate(Path p);

	public delegate void OnGraphDelegate(NavGraph graph);

	public delegate void OnScanStatus (Progress progress);

	public delegate void OnScanDelegate(AstarPath script);

	public interface IRaycastableGraph {
		bool Linecast (Vector3 start, Vector3 end);

		bool Linecast (Vector3 start, Vector3 end, GraphNode hint);

		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);

		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
	}

	public interface INavmesh {
		void GetNodes (System.Action<GraphNode> del);
	}

	public interface ITransformedGraph {
		Pathfinding.Util.GraphTransform transform { get; }
	}

	public interface ITraversalProvider {
		bool CanTraverse (Path path, GraphNode node);
		uint GetTraversalCost (Path path, GraphNode node);
	}

	public interface IUpdatableGraph {
		void UpdateArea (GraphUpdateObject o);
		void UpdateAreaInit (GraphUpdateObject o);
		void UpdateAreaPost (GraphUpdateObject o);
		/// <summary>
		/// Returns a GraphUpdateThreading. Since that is a flag set, one result can name more than
		/// one phase, such as SeparateAndUnityInit.
		/// </summary>
		GraphUpdateThreading CanUpdateAsync (GraphUpdateObject o);
	}

	public interface IWorkItemContext {
		void QueueFloodFill ();
		void EnsureValidFloodFill ();
	}
}

namespace Pathfinding.Util {
	public interface IAstarPooledObject {
		void OnEnterPool();
	}

	public interface IMovementPlane {
		Vector2 ToPlane(Vector3 p);
		Vector2 ToPlane(Vector3 p, out float elevation);
		/// <summary>
		/// elevation defaults to 0, so a call with only the point places it at zero elevation.
		/// </summary>
		Vector3 ToWorld(Vector2 p, float elevation = 0);
	}

	public interface ITransform {
		Vector3 Transform(Vector3 position);
		Vector3 InverseTransform(Vector3 position);
	}
}

namespace Pathfinding {

	public interface INavmeshHolder {
		Int3 GetVertex (int i);

		Int3 GetVertexInGraphSpace (int i);

		int GetVertexArrayIndex(int index);

		void GetTileCoordinates (int tileIndex, out int x, out int z);
	}

	/// <summary>
	/// Internal, so only code in the same assembly can call these members.
	/// </summary>
	internal interface IPathInternals {
		PathHandler PathHandler { get; }

		bool Pooled {
			get;
			set;
		}

		void AdvanceState(PathState s);

		void OnEnterPool();

		void Reset();

		void ReturnPath();

		void PrepareBase(PathHandler handler);

		void Prepare();

		void Initialize();

		void Cleanup();

		void CalculateStep(long targetTick);
	}

	public interface IPathModifier {
		int Order { get; }
		void Apply(Path p);
		void PreProcess(Path p);
	}
}
