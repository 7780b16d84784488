/*
 * Abstract base for audio sources; concrete subclasses supply volume, clip, pitch, looping, type
 * and 3D distance handling, while the base holds only the audio type.
 */
using UnityEngine;

namespace Utils
{
	public abstract class IAudioSource
	{
		public enum AudioType
		{
			Effect,
			Music,
			GUI,
			/// <summary>
			/// Count of real types, not a type itself.
			/// </summary>
			Num_Types
		}
		protected AudioType m_audioType = AudioType.Effect;
		
		
		public abstract void	SetVolume( float _volume );
		public abstract float	GetVolume(	);
		public abstract void	SetClip(AudioClip _clip);
		
		public abstract bool	IsPlaying();
		
		public abstract void	SetPitch(float _pitch);
		public abstract void	SetLoop(bool _loop);
		public abstract AudioClip GetClip();
		
		public abstract void	SetAudioType(AudioType _type);
		
		public abstract void	ApplyVolume();
		
		public abstract void	SetPosition(Vector3 _pos);
		public abstract void	SetMinDistance(float _distance);
		public abstract void	SetMaxDistance(float _distance);
	}
}
