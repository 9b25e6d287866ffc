using System.Collections.Generic;

namespace JALMEDEX
{
    /// <summary>
    /// Background music and sound effects by Resources path. No sound is rendered: it keeps the
    /// current music, the effects playing this frame (at most instanceCount copies of each) and
    /// the two mute switches.
    /// </summary>
    public sealed class AudioManager : Singleton<AudioManager>
    {
        private string m_bgm;
        private List<string> m_effects = new List<string>();
        private bool m_mute_music;
        private bool m_mute_effect;

        public bool MuteOfMusic
        {
            get { return m_mute_music; }
            set { m_mute_music = value; }
        }

        public bool MuteOfAudioEffect
        {
            get { return m_mute_effect; }
            set
            {
                m_mute_effect = value;
                if (value)
                {
                    m_effects.Clear();
                }
            }
        }

        public void Init()
        {
            m_bgm = null;
            m_effects.Clear();
        }

        /// <summary>
        /// Loops path as the music; a muted music keeps its place and stays silent.
        /// </summary>
        public void PlayBgm(string path)
        {
            m_bgm = path;
        }

        public void StopBgm()
        {
            m_bgm = null;
        }

        public void Play(string path, int instanceCount)
        {
            if (m_mute_effect)
            {
                return;
            }
            int count = 0;
            for (int i = 0; i < m_effects.Count; i++)
            {
                if (m_effects[i] == path)
                {
                    count++;
                }
            }
            if (count < instanceCount)
            {
                m_effects.Add(path);
            }
        }

        public void Stop(string path, bool justStopFirst)
        {
            if (justStopFirst)
            {
                m_effects.Remove(path);
            }
            else
            {
                m_effects.RemoveAll(p => p == path);
            }
        }

        /// <summary>
        /// Effects have no length here, so each one ends after the frame it started in.
        /// </summary>
        public void Update(float dt)
        {
            m_effects.Clear();
        }

        public void Destroy()
        {
            m_bgm = null;
            m_effects.Clear();
        }
    }
}
