// Stand-in for Unity's audio, sprites and animation: they keep their state and make no sound or picture.
// Animator plays clips that the host describes (length and events); an event's method is sent by
// SendMessage when the playing state's time reaches it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    public static class AudioListener
    {
        /// <summary>Global volume, 0 mutes everything.</summary>
        public static float volume = 1f;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    [Serializable]
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class Animator : Behaviour
    {
        [Serializable]
        public class Clip
        {
            public string state;
            public float length;
            public AnimationEvent[] events = new AnimationEvent[0];
        }

        [SerializeField]
        List<Clip> _clips = new List<Clip>();
        Clip _playing;
        float _time;

        public float speed = 1f;

        /// <summary>Host API: the clip data of a state (its length and events).</summary>
        public void AddClip(string state, float length, params AnimationEvent[] events)
        {
            _clips.Add(new Clip { state = state, length = length, events = events });
        }

        public void Play(string state)
        {
            _playing = _clips.Find(c => c.state == state);
            _time = 0f;
        }

        public void StopPlayback() { _playing = null; }

        internal void Advance(float dt)
        {
            Clip clip = _playing;
            if (clip == null) return;
            float from = _time;
            _time += dt * speed;
            foreach (AnimationEvent e in clip.events)
            {
                if (_playing != clip || !gameObject.activeInHierarchy) return;
                if (e.time <= _time && (e.time > from || (from == 0f && e.time == 0f)))
                    gameObject.SendMessage(e.functionName, null, SendMessageOptions.DontRequireReceiver);
            }
            if (_playing == clip && _time >= clip.length) _playing = null;
        }
    }
}
