// Stand-in for Unity's UnityEngine.AudioSource: plays nothing, but reports playing for the clip's length (until Stop when looping).
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private float m_endTime = -1f;
        private bool m_looping;

        public AudioClip clip;
        public bool loop;

        public bool isPlaying
        {
            get
            {
                if (clip == null || clip.length <= 0f)
                    return false;
                return m_looping || Time.realtimeSinceStartup < m_endTime;
            }
        }

        public void Play()
        {
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            if (clip == null || clip.length <= 0f)
            {
                Stop();
                return;
            }
            m_endTime = Time.realtimeSinceStartup + delay + clip.length;
            m_looping = loop;
        }

        /// <summary>
        /// Plays nothing here, unlike Unity, which plays the clip once at the given volume scale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
            m_endTime = -1f;
            m_looping = false;
        }
    }
}
