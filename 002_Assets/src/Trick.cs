/*
 * Pairs a trigger with the results to play, read from XML. Test checks that the trick is unlocked
 * and then asks the trigger. Play captures the gesture state, starts the results, fills the
 * timeout and touches the unlock history. Advance is then called each frame on that captured
 * state. It returns this trick, a sub-trick to switch to, or null once the trick has ended. Play
 * must come before Advance, because without a captured state Advance returns null.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

using Rendering;
using GestureLib;
using GameCodeShared;

public class Trick
    {
        /// <summary>
        /// These XML-facing properties read and write the private fields at the bottom of the
        /// class.
        /// </summary>
        [XmlElement("Trigger")] public Trick.Trigger m_trigger { get { return trigger; } set { trigger = value; } }
        [XmlElement("Results")] public Trick.Results m_results { get { return results; } set { results = value; } }
        [XmlIgnore] public GestureState CapturedState { get { return capturedState; } protected set { capturedState = value; } }
        [XmlAttribute("name")] public GameCodeShared.TrickID m_trickID { get { return trickId; } set { trickId = value; } }
        [XmlAttribute("timeout")] public float m_timeoutMax { get { return timeoutMax; } set { timeoutMax = value; } }
        [XmlAttribute("ludons")] public UInt32 m_ludons { get { return ludons; } set { ludons = value; } }
        
        public Trick() { }
        public Trick(UIntPtr dummy) { }
        
        /// <summary>
        /// Maps variant IDs onto one logical ID that shares an unlock entry. For example,
        /// SpinJumpLeft and SpinJumpRight both map to SpinJump. Any ID not listed maps to itself.
        /// </summary>
        public static GameCodeShared.TrickID GetLogicalTrickID(GameCodeShared.TrickID _trickID)
        {
            switch(_trickID)
            {
            case GameCodeShared.TrickID.SpinJumpRight:
            case GameCodeShared.TrickID.SpinJumpLeft:
                return GameCodeShared.TrickID.SpinJump;
            case GameCodeShared.TrickID.BallerinaDummy:
                return GameCodeShared.TrickID.Ballerina;
            case GameCodeShared.TrickID.SittingJump:
                return GameCodeShared.TrickID.HighJump;
            }
            return _trickID;
        }

        public static bool IsUnlocked(GameCodeShared.TrickID _trick)
        {
            // Looks up the logical ID, so every variant is unlocked together with its base trick.
            return GameState.UnlockedTricks.ContainsKey(GetLogicalTrickID(_trick));
        }
        
        public bool IsUnlocked()
        {
            return Trick.IsUnlocked(m_trickID);
        }
        
        private static void UpdateHistory(GameCodeShared.TrickID _trickID)
        {
            // Uses the indexer with the logical ID, the same key that IsUnlocked checks.
            GameState.UnlockedTricks[GetLogicalTrickID(_trickID)].Touch ();
        }

        public Trick.TrickFailureReason Test(GestureState _gestureState, bool _playIfPossible)
        {
            // A locked trick returns Locked alone, and the trigger is never tested.
            if (!IsUnlocked()) {
                return TrickFailureReason.Locked;
            }

            return m_trigger.TestState(_gestureState, _playIfPossible);
        }

        public void Play(Trick.ITrickResultsReceiver _rcvr, GestureState _gestureState)           
        {
            // The state is captured before it is stored. Every later Advance works on this same
            // object.
            _gestureState.Capture();
            CapturedState = _gestureState;
            m_results.StartTrick(_rcvr);
            // The timeout starts full, so the trigger may go unmatched for up to timeoutMax while
            // the touch is held.
            m_timeout = m_timeoutMax;
            
            Trick.UpdateHistory(m_trickID);
        }

        public Trick Advance(Trick.ITrickResultsReceiver _rcvr, out bool o_looped)
        {
            // o_looped is set only on the path that keeps this trick. Every other exit leaves it
            // false.
            o_looped = false;
            if (CapturedState == null)
            {
                 return null;
            }
            
            Trick newTrick = null;
            bool maintained = m_trigger.MaintainTrick(CapturedState, ref newTrick);
            // On switching to a sub-trick, this trick's results are not ended. Its captured state
            // is cleared, so further Advance calls on it return null.
            if (newTrick != null)
            {
                CapturedState = null;
                return newTrick;
            }
            
            if (CapturedState.IsActive)
            {
                if (maintained)
                {
                    // While the trigger still holds, the timeout is refilled to timeoutMax.
                    m_timeout = m_timeoutMax;
                }
                else
                {
                    // The timeout runs down by frame time. For example, a timeout of 0.5 at 60
                    // frames per second lasts about 30 unmatched frames before EndTrick.
                    m_timeout -= Time.deltaTime;
                    if (m_timeout < 0)
                    {
                         m_results.EndTrick(_rcvr);
                         CapturedState = null;
                         return null;
                    }
                }
            }
            else
            {
                // Releasing the touch ends the trick at once, whether or not the trigger was
                // maintained.
                m_results.EndTrick(_rcvr);
                CapturedState = null;
                return null;
            }
            
            // HasLooped is polled once per frame only while the trick continues.
            o_looped = m_results.HasLooped();
            return this;
        }
        
        #region Private Stuff
        
        /// <summary>
        /// Lists the concrete trigger types the XML serializer may meet in the polymorphic Trigger
        /// element.
        /// </summary>
        [XmlInclude(typeof(FlingTrigger))]
        [XmlInclude(typeof(LineTrigger))]
        [XmlInclude(typeof(SimpleGestureTrigger))]
        [XmlInclude(typeof(TriggerSet))]
        [XmlInclude(typeof(SubtrickTrigger))]
        [XmlInclude(typeof(SimpleStraightSwipeTrigger))]
        [XmlInclude(typeof(HoldTrigger))]
        [XmlInclude(typeof(ContinuingGestureTrigger))]
        [XmlInclude(typeof(SimpleCircularSwipeTrigger))]
        public abstract class Trigger
        {
            /// <summary>
            /// Shared hold limits, compared against GestureState hold times by the gesture
            /// triggers.
            /// </summary>
            public const float MAX_HOLD_END            = 0.5f;
            public const float MAX_HOLD_MID_LINE       = 0.1f;
            public const float MAX_HOLD_INFLECTION     = 0.4f;
            
            public abstract TrickFailureReason TestState ( GestureState _gestureState, bool _playIfPossible ) ;
            public abstract bool MaintainTrick ( GestureState _gestureState, ref Trick o_subTrick );
            
            /// <summary>
            /// The protected constructor means only subclasses can be created without the UIntPtr
            /// form.
            /// </summary>
            protected Trigger() { }        // make sure we only use subcalsses
            public Trigger(UIntPtr dummy) { }
        }
        
        /// <summary>
        /// Lists the concrete result types the serializer accepts for the Results element.
        /// </summary>
        [XmlInclude(typeof(SingleAnimationResult))]
        [XmlInclude(typeof(MultipleAnimationResult))]
        [XmlInclude(typeof(EmptyResult))]
        [XmlInclude(typeof(ResultsSet))]    
        public abstract class Results
        {
            public abstract void StartTrick( Trick.ITrickResultsReceiver _rcvr );
            public abstract void EndTrick( Trick.ITrickResultsReceiver _rcvr );
            public abstract bool HasLooped();
            
            protected Results() { }
            public Results(UIntPtr dummy) { }
        }
        
        /// <summary>
        /// Gives results access to the animation queue and a way to return to idle.
        /// </summary>
        public interface ITrickResultsReceiver
        {  
            AnimationQueue GetAnimationQueue();
            void StartIdling(float _crossFade, bool _queue);
        }
        
        /// <summary>
        /// Each value is a separate power of two, so failures can combine. For example,
        /// TouchNotReleased together with WrongGesture gives 6.
        /// </summary>
        [Flags]
        public enum TrickFailureReason 
        { 
            None = 0, 
            Locked = 1, 
            TouchNotReleased = 2, 
            WrongGesture = 4,
            UnrecognisedGesture = 8,
            TooShort = 16,
            BadDirection = 32,
            HoldAtEndTooShort = 64,
            HoldAtEndTooLong = 128,
            HoldAtInflectionTooLong = 256,
            HoldMidLineTooLong = 512,
            PreviousMovementDisallowed = 1024,
            MissingPreviousMovement = 2048,
            NotRepeating = 4096,
            RepeatCountTooLow = 8192,
            RepeatCountTooHigh = 16384,
        }
        
        
        private Trick.Trigger trigger;
        private Trick.Results results;
        private GestureLib.GestureState capturedState;
        private GameCodeShared.TrickID trickId;
        private float timeoutMax;   //!<  how long the trigger can be unfulfilled during the Results
        private UInt32 ludons;       // For crediting 
        #endregion
        
        protected float m_timeout; //!< how much time we still have left after the current trigger stops being matched
    
    }
