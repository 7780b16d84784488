/*
 * Wraps an AnimationQueue so a cat character can play or queue named animations, pick one at
 * random from a list, and report its transform's position and facing. SetAnimationPlayer must run
 * first. It stores the player that the other members read, and when idle names are given it starts
 * a random idle at once. PlayAnimation and QueueAnimation check that the name exists, pass it to
 * the player and keep the returned handle in m_myAnim. The array overloads choose one name with
 * the shared m_random. GetAnimState, GetAnimPropThrough and NewAnimRequired read that handle to
 * judge how far the current animation has run.
 */
using System;
using UnityEngine;
using Utils;

namespace BallGame
{
    public class AnimatedCat
    {
        private AnimationQueue  m_myAnimPlayer;
        /// <summary>
        /// Only a successful PlayAnimation or QueueAnimation replaces this handle; a call with an
        /// unknown name leaves it as it was.
        /// </summary>
        private QueuedAnimation m_myAnim;             //< Handle to the current animation
        private string[]        m_idles;
        public System.Random    m_random = new System.Random();

        public AnimatedCat() {}

        #region variables

        /// <summary>
        /// FVector, RVector and Position read the player's transform with no null check, so they
        /// need SetAnimationPlayer to have run.
        /// </summary>
        public Vector3 FVector
        {
            get { return m_myAnimPlayer.transform.forward; }
        }
        public Vector3 RVector
        {
            get { return m_myAnimPlayer.transform.right; }
        }
        public Vector3 Position
        {
            get { return m_myAnimPlayer.transform.position; }
        }
        #endregion


        #region Animation Methods

        public void SetAnimationPlayer(AnimationQueue _player, String[] _idles)
        {
            m_myAnimPlayer = _player;
            m_idles = _idles;
            if (m_idles != null)
            {
                // The idle starts with no fade and clears anything pending; NextIdle needs m_idles
                // to hold at least one name.
                PlayAnimation(NextIdle(), 0.0f, true);
            }
        }

        public bool AnimExists(String _anim)
        {
            return m_myAnimPlayer.ContainsAnim(_anim);
        }

        /// <summary>
        /// Adds to the player's queue without clearing pending animations; an unknown name returns
        /// null.
        /// </summary>
        public QueuedAnimation QueueAnimation( String _anim, float _fadeIn)
        {
            if (AnimExists(_anim))
            {
                m_myAnim = m_myAnimPlayer.QueueAnim(_anim, _fadeIn);
                return m_myAnim;
            }
            return null;
        }

        public QueuedAnimation QueueAnimation(String[] _anims, float _fadeIn)
        {
            if (_anims != null && _anims.Length > 0)
            {
                // Next's upper bound is exclusive, so each index is equally likely; with three
                // names it yields 0, 1 or 2.
                int randIndex = m_random.Next(0, _anims.Length);
                QueuedAnimation result = QueueAnimation(_anims[randIndex], _fadeIn);
                if (result == null)
                {
                    String alarm = String.Format("Unable to play animation {0} : {1}", randIndex, _anims[randIndex]);
                    Dbg.Log(alarm);
                }
                return result;
            }
            return null;
        }

        public void QueuePosition(Vector3 _pos)
        {
            m_myAnimPlayer.QueuePosition(_pos);
        }

        public void ForcePosition(Vector3 _pos)
        {
            if (m_myAnimPlayer != null) 
            {
                m_myAnimPlayer.transform.position = _pos;
            }
        }

        //animation methods   
        public QueuedAnimation PlayAnimation( String _anim, float _fadeIn, bool _forceNow)
        {
            if (AnimExists(_anim))
            {
                // Pending animations are cleared in both branches; _forceNow then chooses between
                // starting at once with PlayAnimNow and adding to the queue.
                m_myAnimPlayer.ClearPendingAnims();
                if(_forceNow)
                {
                    m_myAnim  =  m_myAnimPlayer.PlayAnimNow(_anim, _fadeIn);
                }
                else
                {
                    m_myAnim  =  m_myAnimPlayer.QueueAnim(_anim, _fadeIn);
                }
                return m_myAnim;
            }
            return null;
        }

        public QueuedAnimation PlayAnimation( String[] _anims, float _fadeIn, bool _forceNow)
        {
            if (_anims == null || _anims.Length == 0) { return null; }

            int randIndex = m_random.Next(0, _anims.Length);
            QueuedAnimation result = PlayAnimation(_anims[randIndex], _fadeIn, _forceNow);
            if (result == null)
            {
                String alarm = String.Format("Unable to play animation {0} : {1}", randIndex, _anims[randIndex]);
                Dbg.Log(alarm);
            }
            return result;
        }

        public QueuedAnimState GetAnimState( QueuedAnimation _handle)
        {
            // A null handle, as before any successful play, reports Invalid instead of throwing.
            return (_handle==null) ? QueuedAnimState.Invalid : _handle.state;
        }

        public QueuedAnimState GetAnimState()
        {
            return GetAnimState(m_myAnim);
        }

        /// <summary>
        /// Maps state to a 0 to 1 fraction: pending counts as not started, playing uses
        /// normalizedTime, and finished or invalid count as complete, so a null handle gives 1.
        /// </summary>
        public float GetAnimPropThrough( QueuedAnimation _handle)
        {
            switch (GetAnimState(_handle))
            {
            case QueuedAnimState.Pending:  return 0.0f;    
            case QueuedAnimState.Playing:  return _handle.normalizedTime;    
            default:                       return 1.0f;    
            }
        }

#endregion

        /// <summary>
        /// Uses m_myAnim to decide whether a new animation should start now: false while it is
        /// still pending, true when it has less than 1/15 s left, and true when it is finished or
        /// invalid.
        /// </summary>
        protected bool NewAnimRequired()
        {
            bool requiresNewAnimToPlay = true;

            switch (GetAnimState(m_myAnim))
            {
            case QueuedAnimState.Pending:
                //Some other animation is playing
                requiresNewAnimToPlay = false;
                break;
            case QueuedAnimState.Playing:
                //Anim will complete with 1/15th of a second left to go
                float normalTimeLeft = 1.0f - m_myAnim.normalizedTime;
                // Remaining seconds are the unplayed fraction times length; e.g. length 3 s at
                // normalizedTime 0.98 leaves 0.06 s, below 0.0667, so a new animation is required.
                requiresNewAnimToPlay = (normalTimeLeft * m_myAnim.length) < (1.0f / 15.0f);
                break;
            //Anim has finished or is invalid.  Need to start a new anim: requiresNewAnimToPlay = true
            }
            return requiresNewAnimToPlay;
        }

        public String NextIdle()
        {
            // Picks evenly among the idle names given to SetAnimationPlayer.
            int index = m_random.Next(0, m_idles.Length);
            return m_idles[index];
        }
    }
}
