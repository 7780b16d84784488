/*
 * Moves an animated cat between numbered positions 1 to 7, using movement animations looked up in
 * a MovementInfo for each from/to pair. MoveTo starts a movement: it plays one animation, queues
 * the destination position and then an idle animation. PostAnimUpdate, called each frame, sees
 * when that movement ends and only then makes the destination the current index. Until then the
 * position queries blend the current and destination positions. SetMoveInfo must come before
 * SetStartPos and before any position call, because those read m_movementInfo.
 */
using System;
using UnityEngine;

namespace BallGame
{
    public class AICat : AnimatedCat
    {
        /// <summary>
        /// Source of cat positions and movements, set by SetMoveInfo; the position methods
        /// dereference it.
        /// </summary>
        private MovementInfo    m_movementInfo;
        /// <summary>
        /// Index the cat is at; it stays at the old value while a movement runs, so lookups in
        /// MoveTo start from here and not from m_dstIdx.
        /// </summary>
        private uint            m_posIdx;
        private uint            m_dstIdx;
        /// <summary>
        /// World position for m_posIdx, refreshed only by ForceToCurrentPosition and by a finished
        /// movement in PostAnimUpdate; SetStartPos leaves it unchanged.
        /// </summary>
        private Vector3         m_position;
        private uint            m_movementIdx;
        private Movement        m_curMovement = null;
        /// <summary>
        /// One-second countdown: MoveTo sets it to 1 and PostAnimUpdate subtracts frame time, so a
        /// movement with no valid animation handle still ends after about a second.
        /// </summary>
        private float           m_animPlaceHolderDummy;
        private QueuedAnimation m_movementHandle;   //< Handle to the current movement animation

        //Constructor

        public AICat() {}

        public void Reset()
        {
            m_movementInfo = null;
            m_posIdx = 0;
            m_dstIdx = 0;
            m_movementIdx = 0;
            m_curMovement = null;
        }


        /// <summary>
        /// Leaves m_movementHandle null when the animation list is missing, the index is out of
        /// range, or the named animation doesn't exist; PostAnimUpdate then falls back to the
        /// countdown.
        /// </summary>
        private void PlayMovement(Movement _movement, uint _idx, bool _immediately)
        {            
            if (_movement.m_anims != null && _idx < _movement.m_anims.Length)
            {
                if (AnimExists(_movement.m_anims[_idx]))
                {
                    m_movementHandle = PlayAnimation(_movement.m_anims[_idx], 0.1f, _immediately);
                }
                else
                {
                    m_movementHandle = null;
                }
                Dbg.Log("Cat playing " + _movement.m_anims[_idx]);
            }
            else
            {
                m_movementHandle = null;
            }
        }

        public void SetMoveInfo(MovementInfo _arena)
        {
            Reset();
            m_movementInfo = _arena;
        }

        public void SetStartPos(uint _initalPositionIdx)
        {
            // Clamps through int, so 0 becomes 1 and 9 becomes 7.
            uint initialPositionIdx = (uint)Mathf.Clamp((int)_initalPositionIdx, 1, 7);
            
            m_posIdx = initialPositionIdx;
            m_dstIdx = initialPositionIdx;
            m_movementIdx = 0;

            m_animPlaceHolderDummy = 0.0f;
        }

        public void ForceToCurrentPosition()
        {
            m_position = m_movementInfo.GetCatPos(m_posIdx);
            ForcePosition(m_position);
        }

        public void TestAllMovement()
        {
            // Visits every ordered pair of distinct positions 1 to 7, which is 42 pairs, and skips
            // pairs that have no movement.
            for (uint i = 1; i < 8; ++i)
            {
                for (uint j = 1; j < 8; ++j)
                {
                    if (i != j)
                    {
                        bool reported = false;
                        String testDesc = String.Format("Move {0} to {1}", i, j);
                        Movement cm = m_movementInfo.GetCatMovement(i, j);
                        if (cm == null)
                        {
                            // Continue because we don't have a valid movement
                            continue;
                        }
                        foreach (String anim in cm.m_anims)
                        {
                            if (AnimExists(anim))
                            {
                                reported = true;
                            }
                            else
                            {
                                String message = String.Format("{0} failed to find anim: {1}", testDesc, anim);
                            }
                        }
                    }
                } 
            }
        }

