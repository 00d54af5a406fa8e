// Stand-in for the Unity engine's components that the game's scripts use: blank art, no sound
// output and no particles drawn, only the state that the scripts set and read.
namespace UnityEngine
{
    /// <summary>Art is not here: a sprite is a name only.</summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>Plays until stopped.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Plays until stopped.</summary>
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
    }

    public class BoxCollider : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1f;
    }
}
