// Stand-in for the Unity engine's audio (UnityEngine: AudioSource, AudioClip). No sound is made: a source
// records what it plays, so the player and tests can see it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        /// <summary>Every clip started here, in order (Play and PlayOneShot).</summary>
        [System.NonSerialized] public List<string> played = new List<string>();
        public void Play() => played.Add(clip?.name);
        public void Stop() { }
        public void Pause() { }
        public void UnPause() { }
        public void PlayOneShot(AudioClip c, float volumeScale = 1) => played.Add(c?.name);
    }
}
