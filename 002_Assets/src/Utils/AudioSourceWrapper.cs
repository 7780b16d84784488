/*
 * Wraps Unity AudioSource objects built from Resources prefabs so they can be pooled, destroyed
 * and rebuilt while keeping their playback state. AudioSourceData owns one instantiated prefab and
 * records its clip, loop flag, volume and play position, so Unload and ReLoad can tear it down and
 * recreate it. AudioSourceWrapper is a static manager: GetAudioSource hands out registered
 * instances, and Play, Stop, Pause and Resume only queue pooled action objects. Its Update must be
 * called each frame to advance timers, retire finished one-shots and then run the queued actions.
 * OnPause and OnResume unload and rebuild every tracked source around a system pause.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Utils {
    /// <summary>
    /// Holds one pooled sound. The fields are public because the wrapper resets them directly when
    /// the instance goes back to the pool. The paused flag, not the Unity component, decides
    /// whether the sound counts as playing.
    /// </summary>
    public class AudioSourceData : IAudioSource
    {
	    public AudioSourceData()
	    {
	    }

        /// <summary>
        /// Sets the parent first so that Load attaches the new object under it.
        /// </summary>
        public void Load(GameObject _parent)
        {
            m_parent = _parent;
            Load();
        }

        /// <summary>
        /// Instantiates m_prefab at the origin and keeps it across scene loads. The clip, volume
        /// and loop flag of the prefab's AudioSource become the starting state. m_prefab must be
        /// set before this call. Volume is applied here with the current audio type, so later
        /// volume or type changes need another ApplyVolume, such as the one inside Play.
        /// </summary>
        public void Load()
        {
            GameObject prefab = Resources.Load(m_prefab) as GameObject;
            m_gameObject = GameObject.Instantiate(prefab,Vector3.zero,Quaternion.identity) as GameObject;
            GameObject.DontDestroyOnLoad(m_gameObject);
            m_audioSource = m_gameObject.audio;
            m_clip = m_audioSource.clip;
            m_volume = m_audioSource.volume;
            m_loop = m_audioSource.loop;
            m_timer = 0.0f;
            if (m_parent != null)
            {
                m_gameObject.transform.parent = m_parent.transform;
            }
            ApplyVolume();
        }

        /// <summary>
        /// Rebuilds the object after Unload from the saved time, sample position, clip and loop
        /// flag rather than from the prefab's values. Volume comes from m_volume. If m_paused was
        /// false before unloading, the sound is started again with Play, so a source that was
        /// playing before a system pause continues.
        /// </summary>
        public void ReLoad()
        {
            GameObject prefab = Resources.Load(m_prefab) as GameObject;
            m_gameObject = GameObject.Instantiate(prefab) as GameObject;
            GameObject.DontDestroyOnLoad(m_gameObject);
            m_audioSource = m_gameObject.audio;
            m_audioSource.time = m_time;
            m_audioSource.timeSamples = m_timeSample;
            m_audioSource.clip = m_clip;
            m_audioSource.loop = m_loop;
            ApplyVolume();
            if (m_parent != null)
            {
                m_gameObject.transform.parent = m_parent.transform;
            }
            if (IsPlaying())
            {
                Play();
            }
        }

        /// <summary>
        /// Destroys the instantiated object but keeps this data so ReLoad can recreate it. With
        /// both a clip and a component present, the position and loop flag are saved. Otherwise
        /// they are cleared and the sound is marked paused, so a later ReLoad will not restart it.
        /// </summary>
        public void Unload()
        {
            if (IsValid())
            {
                m_time = m_audioSource.time;
                m_timeSample = m_audioSource.timeSamples;
                m_loop = m_audioSource.loop;
            }
            else
            {
                m_time = 0.0f;
                m_timeSample = 0;
                m_loop = false;
                m_paused = true;
            }
            GameObject.Destroy(m_gameObject);
            m_gameObject = null;
            m_audioSource = null;
        }

        public void Update() {
            if (m_audioType == AudioType.GUI || m_audioType == AudioType.Music) {
                // GUI and Music sounds without a parent are moved to the main camera's position on
                // each call.
                if (m_parent == null && Camera.main != null)
                    SetPosition(Camera.main.transform.position);
            }

            // Looping, paused or clipless sounds never time out here.
            if (m_loop || m_paused || m_clip == null)
                return;

            // The timer grows by the fixed time step on each call, not by the frame time. With a
            // 1.0 second clip and a 0.02 step, about 50 calls pass before Stop marks the sound
            // paused, and the wrapper then treats it as finished.
            m_timer += Time.fixedDeltaTime;
            if (m_timer >= m_clip.length)
            {
                Stop();
            }
        }

        public AudioType GetAudioType() {
            return m_audioType;
        }
        public override void SetAudioType( AudioType _type ) {
            m_audioType = _type;
        }

        /// <summary>
        /// The play controls touch the AudioSource only when both a clip and a live component
        /// exist.
        /// </summary>
        private bool IsValid()
        {
            return (m_clip != null && m_audioSource != null);
        }

        /// <summary>
        /// If Unload destroyed the component, ReLoad rebuilds it from m_prefab before the clip is
        /// assigned. The clip is stored in both the field and the component, so a later ReLoad
        /// restores it.
        /// </summary>
        public override void SetClip( AudioClip _clip )
        {
            if (m_audioSource == null)
            {
                ReLoad();
            }

            if (m_audioSource != null)
            {
                m_clip = _clip;
                m_audioSource.clip = _clip;
            }
            else
            {
                Dbg.LogError("null m_audioSource in AudioSourceData.SetClip");
            }
        }
        /// <summary>
        /// Stores the base volume only. The component volume changes on the next ApplyVolume, for
        /// example inside Play or when a global volume changes.
        /// </summary>
        public override void SetVolume( float _volume ) {
            m_volume = _volume;
        }
        /// <summary>
        /// Sets the component volume to the base volume times a global factor chosen by type.
        /// Effect and GUI use the wrapper's effect volume, and Music uses
        /// MusicPlayer.MasterMusicVolume. With a base of 0.8 and an effect volume of 0.5, an Effect
        /// sound plays at 0.4. Any other type leaves the component volume untouched.
        /// </summary>
        public override  void ApplyVolume() {
            if (m_audioSource != null) {
                switch (m_audioType) {
                    case AudioType.Effect:
                        m_audioSource.volume = m_volume * AudioSourceWrapper.GlobalEffectVolume;
                        break;
                    case AudioType.Music:
                        m_audioSource.volume = m_volume * MusicPlayer.MasterMusicVolume;
                        break;
                    case AudioType.GUI:
                        m_audioSource.volume = m_volume * AudioSourceWrapper.GlobalEffectVolume;
                        break;
                }
            }
        }

        /// <summary>
        /// Plays on this object's own component without touching m_paused or the timer, so the
        /// wrapper does not track this sound as playing.
        /// </summary>
        public void PlayOneShot( AudioClip _clip, float _volume )
        {
            if (m_audioSource != null)
            {
               m_audioSource.PlayOneShot( _clip, _volume );
            }
        }

        /// <summary>
        /// Clears the paused flag and reapplies the volume before playing, so volume or type
        /// changes made after Load take effect here.
        /// </summary>
        public  void Play()
        {
            if (IsValid())
            {
                m_paused = false;
                ApplyVolume();
                m_audioSource.Play();
            }
            else
            {
                Dbg.LogError("IsValid fail in AudioSourceData.Play");
            }
        }

        /// <summary>
        /// The timer and paused flag are reset even when the component is gone, so a destroyed
        /// source still reads as stopped.
        /// </summary>
        public void Stop()
        {
            m_timer = 0.0f;
            m_paused = true;
            if (IsValid())
            {
                m_audioSource.Stop();
            }
        }

        /// <summary>
        /// Saves the position so that Resume can seek back to it.
        /// </summary>
        public void Pause()
        {
            if (IsValid())
            {
                m_paused = true;
                m_time = m_audioSource.time;
                m_timeSample = m_audioSource.timeSamples;
                m_audioSource.Pause();
            }
        }

        /// <summary>
        /// Acts only on a paused source: it seeks to the saved time and sample position, then
        /// plays. Unlike Play, it does not reapply the volume.
        /// </summary>
        public void Resume()
        {
            if (IsValid() && m_paused)
            {
                m_paused = false;
                m_audioSource.time = m_time;
                m_audioSource.timeSamples = m_timeSample;
                m_audioSource.Play();
            }
        }


        public override float GetVolume()
        {
            return m_volume;
        }

        /// <summary>
        /// Reports the internal paused flag, not AudioSource.isPlaying. A one-shot marked unpaused
        /// therefore counts as playing before its queued Play has run.
        /// </summary>
        public override bool IsPlaying()
        {
            if (IsValid())
            {
                return !m_paused;
            }
            return false;
        }

        public override void SetPitch(float _pitch)
        {
            if (m_audioSource != null)
            {
                m_audioSource.pitch = _pitch;
            }
        }

        /// <summary>
        /// m_loop is updated only when the component exists, so a call on an unloaded source
        /// changes nothing.
        /// </summary>
        public override void SetLoop(bool _loop)
        {

            if (m_audioSource != null)
            {
                m_loop = _loop;
                m_audioSource.loop = _loop;
            }
        }

        /// <summary>
        /// Returns the component's clip, which is null while unloaded even though m_clip may still
        /// hold one.
        /// </summary>
        public override AudioClip GetClip()
        {
            if (m_audioSource != null)
            {
                return m_audioSource.clip;
            }
            return null;
        }

        public override void SetPosition(Vector3 _pos)
        {
            if (m_gameObject != null)
            {
                m_gameObject.transform.position = _pos;
            }
        }

        public override void SetMinDistance( float _distance )
        {
            if (m_audioSource != null)
            {
                m_audioSource.minDistance = _distance;
            }
        }

        public override void SetMaxDistance(float _distance)
        {
            if (m_audioSource != null)
            {
                m_audioSource.maxDistance = _distance;
            }
        }

        /// <summary>
        /// Resources path of the prefab that Load and ReLoad instantiate.
        /// </summary>
        public string m_prefab;
        public GameObject m_gameObject;
        public GameObject m_parent;

        public AudioSource m_audioSource;
        public AudioClip m_clip;

        /// <summary>
        /// Reset to 1 when the instance is pooled.
        /// </summary>
        public int m_count = 1;
        public float m_volume = 1.0f;

        /// <summary>
        /// True until Play or Resume runs. While the source is valid, IsPlaying returns the inverse
        /// of this flag.
        /// </summary>
        public bool m_paused = true;
        /// <summary>
        /// Playback position saved by Pause and Unload.
        /// </summary>
        public float m_time;
        public int m_timeSample;
        public bool m_loop;
        /// <summary>
        /// Seconds counted by Update toward the clip length; Stop resets it.
        /// </summary>
        public float m_timer;
    }

    /// <summary>
    /// Base for queued commands. Each one holds a source, makes one call on it during the wrapper's
    /// Update, then returns itself to its pool.
    /// </summary>
    public abstract class IAudioAction
    {
	    public IAudioAction( AudioSourceData _source ) {
            SetSource(_source);
        }

        /// <summary>
        /// Used both by the constructor and when a pooled action is reused. A null source is logged
        /// but still stored, and Run then logs again.
        /// </summary>
        public void SetSource(AudioSourceData _source)
        {
            m_source = _source;
            if (m_source == null)
            {
                Debug.LogError("null source in IAudioAction:ctor");
            }
        }


        public abstract void Run();
        public abstract void ReturnToManager();

        public AudioSourceData m_source;
    }

    public class PlayAction : IAudioAction
    {
	    public PlayAction( AudioSourceData _source ) : base(_source){
        }
        public override void Run()
        {
            if (m_source != null)
            {
                m_source.Play();
            }
            else
            {
                Debug.LogError("null source in PlayAction");
            }
        }

        public override void ReturnToManager()
        {
            // Overload resolution on the concrete type sends this action back to the play pool.
            AudioSourceWrapper.ReturnAction(this);
        }
    }

    public class StopAction : IAudioAction
    {
	    public StopAction( AudioSourceData _source ) : base(_source){
        }
        public override void Run()
        {
            if (m_source != null)
            {
                m_source.Stop();
            }
            else
            {
                Debug.LogError("null source in StopAction");
            }
        }

        public override void ReturnToManager()
        {
            // Goes back to the stop pool.
            AudioSourceWrapper.ReturnAction(this);
        }
    }

    public class PauseAction : IAudioAction
    {
	    public PauseAction( AudioSourceData _source ) : base(_source){
        }
        public override void Run()
        {
            if (m_source != null)
            {
                m_source.Pause();
            }
            else
            {
                Debug.LogError("null source in PauseAction");
            }
        }

        public override void ReturnToManager()
        {
            // Goes back to the pause pool.
            AudioSourceWrapper.ReturnAction(this);
        }
    }
    public class ResumeAction : IAudioAction
    {
	    public ResumeAction( AudioSourceData _source ) : base(_source){
        }
        public override void Run()
        {
            if (m_source != null)
            {
                m_source.Resume();
            }
            else
            {
                Debug.LogError("null source in ResumeAction");
            }
        }

        public override void ReturnToManager()
        {
            // Goes back to the resume pool.
            AudioSourceWrapper.ReturnAction(this);
        }
    }

    /// <summary>
    /// Static manager whose fields and methods are all static, so its lists, pools and flags are
    /// shared by every caller.
    /// </summary>
    public sealed class AudioSourceWrapper
    {

        /// <summary>
        /// Multiplier for Effect and GUI sounds.
        /// </summary>
        private static float m_globalEffectVolume = 1.0f;

        /// <summary>
        /// Sources handed out by GetAudioSource. Update, volume changes and system pause all reach
        /// them.
        /// </summary>
        private static List<AudioSourceData> s_audioSourcesAll = new List<AudioSourceData>();
        /// <summary>
        /// Temporary sources created by PlayOneShot, removed once they stop playing.
        /// </summary>
        private static List<AudioSourceData> s_oneShotSources = new List<AudioSourceData>();
        /// <summary>
        /// Commands queued by Play, Stop, Pause, Resume and PlayOneShot; they are run and cleared
        /// at the end of Update.
        /// </summary>
        private static List<IAudioAction> s_actions = new List<IAudioAction>();

        private static bool m_muted = false;
        /// <summary>
        /// Set by OnPause. While it is true, Update does nothing, so queued actions wait until
        /// OnResume.
        /// </summary>
        private static bool m_systemPause = false;

        static private List<AudioSourceData> s_audioSourcePool = new List<AudioSourceData>();
        /// <summary>
        /// Resets each listed data field to its declared default before pooling, so
        /// GetAudioSourceData later hands out an object that looks new. It only drops the
        /// GameObject reference and does not destroy the object.
        /// </summary>
        static private void ReturnAudioSourceData(ref AudioSourceData _audioSource)
        {
            if (_audioSource != null)
            {
                _audioSource.m_prefab = null;
                _audioSource.m_count = 1;
                _audioSource.m_gameObject = null;
                _audioSource.m_parent = null;
                _audioSource.m_audioSource = null;
                _audioSource.m_clip = null;
                _audioSource.m_volume = 1.0f;
                _audioSource.m_paused = true;
                _audioSource.m_time = 0.0f;
                _audioSource.m_timeSample = 0;
                _audioSource.m_loop = false;
                _audioSource.m_timer = 0.0f;

                s_audioSourcePool.Add(_audioSource);
            }
        }

        /// <summary>
        /// Takes the first pooled instance, or creates a new one when the pool is empty.
        /// </summary>
        static private AudioSourceData GetAudioSourceData()
        {
            if (s_audioSourcePool.Count == 0)
                return new AudioSourceData();

            var as_data = s_audioSourcePool[0];
            s_audioSourcePool.RemoveAt(0);
            return as_data;
        }

        static List<PlayAction> s_playActionPool = new List<PlayAction>();
        static List<StopAction> s_stopActionPool = new List<StopAction>();
        static List<PauseAction> s_pauseActionPool = new List<PauseAction>();
        static List<ResumeAction> s_resumeActionPool = new List<ResumeAction>();

        /// <summary>
        /// The source is cast to AudioSourceData, so any other IAudioSource becomes a null source
        /// that Run will log. The other three getters follow the same pattern for their own pools.
        /// </summary>
        static private PlayAction GetPlayAction(ref IAudioSource _audioSource)
        {
            if (s_playActionPool.Count == 0)
                return new PlayAction(_audioSource as AudioSourceData);

            var action = s_playActionPool[0];
            action.SetSource(_audioSource as AudioSourceData);
            s_playActionPool.RemoveAt(0);
            return action;
        }

        static private StopAction GetStopAction(ref IAudioSource _audioSource)
        {
            if (s_stopActionPool.Count == 0)
                return new StopAction(_audioSource as AudioSourceData);

            var action = s_stopActionPool[0];
            action.SetSource(_audioSource as AudioSourceData);
            s_stopActionPool.RemoveAt(0);
            return action;
        }

        static private PauseAction GetPauseAction(ref IAudioSource _audioSource)
        {
            if (s_pauseActionPool.Count == 0)
                return new PauseAction(_audioSource as AudioSourceData);

            var action = s_pauseActionPool[0];
            action.SetSource(_audioSource as AudioSourceData);
            s_pauseActionPool.RemoveAt(0);
            return action;
        }

        static private ResumeAction GetResumeAction(ref IAudioSource _audioSource)
        {
            if (s_resumeActionPool.Count == 0)
                return new ResumeAction(_audioSource as AudioSourceData);

            var action = s_resumeActionPool[0];
            action.SetSource(_audioSource as AudioSourceData);
            s_resumeActionPool.RemoveAt(0);
            return action;
        }


        /// <summary>
        /// Clearing the source drops the reference to the data object, so a pooled action does not
        /// keep it alive.
        /// </summary>
        static public void ReturnAction(PlayAction _action)
        {
            _action.m_source = null;
            s_playActionPool.Add(_action);
        }
        static public void ReturnAction(StopAction _action)
        {
            _action.m_source = null;
            s_stopActionPool.Add(_action);
        }
        static public void ReturnAction(PauseAction _action)
        {
            _action.m_source = null;
            s_pauseActionPool.Add(_action);
        }
        static public void ReturnAction(ResumeAction _action)
        {
            _action.m_source = null;
            s_resumeActionPool.Add(_action);
        }



        /// <summary>
        /// Reuses pooled data, loads its prefab under the given parent and registers it, so Update,
        /// volume changes and system pause reach it until ReturnAudioSource.
        /// </summary>
        static public IAudioSource GetAudioSource(GameObject _parent, string _prefab)
        {
            var as_data = GetAudioSourceData();
            as_data.m_parent = _parent;
            as_data.m_prefab = _prefab;
            as_data.Load();
            s_audioSourcesAll.Add(as_data);
            return as_data;
        }

        static public IAudioSource GetAudioSource(string _prefab)
        {
            return GetAudioSource(null, _prefab);
        }

        /// <summary>
        /// The overloads without a path use the MusicPlayer prefab.
        /// </summary>
        static public IAudioSource GetAudioSource(GameObject _parent)
        {
            return GetAudioSource(_parent, "MusicPlayer");
        }

        static public IAudioSource GetAudioSource()
        {
            return GetAudioSource(null, "MusicPlayer");
        }

        /// <summary>
        /// A registered source is unregistered and unloaded. The data is then reset into the pool
        /// and the caller's variable set to null. An unregistered source skips Unload and goes
        /// straight to the pool.
        /// </summary>
        static public void ReturnAudioSource(ref IAudioSource _audioSource)
        {
            if (s_audioSourcesAll.Contains(_audioSource as AudioSourceData))
            {
                s_audioSourcesAll.Remove(_audioSource as AudioSourceData);
                (_audioSource as AudioSourceData).Unload();
            }
            var as_data = _audioSource as AudioSourceData;
            ReturnAudioSourceData(ref as_data);
            _audioSource = null;
        }

        /// <summary>
        /// Setting this pushes the new factor to every tracked source at once.
        /// </summary>
        static public float GlobalEffectVolume
        {
            get { return m_globalEffectVolume; }
            set
            {
                m_globalEffectVolume = value;
                ApplyVolume();
            }
        }

        /// <summary>
        /// Builds a fresh source for one clip, copying the parent and audio type from the given
        /// source. Load applies volume before SetVolume and SetAudioType run, so the intended
        /// volume takes effect only when the queued PlayAction calls Play.
        /// </summary>
        static public void PlayOneShot(IAudioSource _source, AudioClip _clip, float _volume, float _pitch, Vector3 _position)
        {
            if (_source != null && _clip != null)
            {
                var as_data = GetAudioSourceData();
                as_data.m_parent = (_source as AudioSourceData).m_parent;
                as_data.m_prefab = "MusicPlayer";
                as_data.Load();
                as_data.SetVolume(_volume);
                as_data.SetClip(_clip);
                as_data.SetPitch(_pitch);
                as_data.SetPosition(_position);
                as_data.SetAudioType((_source as AudioSourceData).GetAudioType());
                // Marking it unpaused makes IsPlaying true at once. Otherwise the one-shot loop in
                // the next Update would treat it as finished and unload it before the queued Play
                // runs.
                as_data.m_paused = false;
			
			    IAudioSource sourceBase = as_data;
                s_actions.Add(GetPlayAction(ref sourceBase));
                s_oneShotSources.Add(as_data);
            }
        }

        /// <summary>
        /// Same as the overload above, without pitch or position, so the sound keeps the position
        /// set by Load and Update.
        /// </summary>
        static public void PlayOneShot(IAudioSource _source, AudioClip _clip, float _volume)
        {
            if (_source != null && _clip != null)
            {
                var as_data = GetAudioSourceData();
                as_data.m_parent = (_source as AudioSourceData).m_parent;
                as_data.m_prefab = "MusicPlayer";
                as_data.Load();
                as_data.SetVolume(_volume);
                as_data.SetClip(_clip);
                as_data.SetAudioType((_source as AudioSourceData).GetAudioType());
                as_data.m_paused = false;
			
			    IAudioSource sourceBase = as_data;
                s_actions.Add(GetPlayAction(ref sourceBase));
                s_oneShotSources.Add(as_data);
            }
        }

        /// <summary>
        /// Passes the global effect volume as the base volume. For an Effect sound, ApplyVolume
        /// multiplies by the same factor again, so 0.5 yields 0.25.
        /// </summary>
        static public void PlayOneShot(IAudioSource _source, AudioClip _clip)
        {
            PlayOneShot(_source, _clip, m_globalEffectVolume);
        }

        /// <summary>
        /// Queued, not immediate: the source starts during the next Update, after the one-shot
        /// housekeeping.
        /// </summary>
        static public void Play( IAudioSource _source )
        {
            s_actions.Add(GetPlayAction(ref _source));
        }

        static public void Stop(IAudioSource _source)
        {
            s_actions.Add(GetStopAction(ref _source));
        }

        static public void Pause(IAudioSource _source)
        {
            s_actions.Add(GetPauseAction(ref _source));
        }

        static public void Resume(IAudioSource _source)
        {
            s_actions.Add(GetResumeAction(ref _source));
        }

        /// <summary>
        /// Stores the base volume only; the component volume changes at the next ApplyVolume.
        /// </summary>
        static public void SetVolume(IAudioSource _source, float _volume)
        {
            (_source as AudioSourceData).SetVolume(_volume);
        }

        /// <summary>
        /// Records the flag that GetMuted returns and reapplies volumes to all tracked sources.
        /// </summary>
        static public void Mute(bool _mute)
        {
            m_muted = _mute;
            ApplyVolume();
        }

        /// <summary>
        /// Destroys every tracked object but keeps its saved state, then drops entries without a
        /// clip. Dropped entries are not returned to the data pool.
        /// </summary>
        static public void OnPause()
        {
            m_systemPause = true;

            foreach (AudioSourceData source in s_audioSourcesAll)
            {
                source.Unload();
            }

            foreach (AudioSourceData source in s_oneShotSources)
            {
                source.Unload();
            }

            s_audioSourcesAll.RemoveAll( source => source.m_clip == null );
            s_oneShotSources.RemoveAll(source => source.m_clip == null);
        }

        /// <summary>
        /// Recreates each remaining source. Those not paused before OnPause start playing again
        /// through ReLoad.
        /// </summary>
        static public void OnResume()
        {
            m_systemPause = false;
            foreach (AudioSourceData source in s_audioSourcesAll)
            {
                source.ReLoad();
            }

            foreach (AudioSourceData source in s_oneShotSources)
            {
                source.ReLoad();
            }
        }

        static public float GetVolume(IAudioSource _source)
        {
            return (_source as AudioSourceData).GetVolume();
        }

        /// <summary>
        /// Reapplies the type-based volume to both registered and one-shot sources.
        /// </summary>
        static public void ApplyVolume()
        {
            foreach (AudioSourceData source in s_audioSourcesAll)
            {
                source.ApplyVolume();
            }

            for ( int i = 0; i < s_oneShotSources.Count; ++i )
            {
                s_oneShotSources[i].ApplyVolume();
            }
        }

        /// <summary>
        /// Runs once per frame in a fixed order: advance registered sources, retire or advance
        /// one-shots, then run queued actions.
        /// </summary>
        static public void Update()
        {
            if (m_systemPause)
                return;

            foreach (AudioSourceData source in s_audioSourcesAll)
            {
                source.Update();
            }
			
            for ( int i = 0; i < s_oneShotSources.Count; ++i )
            {
                // A stopped one-shot is unloaded and removed. Decrementing i revisits the element
                // that shifted into this index. The removed data is not put back in the pool.
                if ( !s_oneShotSources[i].IsPlaying() )
                {
                    s_oneShotSources[i].Unload();
                    s_oneShotSources.RemoveAt(i);
                    --i;
                }
                else
                {
                    // For a non-looping one-shot, Update calls Stop once its timer reaches the
                    // clip length, so the sound is removed on the following call.
                    s_oneShotSources[i].Update();
                }
            }

            // Actions run in queue order, and each goes back to its pool. The queue is then
            // cleared so no action runs twice.
            foreach ( IAudioAction action in s_actions )
            {
                action.Run();
                action.ReturnToManager();
            }
            s_actions.Clear();
        }


        public static bool GetMuted()
        {
            return m_muted;
        }      
    }
}
