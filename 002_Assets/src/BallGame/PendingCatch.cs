/*
 * Holds one pending catch: an animation name, a start time and a success flag, all fixed by the
 * constructor because the fields are readonly.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace BallGame
{
	[System.Serializable]
	internal class PendingCatch
	{
		public readonly string m_anim;
		public readonly float m_startAnimAtTime;
		public readonly bool m_goodCatch;
		public PendingCatch(string _animName, float _startTime, bool _success)
		{
			m_anim = _animName;
			m_startAnimAtTime = _startTime;
			m_goodCatch = _success;
		}
	}
}
