/*
 * Plays two looping audio channels, ambient environment and music, and cross-fades between clips
 * over time. The Play methods only record a pending clip, and UpdateMusicBlending, called each
 * frame, fades the current clip out, swaps in the pending one at zero volume and fades it back in.
 * Init lazily creates both sources and reads the music clip alias lists from an XML group file.
 * Every volume set through ApplyVolume is multiplied by 0 or 1 depending on the
 * IsWin8BackgroundMusicPlaying delegate, which must be assigned before any volume is applied.
 * AudioConfig wraps the volume settings and keeps an elapsed-time counter advanced by the same
 * per-frame update.
 */
using System;
using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;
using System.Xml;
using GUI = UnityEngine.ImmediateMode.GUI;

namespace Utils
{
    public class MusicPlayer
    {
        const float c_fadeInSpeed = 2.0f;
        const float c_fadeOutSpeed = 1.5f;
        /// <summary>
        /// Stored by the MasterMusicVolume setter; this class does not multiply it into any source
        /// volume itself.
        /// </summary>
        static float m_masterMusicVolume = 0.5f;
        static List<string> m_musicClips = new List<string>();
        static List<string> m_musicClipsEnvironment = new List<string>();
        /// <summary>
        /// Both sources are created together in Init, so a null environment source means Init has
        /// not run yet.
        /// </summary>
        static IAudioSource m_envSource = null;
        static IAudioSource m_musicSource = null;
        /// <summary>
        /// Pending clips: non-null means a fade-out and swap is in progress for that channel, and
        /// UpdateFade clears it once the swap happens.
        /// </summary>
        static AudioClip m_nextEnvClip = null;
        static AudioClip m_nextMusicClip = null;
        static AudioClip m_menuClip = null;
        static AudioClip m_creditClip = null;

        static bool m_muteMusic = false ;
        static bool m_paused = false ;

        static bool m_hasControl = true ;

        /// <summary>
        /// Fade levels from 0 to 1, kept without the control multiplier so they can be restored
        /// when control returns.
        /// </summary>
        static float m_envActualVolume = 0.0f;
        static float m_musicActualVolume = 0.0f;

        static float m_envTime;
        static float m_musicTime;
        static int m_envTimeSample;
        static int m_musicTimeSample;


        public static float MasterMusicVolume
        {
            get { return m_masterMusicVolume; }
            set
            {
                m_masterMusicVolume = value;
                // Re-sends the music channel's current fade level unchanged, so fade progress is
                // kept while the sources are refreshed.
                ApplyVolume(m_musicSource, m_musicActualVolume, ref m_musicActualVolume);
                AudioSourceWrapper.ApplyVolume();
            }
        }
        public static float MasterEffectVolume
        {
            // Reads and writes the environment channel's fade level directly. For example, setting
            // 0.4 with no pending clip means the next UpdateFade raises it by 2 per second back
            // toward 1.
            get { return m_envActualVolume; }
            set
            {
                m_envActualVolume = value;
                ApplyVolume(m_envSource, m_envActualVolume, ref m_envActualVolume);
                AudioSourceWrapper.ApplyVolume();
            }
        }

