// Stand-in for the Unity engine: the built-in components that the scripts use. Art and sound are
// blank placeholders that carry only a name; a clip played on its own prints `sound NAME`.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Behaviour
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
        public float aspect => (float)Screen.width / Screen.height;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic, freezeRotation;
        public Vector2 velocity;
        public float gravityScale = 1, mass = 1;

        /// <summary>
        /// The force changes velocity at once, by force / mass × 0.02, whereas Unity's Rigidbody2D
        /// gathers forces and applies them in its next physics step.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity.x += force.x / mass * Time.deltaTime;
            velocity.y += force.y / mass * Time.deltaTime;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
