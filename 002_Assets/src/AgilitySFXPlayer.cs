/*
 * Plays one-shot sound effects on a single audio source, using one clip per effect type, loaded by
 * name through AudioLibrary.
 */
using Utils;
using UnityEngine;


internal class AgilitySFXPlayer
{
    public AgilitySFXPlayer(IAudioSource _audio)
    {
        m_source = _audio;
    }

    internal void SetClip(AgilitySFX _type, string _name)
    {
        // Only effect values below seven map to a clip slot; other values and null names are
        // ignored.
        if (_name != null && (int)_type < 7)
        {
            m_clip[(int)_type] = AudioLibrary.GetClip(_name);
        }
    }

    public void Play(AgilitySFX _type)
    {
        if ((int)_type < 7)
        {
            AudioSourceWrapper.PlayOneShot(m_source, m_clip[(int)_type]);
        }
    }

    private IAudioSource m_source;
    private AudioClip[] m_clip = new AudioClip[7];
}
