using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Splits a simple polygon, given by its outline points in either winding, into triangles by ear
/// clipping: n - 2 triangles for n points, as indices into the points, all wound the same way.
/// </summary>
public class Triangulator
{
	Vector2[] points;

	public Triangulator(Vector2[] points)
	{
		this.points = points;
	}

	public int[] Triangulate()
	{
		List<int> triangles = new List<int>();
		List<int> outline = new List<int>();
		for (int i = 0; i < points.Length; i++)
		{
			outline.Add(i);
		}
		if (outline.Count < 3)
		{
			return triangles.ToArray();
		}
		// Clipping walks the outline counter-clockwise, so a clockwise one is turned round first.
		if (Area() < 0f)
		{
			outline.Reverse();
		}
		while (outline.Count > 3)
		{
			// A degenerate outline (points on a line) may have no ear; its first corner is cut then.
			int ear = 0;
			for (int i = 0; i < outline.Count; i++)
			{
				if (IsEar(outline, i))
				{
					ear = i;
					break;
				}
			}
			int count = outline.Count;
			triangles.Add(outline[(ear + count - 1) % count]);
			triangles.Add(outline[ear]);
			triangles.Add(outline[(ear + 1) % count]);
			outline.RemoveAt(ear);
		}
		triangles.AddRange(outline);
		return triangles.ToArray();
	}

	// Twice the signed area: positive for a counter-clockwise outline.
	float Area()
	{
		float area = 0f;
		for (int i = 0; i < points.Length; i++)
		{
			Vector2 a = points[i];
			Vector2 b = points[(i + 1) % points.Length];
			area += a.x * b.y - b.x * a.y;
		}
		return area;
	}

	// A corner is an ear when it turns left and no other point of the outline lies inside it.
	bool IsEar(List<int> outline, int i)
	{
		int count = outline.Count;
		Vector2 a = points[outline[(i + count - 1) % count]];
		Vector2 b = points[outline[i]];
		Vector2 c = points[outline[(i + 1) % count]];
		if (Cross(a, b, c) <= 0f)
		{
			return false;
		}
		for (int j = 0; j < count; j++)
		{
			Vector2 p = points[outline[j]];
			if (j != i && j != (i + count - 1) % count && j != (i + 1) % count && Cross(a, b, p) >= 0f && Cross(b, c, p) >= 0f && Cross(c, a, p) >= 0f)
			{
				return false;
			}
		}
		return true;
	}

	static float Cross(Vector2 a, Vector2 b, Vector2 c)
	{
		return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
	}
}
