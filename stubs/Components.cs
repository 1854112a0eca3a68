// Stand-in for UnityEngine's built-in components and assets that the scripts use: renderers,
// materials, sprites and textures, audio, camera, lines, lights, animations, particles, meshes,
// rigidbodies and colliders. Each keeps the state the scripts read back; nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine
{
	// Blank placeholders for art and sound, named by their resource path.
	public class Sprite : Object { }
	public class Texture : Object { }
	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts 2 seconds in this stub; in Unity the length comes from the clip's audio
		/// data.
		/// </summary>
		public float length = 2;
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
		/// <summary>
		/// This stub ignores the offset; in Unity it shifts the texture on the material.
		/// </summary>
		public void SetTextureOffset(string property, Vector2 offset) { }
		internal Material Clone() => (Material)MemberwiseClone();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		/// <summary>
		/// The end colour is ignored and the start colour becomes the material colour; in Unity the
		/// line blends from start to end.
		/// </summary>
		public void SetColors(Color start, Color end) => material.color = start;
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
	}

	public class Light : Behaviour { }

	public class Animation : Behaviour
	{
		public string playing = "";
		public bool Play(string animation) { playing = animation; return true; }
	}

	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
		public float emissionRate = 10;
		public float duration = 1;
		public bool loop;
		float? startTime;
		// The clock starts at the first look; a system that does not loop stops at its duration.
		public float time
		{
			get
			{
				startTime ??= Time.time;
				float t = Time.time - startTime.Value;
				return loop ? t % duration : Math.Min(t, duration);
			}
		}
	}

	public class Mesh
	{
		public Vector3[] vertices = new Vector3[0];
		/// <summary>
		/// This stub leaves the mesh as it is; Unity computes new normals from the vertices.
		/// </summary>
		public void RecalculateNormals() { }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		bool playing;
		float started;
		// Sound runs in real time, whatever the time scale.
		public bool isPlaying => playing && clip != null && (loop || Engine.realTime - started < clip.length);
		public void Play()
		{
			if (clip == null) return;
			playing = true;
			started = Engine.realTime;
			Engine.Log($"play {gameObject.name}: {clip.name}");
		}
		public void Stop() => playing = false;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5, fieldOfView = 60;
		public float aspect => (float)Screen.width / Screen.height;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		float HalfHeight(float depth) => orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			var p = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float h = HalfHeight(p.z);
			return new Vector3(Screen.width / 2f * (1 + p.x / (h * aspect)), Screen.height / 2f * (1 + p.y / h), p.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			float h = HalfHeight(screen.z);
			var p = new Vector3((screen.x / Screen.width * 2 - 1) * h * aspect, (screen.y / Screen.height * 2 - 1) * h, screen.z);
			return transform.position + transform.rotation * p;
		}
	}

	public class Rigidbody : Component
	{
		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
	}

	// A collider is a box around its object's position: its size is scaled by the object's
	// scale, and rotation is left out.
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center = Vector3.zero, size = Vector3.one;
		internal Vector3 Min => transform.position + Vector3.Scale(center, transform.lossyScale) - Extents;
		internal Vector3 Max => transform.position + Vector3.Scale(center, transform.lossyScale) + Extents;
		Vector3 Extents { get { var e = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z)); } }
		internal bool Overlaps(Collider o) => Min.x <= o.Max.x && o.Min.x <= Max.x && Min.y <= o.Max.y && o.Min.y <= Max.y && Min.z <= o.Max.z && o.Min.z <= Max.z;
		internal bool Contains(Vector3 p) => p.x > Min.x && p.x < Max.x && p.y > Min.y && p.y < Max.y && p.z > Min.z && p.z < Max.z;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset = new Vector2(0, 0), size = new Vector2(1, 1);
		internal Vector2 Min => (Vector2)transform.position + Vector2.Scale(offset, transform.lossyScale) - Extents;
		internal Vector2 Max => (Vector2)transform.position + Vector2.Scale(offset, transform.lossyScale) + Extents;
		Vector2 Extents { get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
		internal bool Overlaps(Collider2D o) => Min.x <= o.Max.x && o.Min.x <= Max.x && Min.y <= o.Max.y && o.Min.y <= Max.y;
		public bool OverlapPoint(Vector2 p) => p.x >= Min.x && p.x <= Max.x && p.y >= Min.y && p.y <= Max.y;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
	}
}
