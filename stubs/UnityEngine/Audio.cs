// Stand-in for Unity's AudioClip, AudioSource and AudioListener: plain state; nothing is played. Not Unity.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        bool playing, paused;
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop, mute;

        public bool isPlaying { get { return playing && !paused; } }
        public void Play() { playing = true; paused = false; }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing) paused = true; }
        public void PlayOneShot(AudioClip c, float volumeScale = 1f) { }
    }

    public static class AudioListener
    {
        static AudioListener() { Engine.Resetting += () => { volume = 1f; pause = false; }; }
        public static float volume = 1f;
        public static bool pause;
    }
}
