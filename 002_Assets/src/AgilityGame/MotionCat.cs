using UnityEngine;


namespace AgilityGame
{
	//Controls motion of cat in response to tap. Manually updated.
	class MotionCat
	{
		public const float c_strideLength = 100.0f;// Cubs point at centre of moon and run straight and vertically up it after a 100 unit stride.
		// Includes controls over the movement of the cat - can interpret the user input and apply motion to a cat
		// Attached/able to target a cat.
		internal GameObject m_cat;
		AnimationQueue m_animQueue;
		QueuedAnimation m_myAnimHandle;
		internal System.Random m_random = new System.Random();
		internal MotionHandle m_motionHandle = new MotionHandle();
		public readonly float m_maxSpeed;
		Vector3 m_headPos;
		CubUtils m_cubUtils;

		// Constructor
		internal MotionCat(GameObject _cat)
		{
			m_cat = _cat;
			m_cubUtils = _cat.GetComponent<CubUtils>();
			m_animQueue = _cat.GetComponent<AnimationQueue>();
			// m_animQueue must be assigned before this call, because FindMaximumMotionSpeed reads
			// animation lengths from it.
			m_maxSpeed = FindMaximumMotionSpeed();
			m_animQueue.ClearPendingAnims();
		}

		public Vector3 GetHeadPos()
		{
			return m_headPos;
		}

		/// <summary>
		/// Falls back to the root transform position when the head bone isn't found. The result is
		/// cached for GetHeadPos, which returns the last computed value.
		/// </summary>
		public Vector3 CalcHeadPos()
		{
			// Calc the cub's head
			m_headPos = m_cubUtils.GetBonePos(CubUtils.Bone.Head) ?? m_cat.transform.position;
			return m_headPos;
		}

		// Does this anim exist on this cat? We need to look at cat prefab
		public bool AnimExists(string _anim)
		{
			return m_animQueue.ContainsAnim(_anim);
		}

		public Vector3 GetSRBPos()
		{
			return m_cat.transform.position;
		}

		public virtual void OnMotionCompletion(AnimationQueue _obj)
		{
		}

		public virtual void CatRestart(AnimationQueue _obj)
		{
		}

		// Queue up an animation. Fade out the previous - 0 if we don't have one. Return 'ok'
		public QueuedAnimation QueueAnimation(string _anim, float _fadeIn)
		{
			if(AnimExists(_anim))
			{
				m_myAnimHandle = m_animQueue.QueueAnim(_anim, _fadeIn);
				return m_myAnimHandle;
			}

			// Unable to queue
			return null;
		}

		// Queue up an animation. Fade out the previous - 0 if we don't have one. Return 'ok'
		public QueuedAnimation QueueAnimation(string[] _anims, float _fadeIn)
		{
			// Play a random bounce
			if(_anims != null && _anims.Length > 0)
			{
				// The upper bound is exclusive, so the index stays within 0..Length-1.
				int animNum = m_random.Next(0, _anims.Length);

				QueuedAnimation anim = QueueAnimation(_anims [animNum], _fadeIn);
				if(anim == null)
				{
					Dbg.LogError(string.Format("Unable to play animation {0} : {1}", animNum, _anims [animNum]));
				}
				return anim;
			}

			return null;
		}



		// StartAnim, then when that's complete EndAnim fading in 
		internal void PlayMotion(PairedAnimInfo _anims, float _fadeIn)
		{
			// Figure out which jump to perform.
			QueuedAnimation startAnim = QueueAnimation(_anims.m_startAnim, _fadeIn);

			// Queued between the start and end animations. Changing the order of these three calls
			// moves where OnMotionCompletion sits in the queue.
			m_animQueue.QueueDelegate(new AnimationQueue.AnimQueuedDelegate(OnMotionCompletion));

			QueuedAnimation endAnim = QueueAnimation(_anims.m_endAnim, 0);

			m_motionHandle.Set(startAnim, endAnim);
		}

		internal void QueueRestart()
		{
			m_animQueue.QueueDelegate(new AnimationQueue.AnimQueuedDelegate(CatRestart));
		}

		private float FindMaximumMotionSpeed()
		{
			MotionDef.EnsureDefns();

			// Floor speed: the result is never below 50 units/sec, even when no definition yields
			// a positive length.
			float maxSpeed = 50; // We don't want slow motion for animations that don't respond to speed
			for(int cc2 = 0; cc2 < MotionDef.GetNumDefs(); cc2++)
			{
				MotionDef def = MotionDef.GetDef(cc2);
				if(def != null)
				{
					foreach(PairedAnimInfo animInfo in def.m_pairedAnims)
					{
						float animLength = m_animQueue.AnimLength(animInfo.m_startAnim) + m_animQueue.AnimLength(animInfo.m_endAnim);
						float stride = c_strideLength * def.m_moves;
						// in unitsPerSec
						if(animLength > 0)
						{
							// For example, m_moves 2 gives a stride of 200; with anims totalling
							// 2s the speed is 100 units/sec.
							float speed = stride / animLength;
							if(speed > maxSpeed)
							{
								maxSpeed = speed;
							}
						}
					}
				}
			}
			return maxSpeed;
		}
	}
}
