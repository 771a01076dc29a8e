// Stand-in for the Unity engine (not Unity's code): the built-in components. There is no physics
// world, renderer, audio or device: their state is plain values that the scripts, the host and
// the tests set. Physics.Raycast tests the enabled sphere and box colliders, nothing more.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		/// <summary>No physics world: forces are not integrated.</summary>
		public void AddForce(Vector3 force) { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
		public float radius = 0.5f;
		/// <summary>
		/// Returns the transform's own position and rotation, whereas Unity's GetWorldPose gives
		/// the wheel's pose after suspension travel, steering and spin.
		/// </summary>
		public void GetWorldPose(out Vector3 pos, out Quaternion quat) { pos = transform.position; quat = transform.rotation; }
	}

	public struct SoftJointLimit { public float limit; }
	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
	}

	public class ConfigurableJoint : Joint
	{
		public ConfigurableJointMotion xMotion = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion yMotion = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
		public SoftJointLimit linearLimit;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	/// <summary>What physics would hand to OnCollisionEnter; the host or a test makes it.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public struct LayerMask
	{
		int mask;
		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }
		public static int GetMask(params string[] layerNames)
		{
			int m = 0;
			foreach (string n in layerNames) { int i = Array.IndexOf(Engine.Layers, n); if (i >= 0) m |= 1 << i; }
			return m;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled box or sphere collider on a layer of the mask along the ray; as in Unity,
		/// a collider that the ray starts inside is not detected.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = float.MaxValue;
			foreach (Collider c in Engine.FindObjects(typeof(Collider)).Cast<Collider>())
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float d;
				if (c is SphereCollider s) d = HitSphere(s, origin, dir);
				else if (c is BoxCollider b) d = HitBox(b, origin, dir);
				else continue;
				if (d >= 0 && d <= maxDistance && d < best)
				{
					best = d;
					hitInfo = new RaycastHit { collider = c, distance = d, point = origin + dir * d };
				}
			}
			return hitInfo.collider != null;
		}

		static float HitSphere(SphereCollider s, Vector3 o, Vector3 dir)
		{
			Vector3 sc = s.transform.lossyScale;
			float r = s.radius * Math.Max(Math.Abs(sc.x), Math.Max(Math.Abs(sc.y), Math.Abs(sc.z)));
			Vector3 m = o - s.transform.TransformPoint(s.center);
			float b = Vector3.Dot(m, dir), c = Vector3.Dot(m, m) - r * r;
			if (c <= 0) return -1;
			float disc = b * b - c;
			if (b > 0 || disc < 0) return -1;
			return -b - (float)Math.Sqrt(disc);
		}

		static float HitBox(BoxCollider box, Vector3 o, Vector3 dir)
		{
			Transform t = box.transform;
			Vector3 lo = t.InverseTransformPoint(o) - box.center;
			Vector3 ld = t.InverseTransformPoint(o + dir) - box.center - lo;
			float tmin = float.MinValue, tmax = float.MaxValue;
			float[] p = { lo.x, lo.y, lo.z }, d = { ld.x, ld.y, ld.z }, h = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (p[i] < -h[i] || p[i] > h[i]) return -1; continue; }
				float t1 = (-h[i] - p[i]) / d[i], t2 = (h[i] - p[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			if (tmin < 0 || tmax < tmin) return -1;
			return tmin;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
		/// <summary>Nothing is drawn, so normals and bounds are not kept.</summary>
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		bool own;
		/// <summary>The filter's own copy of its shared mesh, made on first use.</summary>
		public Mesh mesh
		{
			get
			{
				if (!own) { Mesh m = new Mesh(); if (sharedMesh != null) m.vertices = sharedMesh.vertices; sharedMesh = m; own = true; }
				return sharedMesh;
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
		public static Camera main { get { return Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }
	}

	public class Terrain : Behaviour
	{
		public float treeBillboardDistance = 50;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, pivot = pivot }; }
	}

	public class Font : Object { }

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public bool playOnAwake = true;
		public float minDistance = 1;
		public float maxDistance = 500;
		public float spatialBlend;
		public bool isPlaying;
		/// <summary>How many times Play was called: nothing is heard.</summary>
		public int playCount;
		/// <summary>
		/// isPlaying stays true until Stop is called, even for a clip that does not loop; in Unity
		/// it turns false once a non-looping clip has played to its end.
		/// </summary>
		public void Play() { isPlaying = true; playCount++; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>A screen-space button image; HitTest tests a point against pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		/// <summary>
		/// Tests the point against pixelInset alone, while Unity also places and sizes a GUITexture
		/// on screen by its transform's position and scale.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	/// <summary>A curve through its keys, linear between them and flat past the ends.</summary>
	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve() { keys = new Keyframe[0]; }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		/// <summary>
		/// Unlike Unity, which shapes each segment with the keys' tangents, values here are
		/// straight lines between keys: keys (0,0) and (2,10) give 5 at time 1.
		/// </summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
					return Mathf.Lerp(keys[i - 1].value, keys[i].value, (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
			return keys[keys.Length - 1].value;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Draws nothing: keeps, for the frame, what was asked to be drawn.</summary>
	public static class GUI
	{
		public struct Item
		{
			public string kind;
			public Rect rect;
			public string text;
		}

		public static readonly List<Item> Drawn = new List<Item>();
		public static Color color = Color.white;

		public static void Box(Rect position, string text, GUIStyle style) { Drawn.Add(new Item { kind = "Box", rect = position, text = text }); }
		public static void Label(Rect position, string text, GUIStyle style) { Drawn.Add(new Item { kind = "Label", rect = position, text = text }); }
		/// <summary>True when the mouse went down this frame inside the rect (GUI space: top-left origin).</summary>
		public static bool Button(Rect position, string text)
		{
			Drawn.Add(new Item { kind = "Button", rect = position, text = text });
			Vector3 m = Engine.MousePosition;
			// Reports the click on the frame the mouse goes down, while Unity's GUI.Button returns
			// true when the mouse is released over the button.
			return Engine.MouseDown && position.Contains(new Vector3(m.x, Screen.height - m.y, 0));
		}
	}
}
