/*
 * Base for the ball game. It owns the AI cat, its MovementInfo, a gesture system and an audio
 * source, and mostly passes cat and audio calls through. SetupGame builds the movement data for a
 * camera and hexagon centre and places the cat. SetupCatAnims must follow it because it reads that
 * data, and PostAnimAdvance should run after each animation step. The audio source is passed in
 * and goes back to the pool in OnDestroy.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using Utils;
using GestureLib;
using GameCodeShared;
using FrontEnd;

namespace BallGame
{
    public class BaseBallGame
    {

        private Utils.IAudioSource m_audioSource = null;
        #region Resource paths

        protected static string s_configPath = "BallGame/";
        
        #endregion


        #region Constructor

        public BaseBallGame(Utils.IAudioSource _audioSource)
        {
            // Sets the gravity every Trajectory uses by default, once for each game constructed.
            Trajectory.SetDefaultGravity(981.0f);
            BallTransform = null;
            m_audioSource = _audioSource;
        }

        #endregion

        #region Cleanup

        public virtual void OnDestroy()
        {
            AudioSourceWrapper.ReturnAudioSource(ref m_audioSource);
        }

        #endregion

        public virtual void HandleScreenResize(FrontEndScreen _screen)
        {
        }

        #region Public stuff

        public static string configPath
        {
            get { return s_configPath; }
        }

        #endregion

        #region Properties

        public Transform BallTransform { get; set; }

        #endregion
        #region Menu suff

        internal bool Busy()
        {
            // True while the cat is in the middle of a movement.
            return m_cat.Busy();
        }

        #endregion

        #region update

        public virtual void Update()
        {
        }

        #endregion

        #region
        ///////////////////////
        // Gesture recogniser
        protected GestureSystem m_gestureSystem = new GestureSystem();
        protected GestureSet m_gestureSet = new GestureSet();
        protected System.Random m_random = new System.Random();
        protected MovementInfo m_movementInfo;
        protected AICat m_cat = new AICat();
        protected float m_cameraFOV = 35.0f;
        protected float m_cameraAspectRatio = 1.6f;


        public void SetupGame(Vector3 _cameraPos, Vector3 _hexagonCentre, uint _startPos)
        {


            // SetMoveInfo resets the cat's movement state, so it must come before SetStartPos,
            // which clamps the index to 1 to 7.
            m_movementInfo = MovementInfo.Create(_cameraPos, _hexagonCentre);
            m_gestureSystem.GestureSet = m_gestureSet;
            m_cat.SetMoveInfo(m_movementInfo);
            m_cat.SetStartPos(_startPos);
        }

        public Vector3 GetCurCatPos()
        {
            return m_cat.GetCurCatPos();
        }

        public uint GetCurCatIdx()
        {
            return m_cat.GetCurCatPosIdx();
        }

        public Vector3? GetForcedCatPos()
        {
            return m_cat.GetForcedCatPos();
        }

        public void SetupCatAnims(AnimationQueue _animationPlayer)
        {
            // Needs SetupGame first, since the ready animations come from m_movementInfo.
            m_cat.SetAnimationPlayer(_animationPlayer, m_movementInfo.GetReadyAnims());
            m_cat.ForcePosition(GetCurCatPos());
        }


        public void PostAnimAdvance()
        {
            m_cat.PostAnimUpdate();
        }

        public void SetFOV(float _cameraFOV, float _aspectRatio)
        {
            m_cameraFOV = _cameraFOV;
            m_cameraAspectRatio = _aspectRatio;
        }
        #endregion


        #region Audio Functionality

        public static float XNAToUnityPitch(float _xnaPitch)
        {
            // Positive values add to 1 and negative ones count half: 0.5 gives 1.5, 1 gives 2,
            // -0.5 gives 0.75, -1 gives 0.5.
            return (_xnaPitch >= 0.0f) ? 1.0f + _xnaPitch : 1.0f - (0.0f - _xnaPitch) * 0.5f;
        }

        public void PlayOneShot(AudioClip _clip)
        {
            AudioSourceWrapper.PlayOneShot(m_audioSource, _clip, 0.5f);
        }

        public void PlayOneShot(AudioClip _clip, float _volume, float _pitch)
        {
            AudioSourceWrapper.PlayOneShot(m_audioSource, _clip, _volume);
            // The pitch is set on the shared source after the clip starts and stays on it for
            // later sounds.
            m_audioSource.SetPitch(XNAToUnityPitch(_pitch));
        }

        #endregion
    }
}
