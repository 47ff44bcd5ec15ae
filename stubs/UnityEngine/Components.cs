// Stand-in for the Unity engine: the built-in components, holding their values; nothing is drawn or heard.
namespace UnityEngine
{
	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		public Rect pixelInset;

		public Rect GetScreenRect() => pixelInset;
	}

	public class Texture2D : Object { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Its mass is 1, so a force changes the velocity by force × deltaTime.
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		public Collider2D collider;
	}

	public class SpriteRenderer : Component
	{
		public Vector2 size;

		public Bounds bounds => new Bounds { size = size };
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public float time;

		// Starts the clip from its beginning, also when it is playing.
		public void Play()
		{
			isPlaying = true;
			time = 0;
		}
	}
}
