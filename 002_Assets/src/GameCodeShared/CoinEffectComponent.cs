/*
 * Each Begin method only starts a coroutine, so a spin, fades and a pickup can run together on one
 * coin, all writing renderer.material.color. A pickup pays at once, then after its delay shows a
 * yellow "+value" banner at the given position and ends with a short fade to zero, which destroys
 * the coin.
 */
using System.Collections;
using UnityEngine;

namespace GameCodeShared
{
    // On a coin's prefab: its spin, the flashing before it times out, and the fades that remove it once collected;
    // a coin left to time out is picked up for the player (paid, as a tap on it pays)
    public class CoinEffectComponent : MonoBehaviour
    {
        public bool ShouldSparkle { get; set; }

        /// <summary>
        /// Turns per second, zero until BeginSpin; Update turns it into degrees each frame, so 0.5
        /// at 60 fps gives 3 degrees a frame.
        /// </summary>
        private float m_spinSpeed;

        public void BeginSpin(float _turnsPerSecond)
        {
            m_spinSpeed = _turnsPerSecond;
        }

        public void BeginFade(float _targetAlpha, float _duration)
        {
            StartCoroutine(Fade(_targetAlpha, _duration));
        }

        public void BeginColorFade(Color _target, float _fadeTime, float _holdTime, float _duration)
        {
            StartCoroutine(ColorFade(_target, _fadeTime, _holdTime, _duration));
        }

        public void BeginAnimateCoinPickup(float _delay, uint _value, Vector3 _position)
        {
            StartCoroutine(AnimateCoinPickup(_delay, _value, _position));
        }

        void Update()
        {
            transform.Rotate(Vector3.up, m_spinSpeed * 360.0f * Time.deltaTime, Space.World);
        }

        private IEnumerator Fade(float _targetAlpha, float _duration)
        {
            float from = renderer.material.color.a;
            // Starts from the current alpha, so a fade picks up where an earlier one left off; a
            // zero duration skips the loop.
            for (float time = 0.0f; time < _duration; time += Time.deltaTime)
            {
                SetAlpha(Mathf.Lerp(from, _targetAlpha, time / _duration));
                yield return null;
            }
            // The loop stops before time reaches the duration, so the exact target is set here; a
            // target of zero or below then removes the coin.
            SetAlpha(_targetAlpha);
            if (_targetAlpha <= 0.0f)
            {
                Destroy(gameObject);
            }
        }

        // Fades towards the target and snaps back, once every fade+hold, for the whole duration
        private IEnumerator ColorFade(Color _target, float _fadeTime, float _holdTime, float _duration)
        {
            Color original = renderer.material.color;
            for (float time = 0.0f; time < _duration; time += Time.deltaTime)
            {
                // With a fade of 0.2 and a hold of 0.3, time 0.6 gives phase 0.1, halfway to the
                // target, while time 0.4 gives phase 0.4, past the fade, so the original colour
                // shows.
                float phase = time % (_fadeTime + _holdTime);
                renderer.material.color = phase < _fadeTime ? Color.Lerp(original, _target, phase / _fadeTime) : original;
                yield return null;
            }
            renderer.material.color = original;
        }

        private IEnumerator AnimateCoinPickup(float _delay, uint _value, Vector3 _position)
        {
            MoneyManager.Award(_value, true);
            FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition = _position;
            yield return new WaitForSeconds(_delay);
            GUIEngine.GUIBanner banner = new GUIEngine.GUIBanner(null, new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + _value.ToString()), 1.0f);
            banner.Colour = GUIEngine.GUIColour.Yellow;
            FrontEnd.GUI.Add(banner, _position);
            yield return StartCoroutine(Fade(0.0f, 0.1f));
        }

        private void SetAlpha(float _alpha)
        {
            // Color is a struct, so it is copied, changed and assigned back.
            Color colour = renderer.material.color;
            colour.a = _alpha;
            renderer.material.color = colour;
        }
    }
}
