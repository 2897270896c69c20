using UnityEngine;

/// <summary>
/// Builds a flat mesh matching the PolygonCollider2D outline, so the collider shape also shows.
/// </summary>
public class ColliderToMesh : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		int pointCount = 0;
		PolygonCollider2D polyCollider = gameObject.GetComponent<PolygonCollider2D>();
		// points holds the first path only, so its length is the count.
		pointCount = polyCollider.points.Length;

		MeshFilter meshFilter = GetComponent<MeshFilter>();
		Mesh mesh = new Mesh();

		//we need Vector3[] instead of Vector2[] for the mesh vertices
		Vector2[] points = polyCollider.points;
		// Mesh vertices need Vector3; z is 0 so the mesh lies in the sprite plane.
		Vector3[] vertices = new Vector3[pointCount];
		for (int i = 0; i < pointCount; i++)
		{
			Vector2 actual = points[i];
			vertices[i] = new Vector3(actual.x, actual.y, 0);
		}

		//triangulate!
		Triangulator tr = new Triangulator(points);
		// Triangle indices refer to points, so they line up with vertices.
		int[] triangles = tr.Triangulate();

		mesh.vertices = vertices;
		mesh.triangles = triangles;
		meshFilter.mesh = mesh;
	}

	/// <summary>
	/// Same build as Start, callable again after the collider changes.
	/// </summary>
	public void BuildObject()
	{
		int pointCount = 0;
		PolygonCollider2D polyCollider = gameObject.GetComponent<PolygonCollider2D>();
		pointCount = polyCollider.points.Length;

		MeshFilter meshFilter = GetComponent<MeshFilter>();
		Mesh mesh = new Mesh();

		//we need Vector3[] instead of Vector2[] for the mesh vertices
		Vector2[] points = polyCollider.points;
		Vector3[] vertices = new Vector3[pointCount];
		for (int i = 0; i < pointCount; i++)
		{
			Vector2 actual = points[i];
			vertices[i] = new Vector3(actual.x, actual.y, 0);
		}

		//triangulate!
		Triangulator tr = new Triangulator(points);
		int[] triangles = tr.Triangulate();

		mesh.vertices = vertices;
		mesh.triangles = triangles;
		meshFilter.mesh = mesh;
	}
}
