/*
 * Animates a text label that counts from a start number up or down to a target. Start records the
 * GUI elapsed time and turns animation on. Each Update then interpolates linearly from the stored
 * start value over Duration seconds and rewrites Text with Format. SkipAnimation, or setting a
 * non-positive Duration, jumps straight to the target.
 */
using UnityEngine;
using System;

using FrontEnd;

namespace GUIEngine
{
    public class GUITextCounter : GUIText
    {
        #region Members

        private double m_currentValue;
        private double m_targetValue;
        private float m_duration = 1.0f;
        
        /// <summary>
        /// GUI elapsed time recorded by Start; Update measures animation progress from this moment.
        /// </summary>
        private float m_animStartTime = 0;

        #endregion

        #region Accessors

        public string Format = "#.#";
        public TextAlignment Alignment;
        
        public GUITextCounter(GUIFonts.Type _font, double _currentValue, double _targetValue, string _format)
            : base(_font, _currentValue.ToString(_format))
        {
            Format = _format;
            m_currentValue = _currentValue;
            m_targetValue = _targetValue;
        }
                
        public double CurrentValue
        {
            get { return m_currentValue; }
            set { m_currentValue = value; }
        }
        
        public double TargetValue
        {
            get { return m_targetValue; }
            set { m_targetValue = value; }
        }
        
        public float Duration
        {
            get { return m_duration; }
            set
            {
                // avoid ugly conditionals in GUITextCounter::Start()
                if(value > 0)
                    m_duration = value;
                else
                {
                    // A zero or negative value is never stored, so Duration keeps its previous
                    // value while the counter jumps to the target.
                    m_currentValue = m_targetValue;
                    Text = m_currentValue.ToString(Format);
                }
            }
        }
        
        public bool IsAnimating { get; set; }

        #endregion

        #region Methods

        public override void Update(GUIUpdateContext _context)
        {
            if (IsAnimating && Active)
            {
                // Example: current 0, target 100, Duration 2. One second after Start, progress is
                // 0.5 and the shown value is 50. m_currentValue stays at the start value until the
                // end, which keeps the steps linear.
                float progress = (FrontEnd.GUI.ElapsedTime - m_animStartTime) / Duration;
                
                // Update m_currentValue
                double newVal = m_currentValue + progress * (m_targetValue - m_currentValue);
                
                // True once progress reaches 1. It is also true on the first frame when current
                // already equals target, since both sides are then zero.
                if (Math.Abs(newVal - m_currentValue) >= Math.Abs(m_targetValue - m_currentValue)) 
                {
                    // progress exceeded 1
                    newVal = m_currentValue = m_targetValue; // Counter has finished animating, both fractional and real values stored in m_currentValue updated.
                    IsAnimating = false;
                }
                Text = newVal.ToString(Format); // m_currentValue is not currently updated, only the Text Version. For alignment sake in the if statement below.

                // Update position in case of centering or right alignment
                switch (Alignment)
                {
                    // Recomputed every frame because the text width changes as digits change.
                    // Centred text shifts left by half its measured width and right-aligned text
                    // by its full width.
                    case TextAlignment.Center:
                        AOffset = new Vector2(MeasureString().x * -0.5f, AOffset.y);
                        break;
                    case TextAlignment.Right:
                        AOffset = new Vector2(-MeasureString().x, AOffset.y);
                        break;
                }
            }
            
            base.Update(_context);
        }
        
        public void Start()
        {
            if(Duration > 0)
            {
                m_animStartTime = FrontEnd.GUI.ElapsedTime;
                IsAnimating = true;
            }
            else
                SkipAnimation();
        }
        
        public void SkipAnimation()
        {
            // Animation is complete
            m_currentValue = m_targetValue;
            Text = m_currentValue.ToString(Format);
            IsAnimating = false;
        }
        #endregion
    }
}
