/*
 * Animates a water mesh by raising each vertex from a saved copy of the original vertices by a
 * travelling sine wave plus Perlin noise. Normals are then recomputed so lighting follows the
 * moved surface.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class waterWaves : MonoBehaviour
{
	#region Public variables
	public float scale;
	public float speed;
	public float noiseStrength;
	private Vector3[] baseHeight = null;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		
	}
	
	public void Update()
	{
		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
		// The copy is taken once so heights are rebuilt from the originals each frame instead of
		// adding up.
		if (baseHeight == null)
			baseHeight = mesh.vertices;
		Vector3[] vertices = new Vector3[baseHeight.Length];
		for (int i = 0; i < vertices.Length; i++)
		{
			Vector3 vertex = baseHeight[i];
			// The position sum offsets the phase, so neighbouring vertices rise at different
			// times.
			vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
			vertex.y += Mathf.PerlinNoise(baseHeight[i].x, baseHeight[i].y + (Mathf.Sin(Time.time * 0.1f))) * noiseStrength;
			vertices[i] = vertex;
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
	}
	#endregion
}
