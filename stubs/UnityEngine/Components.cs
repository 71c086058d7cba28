// Stand-in for the Unity engine: the camera, renderers, texts and sounds that the scripts touch.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		/// <summary>The vertical field of view, in degrees.</summary>
		public float fieldOfView = 60;

		/// <summary>The scene's first camera.</summary>
		public static Camera main
		{
			get { return Engine.Components<Camera>().FirstOrDefault(); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 right, up;
			float scale = Axes(out right, out up);
			float x = (position.x - Screen.width / 2f) / (Screen.height / 2f) * scale;
			float y = (position.y - Screen.height / 2f) / (Screen.height / 2f) * scale;
			return new Ray { origin = transform.position, direction = transform.forward + right * x + up * y };
		}

		/// <summary>Player's part: the pixel where a point shows, and its depth along the view.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 right, up;
			float scale = Axes(out right, out up);
			Vector3 v = position - transform.position;
			float depth = Vector3.Dot(v, transform.forward);
			return new Vector3(Screen.width / 2f + Vector3.Dot(v, right) / (depth * scale) * Screen.height / 2f,
				Screen.height / 2f + Vector3.Dot(v, up) / (depth * scale) * Screen.height / 2f, depth);
		}

		// Screen up is world +y, or +z when the camera looks straight down.
		float Axes(out Vector3 right, out Vector3 up)
		{
			Vector3 f = transform.forward;
			up = f.x == 0 && f.z == 0 ? new Vector3(0, 0, 1) : new Vector3(0, 1, 0);
			right = new Vector3(up.y * f.z - up.z * f.y, up.z * f.x - up.x * f.z, up.x * f.y - up.y * f.x);
			return (float)Math.Tan(fieldOfView * Math.PI / 360);
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUIText : Component
	{
		public string text = "";
		public Material material = new Material();
	}

	public class AudioClip
	{
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		/// <summary>Player's part: true once the source has played.</summary>
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			isPlaying = true;
		}
	}
}
