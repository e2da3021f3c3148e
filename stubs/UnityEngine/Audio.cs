// Stand-in for the Unity engine: audio. A clip has a name and a length; playing one prints its name
// while the source's volume is above 0.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; }

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public sealed class AudioSource : Component
    {
        private double playingUntil = -1;

        public float volume { get; set; } = 1f;

        public bool isPlaying => Time.unscaledNow < playingUntil;

        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null)
            {
                return;
            }
            if (volume > 0)
            {
                Player.Print("[sound] " + clip.name);
            }
            if (Time.unscaledNow + clip.length > playingUntil)
            {
                playingUntil = Time.unscaledNow + clip.length;
            }
        }
    }
}
