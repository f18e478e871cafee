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
        bool playing, paused;
        /// <summary>Every clip started here, in order (Play and PlayOneShot).</summary>
        [System.NonSerialized] public List<string> played = new List<string>();
        public bool isPlaying => playing && !paused;
        public void Play() { playing = true; paused = false; played.Add(clip?.name); }
        public void Stop() { playing = false; paused = false; }
        public void Pause() => paused = true;
        public void UnPause() => paused = false;
        public void PlayOneShot(AudioClip c, float volumeScale = 1) => played.Add(c?.name);
    }
}
