// Stand-in for Unity's AudioClip, AudioSource and AudioListener: plain state; nothing is played. Not Unity.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public void Play() { }
    }

    public static class AudioListener
    {
        static AudioListener() { Engine.Resetting += () => { volume = 1f; }; }
        public static float volume = 1f;
    }
}
