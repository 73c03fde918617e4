// Stand-in for the decal system asset (Edelweiss.DecalSystem) and its bullet example object: keeps
// the projectors added and removed and what each decals object was handed. No mesh is cut.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class Decals : MonoBehaviour
	{
		public Rect[] uvRectangles = { new Rect(0, 0, 1, 1) };
		public Transform CachedTransform { get { return transform; } }
		public DecalsMesh shown;
		public void UpdateDecalsMeshes(DecalsMesh decalsMesh) { shown = decalsMesh; }
	}

	public class DS_Decals : Decals { }

	public class DecalProjector
	{
		public Vector3 Position, Scale;
		public Quaternion Rotation;
		public int UV1RectangleIndex, UV2RectangleIndex;
		/// <summary>
		/// cullingAngle and meshOffset are dropped here, while the decal system's projector keeps
		/// both.
		/// </summary>
		public DecalProjector(Vector3 position, Quaternion rotation, Vector3 scale, float cullingAngle, float meshOffset, int uv1RectangleIndex, int uv2RectangleIndex)
		{
			Position = position; Rotation = rotation; Scale = scale;
			UV1RectangleIndex = uv1RectangleIndex; UV2RectangleIndex = uv2RectangleIndex;
		}
	}

	public class DecalsMesh
	{
		public Decals decals;
		public List<DecalProjector> Projectors = new List<DecalProjector>();
		public List<object> Sources = new List<object>();
		public DecalsMesh(Decals decals) { this.decals = decals; }
		public void AddProjector(DecalProjector projector) { Projectors.Add(projector); }
		public void RemoveProjector(DecalProjector projector) { Projectors.Remove(projector); }
		public void Add(Terrain terrain, Matrix4x4 terrainToDecalsMatrix) { Sources.Add(terrain); }
		public void Add(Mesh mesh, Matrix4x4 worldToMeshMatrix, Matrix4x4 meshToWorldMatrix) { Sources.Add(mesh); }
		public void OffsetActiveProjectorVertices() { }
	}

	public class DecalsMeshCutter
	{
		public void CutDecalsPlanes(DecalsMesh decalsMesh) { }
	}
}

public class BulletExampleDynamicObjectJS : MonoBehaviour
{
	public List<Edelweiss.DecalSystem.DecalProjector> projectors = new List<Edelweiss.DecalSystem.DecalProjector>();
	public void AddDecalProjector(Ray ray, RaycastHit hit)
	{
		projectors.Add(new Edelweiss.DecalSystem.DecalProjector(hit.point, Quaternion.LookRotation(ray.direction), Vector3.one, 90, 0.001f, 0, 0));
	}
}
