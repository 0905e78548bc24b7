// Stand-in for Unity's devices and assets: audio sources and clips, the animator, particles,
// materials and renderers. Nothing is shown or heard; what the scripts did is read back from them.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        float playingUntil = float.MinValue;

        public bool isPlaying => Time.time < playingUntil;
        public void Play() => playingUntil = clip == null ? float.MinValue : loop ? float.MaxValue : Time.time + clip.length;
        public void Stop() => playingUntil = float.MinValue;
        public void PlayOneShot(AudioClip shot)
        {
            if (shot != null) playingUntil = System.Math.Max(playingUntil, Time.time + shot.length);
        }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
        public float speed = 1;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => bools[name] = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; } = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material current;
        [System.NonSerialized] bool ownCopy;

        /// <summary>The renderer's own copy, made on first read, as in Unity.</summary>
        public Material material
        {
            get
            {
                if (!ownCopy) { current = new Material { name = current?.name + " (Instance)", color = current?.color ?? Color.white }; ownCopy = true; }
                return current;
            }
            set { current = value; ownCopy = false; }
        }
    }

    public class MeshRenderer : Renderer { }
}
