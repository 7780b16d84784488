/*
 * Tracks the single touch handed to the GUI across frames. BeginUpdate adopts the first one-point
 * gesture or counts ticks on the current one, objects claim it with CaptureTouch, and EndUpdate
 * drops it once it is released or left unclaimed. Each frame must run BeginUpdate, then input
 * handling, then EndUpdate.
 */
using UnityEngine;
using System.Collections.Generic;
using GestureLib;

namespace GUIEngine
{
    public class GUIInputContext
    {	
        public List<GestureState> touchCollection;
	
        private bool UsingGUITouch;

        public GUIInputContext()
        {
        }

        // Touch given to GUI system
        public GestureState GUITouch;
        public int GUITouchTicks;

        /// <summary>
        /// The phase comes from the tick count: an active touch on tick 1 is a new press, on later
        /// ticks a move or hold, and an inactive touch reads as a release.
        /// </summary>
        public GUITouchState TouchState
        {
            get
            {
                if (GUITouch == null)
                    return GUITouchState.Nothing;

                if (GUITouch.IsActive && GUITouchTicks == 1)
                    return GUITouchState.NewPress;

                if (GUITouch.IsActive && GUITouchTicks > 1)
                    return GUITouchState.MoveOrHold;

                return GUITouchState.Release;
            }
        }

        // setup for a new frame
        internal void BeginUpdate(List<GestureState> _gestures, bool _captureAllTouches)
        {
            touchCollection = _gestures;

            if (GUITouch == null)
            {
                GUITouchTicks = 0;
                for (int i = 0, iMax = touchCollection.Count; i < iMax; i++)
                {
                    GestureState gesture = touchCollection[i];

                    // only one-touch gestures for now, no multitouch allowed
                    if (gesture.TouchPoints.Count == 1)
                    {
                        GUITouch = gesture;
                        UsingGUITouch = false;
                        GUITouchTicks = 1;
                        break;
                    }
                }
            }
            else
            {
                // A touch carries over only if the previous EndUpdate kept it, meaning an object
                // claimed it and it was not yet released.
                GUITouchTicks++;
            }

            // A fresh press is claimed for the GUI so that EndUpdate keeps it, and then every
            // gesture is marked captured.
            if (_captureAllTouches)
            {
                // first touch becomes GUI
                if (TouchState == GUITouchState.NewPress)
                {
                    CaptureTouch();
                }

                // all remaining touches
                CaptureAllTouches();
            }
        }

        internal void EndUpdate()
        {
            // if GUI touch finished, or not claimed by any object, set ready for a new one
            if (TouchState == GUITouchState.Release || !UsingGUITouch)
            {
                GUITouch = null;
                UsingGUITouch = false;
                GUITouchTicks = 0;
            }
        }

        internal void CaptureTouch()
        {
            GUITouch.Capture();
            UsingGUITouch = true;
        }

        public void CaptureAllTouches()
        {
            for (int i = 0, iMax = touchCollection.Count; i < iMax; i++)
            {
                touchCollection[i].Capture();
            }
        }

        /// <summary>
        /// Clearing the claim makes EndUpdate drop the GUI touch at frame end.
        /// </summary>
        internal void EatAllTouches()
        {
            CaptureAllTouches();

            // no more objects get a chance
            UsingGUITouch = false;
        }
    }
}
