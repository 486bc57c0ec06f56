using System.Collections.Generic;

using UnityEngine;
using SLua;

namespace Drarario
{
    /// <summary>
    /// Background music plays on a looping source and specials on a second source. Effects use a
    /// pool of sources that grows on demand.
    /// </summary>
    public class AudioManager : MonoBehaviour
    {
        /// <summary>
        /// Read from GameRoot, so this is only valid after GameRoot.Awake has run.
        /// </summary>
        public static AudioManager Instance
        {
            get{
                return GameRoot.Instance.audioManager;
            }
        }

        private AudioSource bgSource = null;
        private AudioSource effectSource = null;
        private AudioSource otherSource = null;

        private bool isEffectEnable = true;
        private bool isMusicEnable = true;

        private List<AudioSource> audioSourcePool = new List<AudioSource>();
        private Dictionary<string, AudioClip> cache = new Dictionary<string, AudioClip>();

        public bool IsMusicEnable
        {
            get
            {
                return isMusicEnable;
            }
            set
            {
                isMusicEnable = value;
                // Music is muted through volume, not stopped, so the track keeps playing silently.
                bgSource.volume = isMusicEnable ? 1 : 0;
            }
        }

        public bool IsEffectEnable
        {
            get
            {
                return isEffectEnable;
            }
            set
            {
                isEffectEnable = value;
                // Specials and every pooled effect share this switch. New pool sources pick it up
                // in GetFreeAudioSource.
                otherSource.volume = isEffectEnable ? 1 : 0;
                for (int i = 0; i < audioSourcePool.Count; i++)
                {
                    audioSourcePool[i].volume = isEffectEnable ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Must run before any play or volume call, because the sources stay null until then.
        /// </summary>
        public void Init()
        {
            bgSource = this.gameObject.AddComponent<AudioSource>();
            bgSource.spatialBlend = 0;
            bgSource.loop = true;

            otherSource = gameObject.AddComponent<AudioSource>();
            otherSource.spatialBlend = 0;
        }

        void Update()
        {
            // Restarts the background clip whenever it stops while a clip is set. StopBgMusic
            // clears the clip first so the music stays stopped.
            if (this.bgSource.clip != null && !this.bgSource.isPlaying)
            {
                this.bgSource.Play();
            }
        }

        [DoNotToLua]
        public void Purge()
        {
            // Keys are copied first because the dictionary cannot be written while its keys are
            // being enumerated.
            string[] tmpKeys = new string[this.cache.Count];

            int i = 0;
            foreach (string key in this.cache.Keys)
            {
                tmpKeys[i++] = key;
            }

            for (int j = 0; j < tmpKeys.Length; ++j)
            {
                this.cache[tmpKeys[j]] = null;
            }

            this.cache.Clear();
        }

        void OnDestroy()
        {
            this.Purge();
            this.StopBgMusic();

            otherSource.Stop();
            otherSource.clip = null;
        }

        AudioClip LoadAudioClip(string name)
        {
            AudioClip clip = null;
            // Each name is loaded once and then served from the cache. Misses are not cached, so a
            // missing name is looked up again on every call.
            if (cache.TryGetValue(name, out clip))
            {
                return clip;
            }

            // .mp3 is tried before .wav; e.g. "click" looks for Audio/click.mp3, then
            // Audio/click.wav.
            clip = ResManager.Instance.Load<AudioClip>(string.Format("Audio/{0}.mp3", name));
            if (clip == null)
            {
                clip = ResManager.Instance.Load<AudioClip>(string.Format("Audio/{0}.wav", name));
            }

            if (clip == null)
            {
                return null;
            }
            cache[name] = clip;

            return clip;
        }

        public void PlayBgMusic(string name)
        {
            AudioClip clip = LoadAudioClip(name);
            if (clip == null)
            {
                return;
            }

            // Asking for the track that is already playing keeps it going instead of restarting
            // it.
            if (bgSource.clip != null && clip.name == bgSource.clip.name && bgSource.isPlaying)
            {
                return;
            }

            bgSource.Stop();
            bgSource.clip = clip;
            bgSource.Play();
        }

        public void StopBgMusic()
        {
            bgSource.clip = null;
            bgSource.Stop();
        }

        public void PlaySpecial(string name)
        {
            AudioClip clip = LoadAudioClip(name);
            if (clip == null)
            {
                return;
            }

            otherSource.clip = clip;
            otherSource.Play();
        }

        public void StopSpecial()
        {
            otherSource.clip = null;
            otherSource.Stop();
        }

        public void PlayEffect(string name)
        {
            AudioClip clip = LoadAudioClip(name);
            if (clip == null)
            {
                return;
            }

            PlayClip(clip);
        }

        public void StopAllEffect()
        {
            for (int i = 0; i < audioSourcePool.Count; i++)
            {
                audioSourcePool[i].clip = null;
                audioSourcePool[i].Stop();
            }
        }

        public void PlayClip(AudioClip clip)
        {
            AudioSource source = GetFreeAudioSource();
            if (source != null)
            {
                source.clip = clip;
                source.Play();
            }
        }

        /// <summary>
        /// Reuses the first pooled source that is not playing. When all are busy a new one is
        /// added, and the pool never shrinks.
        /// </summary>
        AudioSource GetFreeAudioSource()
        {
            AudioSource source = null;
            for (int i = 0; i < audioSourcePool.Count; i++)
            {
                if (!audioSourcePool[i].isPlaying)
                {
                    source = audioSourcePool[i];
                    break;
                }
            }
            if (source == null)
            {
                source = this.gameObject.AddComponent<AudioSource>();
                source.spatialBlend = 0;
                audioSourcePool.Add(source);
                source.volume = isEffectEnable ? 1 : 0;
            }
            return source;
        }
    }
}
