// Stand-in of the game engine (Unity): cameras, 2D physics, renderers, animation, sound and web requests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
		// One screen pixel is one world unit; the camera's z is kept.
		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, transform.position.z);
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	/// <summary>A box of settable size around its object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		internal bool Contains(Vector2 p) => Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;
		internal bool Overlaps(Collider2D o) =>
			Math.Abs(o.transform.position.x - transform.position.x) < (size.x + o.size.x) / 2 &&
			Math.Abs(o.transform.position.y - transform.position.y) < (size.y + o.size.y) / 2;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
			new RaycastHit2D { collider = Engine.Active<Collider2D>().FirstOrDefault(c => c.enabled && c.Contains(origin)) };
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Vector3 size = new Vector3(1, 1, 0);
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		// A trigger stays set until it is used; nothing here uses it.
		public void SetTrigger(string name) => parameters[name] = true;
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class AudioListener : Behaviour { }

	/// <summary>A real HTTP GET; the framework's default proxy applies.</summary>
	public class WWW
	{
		readonly Task request;
		public string error { get; private set; }
		public string data { get; private set; }
		internal bool isDone => request.IsCompleted;

		public WWW(string url) { request = Get(url); }

		async Task Get(string url)
		{
			using HttpClient client = new HttpClient();
			try
			{
				HttpResponseMessage response = await client.GetAsync(url);
				data = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (HttpRequestException e)
			{
				error = e.Message;
			}
		}
	}
}