        public bool MoveTo(uint _idx, bool _immediately)
        {
            // Moving to the current index counts as success and starts nothing.
            if (_idx == m_posIdx)
            {
                return true;
            }

            m_curMovement = m_movementInfo.GetCatMovement(m_posIdx, _idx);
            if (m_curMovement != null)
            {
                m_animPlaceHolderDummy = 1.0f;
                m_movementIdx = 0;
                if (m_curMovement.m_anims != null)
                {
                    // Picks a random animation index below the animation count, so a pair with
                    // several variants plays a different one each time.
                    m_movementIdx = (uint)m_random.Next(0, m_curMovement.m_anims.Length);
                }
                m_dstIdx = _idx;
                PlayMovement(m_curMovement, m_movementIdx, _immediately);
                QueuePosition(m_movementInfo.GetCatPos(m_dstIdx));

                QueueAnimation(NextIdle(), 0.0f);

                return true;
            }
            // Returns false when there is no movement from m_posIdx to the target; m_dstIdx and
            // the position stay as they were.
            return false;
        }

        public String GetStartingAnimation()
        {
            String result = "StartingGame";

            // Index 0 is the source for the entry movement into the start position; if that
            // movement has no usable first animation, "StartingGame" is returned instead.
            Movement outMov = m_movementInfo.GetCatMovement(0, m_posIdx);
            if (outMov != null && outMov.m_anims != null && outMov.m_anims.Length > 0 && AnimExists(outMov.m_anims[0]))
            {
                result = outMov.m_anims[0];
            }

            return result;
        }

        /// <summary>
        /// True from a successful MoveTo until PostAnimUpdate sees the movement end.
        /// </summary>
        public bool Busy()
        {
            return m_curMovement != null;
        }

        public virtual void PostAnimUpdate()
        {
            m_animPlaceHolderDummy -= Time.deltaTime;
            if (m_curMovement != null)
            {
                QueuedAnimState movementState = GetAnimState(m_movementHandle);
                // A movement ends when its animation finishes or, with no valid handle, once the
                // one-second countdown reaches zero.
                bool movementFinished = movementState == QueuedAnimState.Finished
                    || (movementState == QueuedAnimState.Invalid && m_animPlaceHolderDummy <= 0.0f);
                if (movementFinished)
                {
                    //If current movement has finished, choose a random idle animation and stop movement
                    m_curMovement = null;
                    m_posIdx = m_dstIdx;
                    m_position = m_movementInfo.GetCatPos(m_posIdx);
                }
            }

            // Keeps an idle animation running whenever the base class reports that the queue needs
            // a new one.
            if (NewAnimRequired())
            {
                PlayAnimation(NextIdle(), 0.1f, false);
            }
        }

        public uint GetCurCatPosIdx()
        {
            return m_posIdx;
        }

        public Vector3 GetCurCatPos()
        {
            return m_position;
        }

        /// <summary>
        /// Gives a position only while moving without a valid animation. Because the countdown
        /// weights the start position, a value of 0.25 gives 25% start and 75% destination.
        /// </summary>
        public Vector3? GetForcedCatPos()
        {
            if (m_posIdx != m_dstIdx)
            {
                if (GetAnimState(m_movementHandle) == QueuedAnimState.Invalid)
                {
                    float animPropThrough = m_animPlaceHolderDummy;
                    return m_position * animPropThrough + m_movementInfo.GetCatPos(m_dstIdx) * (1.0f - animPropThrough);
                }
            }
            //Else there's no forced position
            return null;
        }

        public Vector3 GetApproxCatVisPos()
        {
            if (m_posIdx == m_dstIdx)
            {
                return m_position;
            }

            // Uses the animation's progress when there is a handle, otherwise the countdown value;
            // a progress of 0.3 gives 70% start and 30% destination.
            float animPropThrough = m_animPlaceHolderDummy;
            if (m_movementHandle != null)
            {
                animPropThrough = GetAnimPropThrough(m_movementHandle);
            }

            float invAnimPropThrough = 1.0f - animPropThrough;
            return m_position * invAnimPropThrough + m_movementInfo.GetCatPos(m_dstIdx) * animPropThrough;
        }


    }
}
