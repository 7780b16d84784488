using UnityEngine;
using System;

namespace GUIEngine {
    /// <summary>
    /// It's a slider. On the touchscreen.
    /// </summary>
    public class GUISlider : GUIContainer {
        GUIImage m_marker;
        GUIImage m_track;

        float m_min;
        float m_max;

        /// <summary>
        /// Invoked whenever the value of the bar changes (within the thresholds, anyway).
        /// </summary>
        public event Action<GUISlider> ValueChanged;

        /// <summary>
        /// I give you a blank slate now slate, do what you will.
        /// </summary>
        public GUISlider() {
            m_min = 0;
            m_max = 1;
            Snap = 0.0f;
            InputWidthFactor = 1.0f;
            CalcThreshold();
            CurrentVal = 0.5f;
            InputScale = new Vector2(1.0f, 1.5f);
        }

        /// <summary>
        /// The marker image for the slider. The marker will be positioned relative to the
        /// track, but centred on that position.
        /// </summary>
        public GUIImage Marker {
            get {
                return m_marker;
            }

            set {
                if (m_marker != null) Remove(m_marker);
                m_marker = value;
                Layout.Add(this, m_marker, GUILocation.CentreLeft);
            }
        }
        
        /// <summary>
        /// The track image the marker slides along. Should be the same size as this object
        /// when added to this object.
        /// </summary>
        public GUIImage Track {
            get {
                return m_track;
            }
            
            set {
                if (m_track != null) Remove(m_track);
                m_track = value;
                Layout.Add(this, m_track, GUILocation.Centre);
            }
        }

        /// <summary>
        /// The minimum value of the slider (corresponding to the marker at the far left).
        /// Value can be below this.
        /// </summary>
        public float MinVal {
            get { return m_min; }
            set { 
                m_min = value;
                CalcThreshold();
            }
        }

        /// <summary>
        /// The maximum value of the slider (corresponding to the marker at the far right).
        /// Value can be above this.
        /// </summary>
        public float MaxVal {
            get { return m_max; }
            set {
                m_max = value;
                CalcThreshold();
            }
        }

        /// <summary>
        /// The current value of the slider.
        /// </summary>
        public float CurrentVal { get; set; }

        /// <summary>
        /// Fraction of the total track length at the right and left ends that will be ignored
        /// when interpolating values and snap marker to the relevant extremity. 
        /// For example, a slider with Snap = 0.8, min = 1, max = 100 will be at a value of 100 and 
        /// fully over to the far right once the touch position is 80% of the way along the track.
        /// At the left end, the slider will only be at value 1 when over the actual end of the track.
        /// </summary>
        public float Snap { get; set; }

        /// <summary>
        /// Fraction of the track width that the touchpad is considered to interact with.
        /// This is a diagnostic tool. For best results leave this at 1.0.
        /// </summary>
        public float InputWidthFactor { get; set; }

        /// <summary>
        /// NumSteps for the bar. Updates Threshold.
        /// Use mostly as a constant...
        /// </summary>
        public float Steps = 100;

        /// <summary>
        /// Original description is "This bombs." Not sure what its real use is...
        /// but threshold = (max-min)/steps. So this class doesn't allow change unless
        /// the current value is above threshold...
        /// </summary>
        public float Threshold;

        /// <summary>
        /// Uses the original max - min / no. of steps to calc our own... threshold.
        /// </summary>
        private void CalcThreshold() {
            Threshold = (m_max - m_min) / Mathf.Max(Steps, 1);
        }

        /// <summary>
        /// Draw the slidey thing.
        /// </summary>
        /// <param name="_context"></param>
        public override void Draw(GUIRenderContext _context) {
            base.Draw(_context);
        }

        /// <summary>
        /// Handle player input and the marker movement.
        /// </summary>
        /// <param name="_context">The input context</param>
        /// <returns>Whether the GUI object consumed the input.</returns>
        public override bool HandleInput(GUIInputContext _context) {
            bool consumed = false;

            if (_context.TouchState != GUITouchState.Nothing && InputRect.Contains(_context.GUITouch.UnfilteredTouchPosition)) {
                float touchPos = (_context.GUITouch.UnfilteredTouchPosition.x - InputRect.X) / (InputRect.Width * InputWidthFactor);

                // Adjust for snapping.
                touchPos = (touchPos < Snap) ? 0.0f : touchPos;
                touchPos = (touchPos > 1.0f - Snap) ? 1.0f : touchPos;

                // Recalculate current val if touch position has changed (at least) threshold
                float newVal = MinVal + (MaxVal - MinVal) * touchPos;

                if (Mathf.Abs(CurrentVal - newVal) > Threshold) {
                    CurrentVal = newVal;
                    if (ValueChanged != null) ValueChanged(this);
                }

                if (_context.TouchState == GUITouchState.NewPress) {
                    _context.CaptureTouch();
                }
                consumed = true;
            }

            return base.HandleInput(_context) || consumed;
        }

        /// <summary>
        /// Update the position of the marker.
        /// </summary>
        /// <param name="_context">The update context.</param>
        public override void Update(GUIUpdateContext _context) {
            // Position is the value (in the range min...max) converted back to a fraction
            // times the input rect's width
            Vector2 pos = new Vector2((CurrentVal - MinVal) / (MaxVal - MinVal), 0) * InputRect.Width;
            Vector2 markerSize = Marker.Size;
            pos.x -= markerSize.x * 0.5f;
            Marker.Translation = pos;

            base.Update(_context);
        }
    }
}
