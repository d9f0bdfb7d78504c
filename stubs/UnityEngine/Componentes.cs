// Plain stand-in of the Unity engine: plain 2D physics (boxes, no bouncing or pushing apart), renderers,
// light and audio without output. AudioClip's constructor is host surface: the host gives a name and a length.
using System;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public float mass = 1;

        public void AddForce(Vector2 force) { velocity = velocity + force * (0.02f / mass); }
    }

    public class Collision2D
    {
        /// <summary>The other object.</summary>
        public GameObject gameObject;
    }

    public abstract class Collider2D : Behaviour
    {
        internal abstract Vector2 Tamanho();

        internal bool Contem(Vector3 p)
        {
            Vector3 c = transform.position;
            Vector2 m = Tamanho();
            return Math.Abs(p.x - c.x) <= m.x / 2 && Math.Abs(p.y - c.y) <= m.y / 2;
        }

        internal bool Toca(Collider2D outro)
        {
            Vector3 a = transform.position, b = outro.transform.position;
            Vector2 ma = Tamanho(), mb = outro.Tamanho();
            return Math.Abs(a.x - b.x) < (ma.x + mb.x) / 2 && Math.Abs(a.y - b.y) < (ma.y + mb.y) / 2;
        }
    }

    /// <summary>A box centred on the object, its size scaled with the object.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Tamanho()
        {
            Vector3 s = transform.lossyScale;
            return new Vector2(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y));
        }
    }

    public class Renderer : Behaviour { }

    public class Sprite : Object
    {
        public Sprite(string nome) { name = nome; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string nome, float duracao) { name = nome; length = duracao; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        float tocado;

        /// <summary>True from Play until the clip's length has passed or Pause.</summary>
        public bool isPlaying { get; private set; }

        public void Play() { tocado = 0; isPlaying = clip; }
        public void Pause() { isPlaying = false; }

        internal void Avancar(float dt)
        {
            if (!isPlaying) return;
            tocado += dt;
            if (!clip || tocado >= clip.length) isPlaying = false;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Application.LoadLevelAsync(sceneName); }
    }
}