        public static void Init()
        {
            // Only the first call does the work, so every Play method can call Init freely.
            if (m_envSource == null)
            {
                m_envSource = AudioSourceWrapper.GetAudioSource();
                m_musicSource = AudioSourceWrapper.GetAudioSource();

                m_musicSource.SetAudioType(IAudioSource.AudioType.Music) ;

                Resource.ResourceManager.Get().LoadGroup("UnityMenuGroup");
                Resource.ResourceManager.Get().LoadGroup("MusicAction");
                Resource.ResourceManager.Get().LoadGroup("MusicExplore");
                m_menuClip = ResMusicClip.Get("Menu_Screen_Loop");
                m_creditClip = ResMusicClip.Get("Credits_music");

                string groupName = "ResourceSystem/EnvEffectGroups.xml";
                string activeGroup = string.Empty;
                // Expected layout is Group elements each followed by their Resource elements. A
                // Group with any other name stops parsing, so groups listed after it are never
                // read. Resources seen before the first music group are ignored because
                // activeGroup is still empty.
                using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(groupName, false))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "Group")
                        {
                            if (reader["name"] == "MusicExplore" || reader["name"] == "MusicAction")
                                activeGroup = reader["name"];
                            else
                                break;
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "Resource")
                        {
                            if (activeGroup == "MusicExplore")
                                m_musicClipsEnvironment.Add(reader["alias"]);
                            else if (activeGroup == "MusicAction")
                                m_musicClips.Add(reader["alias"]);
                        }
                    }
                }
            }
        }

        public static IAudioSource GetMusicSource()
        {
            return m_musicSource;
        }

        public static void PlayEnvironment(bool _isActive)
        {
            if (m_muteMusic) return;

            Init();
            m_nextEnvClip = ResMusicClip.Get("EnvMusic");
            Dbg.Log("PlayEnvironment() m_nextEnvClip=" + (m_nextEnvClip == null ? "null" : m_nextEnvClip.ToString()));

            // The clip is already playing, so clearing the pending clip avoids a needless fade-out
            // and restart.
            if (m_nextEnvClip == m_envSource.GetClip() && m_envSource.IsPlaying())
            {
                m_nextEnvClip = null;
            }
        }

        public static void PlayMusic(bool _isActive)
        {
            if (m_muteMusic) return;

            Init();
            // Both lists must be non-empty; otherwise music stops immediately with no fade.
            if (m_musicClipsEnvironment.Count == 0 || m_musicClips.Count == 0)
            {
                AudioSourceWrapper.Stop(m_musicSource);
                m_musicSource.SetClip(null);
                return;
            }
            int randomNum;
            if (_isActive )
            {
                // Next has an exclusive upper bound, so with 3 aliases the index is 0, 1 or 2.
                randomNum = GameState.RandomSeeded.Next(0, m_musicClips.Count);
                m_nextMusicClip = ResMusicClip.Get(m_musicClips[randomNum]);
            }
            else
            {
                randomNum = GameState.RandomSeeded.Next(0, m_musicClipsEnvironment.Count);
                m_nextMusicClip = ResMusicClip.Get(m_musicClipsEnvironment[randomNum]);
            }
            // If the random pick matches the clip already playing, nothing is queued and playback
            // carries on.
            if (m_nextMusicClip == m_musicSource.GetClip() && m_musicSource.IsPlaying())
            {
                m_nextMusicClip = null;
            }
        }

        public static void PlayMenu()
        {
            if (m_muteMusic) return;

            Init();

            // Don't restart the menu clip if it's already playing.
            if (m_musicSource.GetClip() != m_menuClip ||
                !m_musicSource.IsPlaying())
            {
                m_nextMusicClip = m_menuClip;
            }
        }

        public static void PlayCredits()
        {
            if (m_muteMusic) return;

            Init();

            // Don't restart the credits clip if it's already set.
            if (m_musicSource.GetClip() != m_creditClip)
            {
                m_nextMusicClip = m_creditClip;
            }
        }

        public static void StopEnvironment()
        {
             Dbg.Log("StopEnvironment") ;
            if( m_envSource != null )
            {
                AudioSourceWrapper.Stop( m_envSource ) ;
            }
        }

        public static void StopMusic()
        {
            Dbg.Log("StopMusic") ;
            if( m_musicSource != null )
            {
                AudioSourceWrapper.Stop( m_musicSource ) ;
            }
        }

        /// <summary>
        /// Restarts the source from the beginning with the given clip, looping.
        /// </summary>
        static void Play(IAudioSource _source, AudioClip _clip)
        {
            if (_source.IsPlaying())
                AudioSourceWrapper.Stop(_source);
            Dbg.Log("play:" + _clip);
            _source.SetClip(_clip);
            _source.SetLoop(true);
            AudioSourceWrapper.Play(_source);
        }

        public static void UpdateMusicBlending( float _deltaTimeSeconds )
        {
            // When control changes, both channels jump straight to full or zero volume instead of
            // fading.
            if( m_hasControl != DoesGameHaveControlOverMusic() )
            {
                m_hasControl = DoesGameHaveControlOverMusic() ;
                if( m_hasControl )
                {
                    ApplyVolume(m_musicSource, 1, ref m_musicActualVolume);
                    ApplyVolume(m_envSource, 1, ref m_envActualVolume);
                }
                else
                {
                    ApplyVolume(m_musicSource, 0, ref m_musicActualVolume);
                    ApplyVolume(m_envSource, 0, ref m_envActualVolume);
                }
            }

            AudioConfig.UpdateGameTime( _deltaTimeSeconds ) ;

            // m_paused is set by OnResume. Sources still reporting playing are restarted, and
            // volumes are already zero from OnResume, so the fade below brings them back in.
            if (m_paused && m_musicSource != null && m_envSource != null)
            {
                // If you are here, the OS just revived your application from the dead.
                // Call play on the unitys audio sources, otherwise they were frozen by the OS
                m_paused = false ;

                if (m_musicSource.IsPlaying())
                    Play(m_musicSource, m_musicSource.GetClip());
                if( m_envSource.IsPlaying() )
                    Play( m_envSource, m_envSource.GetClip() ) ;
            }

            // Runs on the environment channel first, then music, each with its own pending clip
            // and fade level.
            UpdateFade(m_envSource, ref m_nextEnvClip, _deltaTimeSeconds, ref m_envActualVolume);
            UpdateFade(m_musicSource, ref m_nextMusicClip, _deltaTimeSeconds, ref m_musicActualVolume);
        }

        static void UpdateFade(IAudioSource _source, ref AudioClip _clip, float _deltaTime, ref float _actualVolume)
        {
            if (_source == null)
                return;
            if (_clip != null)
            {
                // Fades out at 1.5 per second. From 1.0 with frames of 0.1 s it goes 0.85, 0.7 and
                // so on, reaching 0 in about 0.67 s. The Max clamp makes the level exactly 0, so
                // the equality test below holds.
                ApplyVolume(_source, Mathf.Max(0.0f, _actualVolume - c_fadeOutSpeed * _deltaTime), ref _actualVolume);
                if (_actualVolume == 0.0f)
                {
                    AudioSourceWrapper.Stop(_source);
                    // The new clip starts at volume 0 and, with the pending clip cleared through
                    // the ref, later frames take the fade-in branch.
                    Play(_source, _clip);
                    _clip = null;
                }
            }
            else if (_actualVolume < 1.0f)
            {
                // Fades in at 2 per second, so a full fade from 0 to 1 takes 0.5 s.
                ApplyVolume(_source, Mathf.Min(1.0f, _actualVolume + c_fadeInSpeed * _deltaTime), ref _actualVolume);
            }
        }

        static void ApplyVolume(IAudioSource _source, float _volume, ref float _actualVolume)
        {
            if (_source == null)
                return;
            // The stored level excludes the control multiplier; only the value sent to the source
            // is zeroed.
            _actualVolume = _volume;
            float mul = DoesGameHaveControlOverMusic() ? 1.0f : 0.0f;
            if (_source == m_musicSource)
            {
                _source.SetVolume(_volume * mul);
            }
            else if (_source == m_envSource)
            {
                _source.SetVolume(_volume * mul);
            }
            // Sources other than the two channels skip SetVolume and only receive this call.
            _source.ApplyVolume();
        }

        public static void OnPause()
        {
        }

        public static void OnResume()
        {
            // This is here for the win8 background music.  We need to stop the
            // game music and resume it when the background music finishes.

            m_paused = true;
            // The music source is not checked separately because Init creates both sources
            // together.
            if (m_envSource != null)
            {
                m_envSource.SetVolume(0.0f);
                m_musicSource.SetVolume(0.0f);
            }
            // Zeroing the fade levels makes UpdateMusicBlending fade both channels back in from
            // silence.
            m_envActualVolume = 0.0f;
            m_musicActualVolume = 0.0f;
        }

        // Win 8 background music plays when the game doesn't have control over the music.
        public static Func<bool> IsWin8BackgroundMusicPlaying = null;

        /// <summary>
        /// Invokes the delegate on every call, including inside ApplyVolume and each frame's
        /// update.
        /// </summary>
        public static bool DoesGameHaveControlOverMusic()
        {
            return !IsWin8BackgroundMusicPlaying() ;
        }

        // This little gui is good for debug sound things later in the frame.
        public static void OnGUI()
        {
            // Shows the environment, music and global effect state in a 600 by 80 box centred at
            // the top of the screen.
            string envStuff = string.Empty;
            string musicStuff = string.Empty;
            string playString = string.Empty ;

            if( m_envSource != null )
            {
                envStuff = string.Format("ambient audio: clip={1}, play={0}, vol={2}*{3}", m_envSource.IsPlaying(), m_envSource.GetClip(), m_envSource.GetVolume(), MasterEffectVolume);
                // Appends the underlying Unity AudioSource volume so it can be compared with the
                // wrapper's reported volume.
                AudioSource envAudioSource = (m_envSource as AudioSourceData).m_audioSource ;
                if( envAudioSource != null )
                {
                    envStuff += ";" + envAudioSource.volume ;
                }
            }
            else
            {
                envStuff = "m_envSource = null";
            }

            if( m_musicSource != null )
            {
                musicStuff = string.Format( "music audio:  clip={1}, play={0}, vol={2}*{3}", m_musicSource.IsPlaying(), m_musicSource.GetClip(), m_musicSource.GetVolume(), MasterMusicVolume ) ;
            }
            else
            {
                musicStuff = "m_musicSource = null";
            }

            playString = string.Format("GlobalEffectVolume={0}", AudioSourceWrapper.GlobalEffectVolume);
            if (m_muteMusic) playString += " ; mute ";
            if (m_paused) playString += " ; paused ";

            GUI.Box(new Rect(Screen.width/2-300, 0, 600, 80), envStuff + "\n" + musicStuff + "\n" + playString);
        }
    }

    public class AudioConfig
    {
        /// <summary>
        /// Advanced only through UpdateGameTime, which MusicPlayer.UpdateMusicBlending calls each
        /// frame.
        /// </summary>
        static float m_elapsedTime = 0 ;

        public static void UpdateGameTime( float _deltaGameTimeInSeconds )
        {
            m_elapsedTime += _deltaGameTimeInSeconds ;
        }

        static float m_lastBeepTime = 0 ;

        /// <summary>
        /// Returns true at most once per 0.333 s of accumulated time. With elapsed time at 1.0 and
        /// the last beep at 0.6, delta is 0.4, so it returns true and records 1.0.
        /// </summary>
        public static bool GuiEffectBeepTimer()
        {
            float delta = m_elapsedTime-m_lastBeepTime ;
            if( delta > .333f )
            {
                m_lastBeepTime = m_elapsedTime ;
                return true ;
            }
            return false ;
        }

        public static float MusicVolume
        {
            get { return MusicPlayer.MasterMusicVolume; }
            set
            {
                MusicPlayer.MasterMusicVolume = value;
            }
        }
        public static float EffectVolume
        {
            get { return AudioSourceWrapper.GlobalEffectVolume; }
            // Sets the global effect volume and also overwrites the environment channel's fade
            // level with the same value.
            set
            {
                AudioSourceWrapper.GlobalEffectVolume = value;
                MusicPlayer.MasterEffectVolume = value;
            }
        }

        public static void SetMusicAndEffectVolume(float _musicVolume, float _effectVolume)
        {
            MusicVolume = _musicVolume;
            EffectVolume = _effectVolume;
        }

        /// <summary>
        /// Returns 0 while the game lacks control over music, matching the multiplier used in
        /// ApplyVolume.
        /// </summary>
        public static float GetEffectVolume()
        {
            float mul = MusicPlayer.DoesGameHaveControlOverMusic() ? 1.0f : 0.0f;
            return EffectVolume * mul;
        }
    }
}
