// Stand-in for Unity's engine: the built-in components (physics, camera, audio, GUI elements, renderer)
// and the assets they hold. There is no renderer or sound device: values are kept for the host to read.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		static int count;
		internal readonly int id = ++count;
		public bool enabled = true;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}
		internal virtual Vector3 Center { get { return transform.position; } }
		internal virtual Vector3 Extents { get { return Vector3.Scale(Abs(transform.lossyScale), Vector3.one) * 0.5f; } }
		internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
		// Axis-aligned boxes that overlap.
		internal bool Overlaps(Collider o)
		{
			// Boxes are compared along the world axes, so rotation is ignored here, unlike Unity,
			// which tests a rotated BoxCollider by its oriented shape.
			Vector3 d = Center - o.Center, e = Extents + o.Extents;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}
		internal override void CopyFrom(Component source)
		{
			enabled = ((Collider)source).enabled;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal override Vector3 Center { get { return transform.position + Vector3.Scale(transform.lossyScale, center); } }
		internal override Vector3 Extents { get { return Vector3.Scale(Abs(transform.lossyScale), size) * 0.5f; } }
		internal override void CopyFrom(Component source)
		{
			base.CopyFrom(source);
			center = ((BoxCollider)source).center;
			size = ((BoxCollider)source).size;
		}
	}

	public class Rigidbody : Component
	{
		public static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;

		// Changes the velocity by force times the step over the mass.
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddForce(Vector3 force) { velocity = velocity + force * (Scene.FrameTime * Time.timeScale / mass); }

		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity = velocity + gravity * dt;
			velocity = velocity * Math.Max(0, 1 - dt * drag);
			transform.position = transform.position + velocity * dt;
		}
		internal override void CopyFrom(Component source)
		{
			Rigidbody r = (Rigidbody)source;
			mass = r.mass; drag = r.drag; useGravity = r.useGravity; isKinematic = r.isKinematic; velocity = r.velocity;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public bool orthographic = true;
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Scene.objects)
				{
					if (g.destroyed || !g.activeInHierarchy || g.tag != "MainCamera") continue;
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		// An orthographic view of the camera mapped to the screen's pixels.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			// Camera rotation and the orthographic flag are ignored, so the view is always
			// orthographic here, unlike Unity, which projects in perspective when orthographic is
			// false.
			Vector3 c = transform.position;
			float halfH = orthographicSize, halfW = orthographicSize * Screen.width / Screen.height;
			return new Vector3((p.x - c.x) / halfW * Screen.width / 2 + Screen.width / 2f,
				(p.y - c.y) / halfH * Screen.height / 2 + Screen.height / 2f, p.z - c.z);
		}
		internal override void CopyFrom(Component source)
		{
			orthographicSize = ((Camera)source).orthographicSize;
			orthographic = ((Camera)source).orthographic;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void CopyFrom(Component source)
		{
			Renderer r = (Renderer)source;
			enabled = r.enabled;
			material = new Material { mainTextureOffset = r.material.mainTextureOffset, color = r.material.color };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying never goes back to false in this stub, unlike Unity, where it turns false when
		/// a non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; Scene.Played.Add(clip); }
		// No sound device: the clip is recorded where the host can read it.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Scene.Played.Add(clip); }
		/// <summary>
		/// The volume argument is ignored here, while Unity plays the clip at that volume.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Scene.Played.Add(clip); }
		internal override void CopyFrom(Component source)
		{
			AudioSource a = (AudioSource)source;
			clip = a.clip; loop = a.loop; volume = a.volume;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		internal override void CopyFrom(Component source) { text = ((GUIText)source).text; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		// True inside its pixel rect, placed at its transform's viewport position.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			Rect r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
		internal override void CopyFrom(Component source)
		{
			GUITexture g = (GUITexture)source;
			texture = g.texture; pixelInset = g.pixelInset; color = g.color;
		}
	}
}
