/*
 * State machine that carries a GUI effect through Hidden, Inbound, Shown and Outbound, advanced by
 * UpdateEffect using each frame's FrameTime. Inbound raises TransitionPhase from 0 to 1 over
 * InboundDuration after InboundDelay. Shown either lasts forever with an optional sine-cycled
 * ShowPhase, or runs ShowPhase from 0 to 1 over ShowDuration and then starts outbound. Outbound
 * lowers TransitionPhase back to 0 after OutboundDelay. Each step moves the phases, calls the
 * virtual Update so subclasses read the new values, and then runs the end hooks and events. Show
 * and Hide only change state; the phases move only inside UpdateEffect.
 */
using System;
using UnityEngine;

namespace GUIEngine
{
	public abstract class GUIEffect
	{
		public delegate void OnEffectCompletedHandler(GUIEffect effect);
		public delegate void OnEffectShownHandler(GUIEffect effect);

		protected GUIEffect() {
			InboundDelay = 0.0f;
			InboundDuration = 0.0f;
			OutboundDelay = 0.0f;
			OutboundDuration = 0.0f;
			// With ShowDuration at Forever, the effect stays shown until Hide is called.
			ShowDuration = Forever;
			ShowCycleTime = 0.0f;
			ShowElapsedTime = 0.0f;
			delayTimer = 0.0f;
			Owner = null;
			screenSpecial = null;
			State = GUIEffectState.Hidden;
			TransitionPhase = 0.0f;
			ShowPhase = 0.0f;
		}

		public GUIObject Owner { get; protected internal set; }

		public GUIEffectState State { get; protected internal set; }

		public float InboundDelay { get; protected internal set; }
		public float InboundDuration { get; protected internal set; }
		public float OutboundDelay { get; protected internal set; }
		public float OutboundDuration { get; protected internal set; }

		public float ShowDuration { get; protected internal set; }
		public float ShowCycleTime { get; protected internal set; }
		public float ShowElapsedTime { get; protected internal set; }

		public float TransitionPhase { get; protected internal set; }
		public float ShowPhase { get; protected internal set; }

		public bool RemoveFromOwnerOnDone;
		public bool RemoveFromOwnerOnShown;

		/// <summary>
		/// A sentinel that UpdateEffectShown tests by exact equality; the setter does nothing.
		/// </summary>
		public static float Forever {
			get { return 1e38f; }
			private set {}
		}

		/// <summary>
		/// Both overloads reset ShowDuration to Forever, so a finite show time must be set with
		/// SetDurations afterwards.
		/// </summary>
		public void SetTransitionDurations(float _inboundSeconds, float _outboundSeconds)
		{ SetDurations(_inboundSeconds, Forever, _outboundSeconds); }

		public void SetTransitionDurations(float _seconds)
		{ SetDurations(_seconds, Forever, _seconds); }

		public void SetDurations(float _inboundSeconds, float _showSeconds, float _outboundSeconds)
		{ InboundDuration = _inboundSeconds; ShowDuration = _showSeconds; OutboundDuration = _outboundSeconds; }

		public void SetDelays(float _inboundDelaySeconds, float _outboundDelaySeconds)
		{ InboundDelay = _inboundDelaySeconds; OutboundDelay = _outboundDelaySeconds; }

		public void SetDelays(float _delaySeconds)
		{ SetDelays(_delaySeconds, _delaySeconds); }

		public void SetCycleTime(float _seconds)
		{ ShowCycleTime = _seconds; }

		/// <summary>
		/// One delay timer is shared by both transitions and restarts at the start of each.
		/// </summary>
		public virtual void OnInboundBegin()
		{ delayTimer = 0.0f; }

		public virtual void OnInboundEnd()
		{
			if (OnInboundEndCompleted != null)
				OnInboundEndCompleted();
		}

		public virtual void OnShowExpired()
		{}

		public virtual void OnOutboundBegin()
		{ delayTimer = 0.0f; }

		public virtual void OnOutboundEnd()
		{
			if (OnOutboundEndCompleted != null)
				OnOutboundEndCompleted();
		}

		public void ClearOutboundEnd()
		{ OnOutboundEndCompleted = null; }


		public virtual void Update(GUIUpdateContext _context)
		{}

		public void Show(bool _show)
		{ if (_show) Show(); else Hide(); }

		/// <summary>
		/// From Outbound, TransitionPhase is kept, so reversing at 0.4 climbs back from 0.4. From
		/// Inbound or Shown the call does nothing.
		/// </summary>
		public void Show()
		{
			if (State == GUIEffectState.Hidden || State == GUIEffectState.Outbound)
			{
				if (State == GUIEffectState.Hidden)
					TransitionPhase = 0.0f;
				ShowPhase = 0.0f;
				State = GUIEffectState.Inbound;
				OnInboundBegin();
			}
		}

		/// <summary>
		/// From Inbound, the outbound falls from the current phase. From Hidden or Outbound the
		/// call does nothing.
		/// </summary>
		public void Hide()
		{
			if (State == GUIEffectState.Inbound || State == GUIEffectState.Shown)
			{
				State = GUIEffectState.Outbound;
				OnOutboundBegin();
			}
		}

		/// <summary>
		/// Forces a full restart from phase 0 whatever the current state.
		/// </summary>
		public void Reshow()
		{ State = GUIEffectState.Hidden; Show(); }

		/// <summary>
		/// Forces a full outbound starting from phase 1.
		/// </summary>
		public void Rehide()
		{ State = GUIEffectState.Shown; TransitionPhase = 1.0f; Hide(); }

		/// <summary>
		/// Outbound at phase 0: the next UpdateEffect finishes it at once, firing the outbound end
		/// hooks and moving to Hidden.
		/// </summary>
		public virtual void Reset()
		{ State = GUIEffectState.Outbound; TransitionPhase = 0.0f; ShowPhase = 0.0f; }

		/// <summary>
		/// Jumps straight to shown without running any inbound hooks or events.
		/// </summary>
		public virtual void Set()
		{ State = GUIEffectState.Shown; TransitionPhase = 1.0f; ShowPhase = 0.0f; ShowElapsedTime = 0.0f; }

		void UpdateEffectInbound(GUIUpdateContext _context)
		{
			// A zero duration completes in a single frame and skips the delay.
			if (InboundDuration == 0.0f)
			{
				TransitionPhase = 1.0f;
			}
			else if (delayTimer < InboundDelay)
			{
				delayTimer += _context.FrameTime;
			}
			else
			{
				// With FrameTime 0.05 and a duration of 0.5, the phase rises 0.1 per frame, so the
				// transition takes 10 frames once the delay has run out.
				float intervalNorm = _context.FrameTime / InboundDuration;
				TransitionPhase = Mathf.Min(TransitionPhase + intervalNorm, 1.0f);
			}

			Update(_context);

			// Exact comparison works because Mathf.Min clamps the phase to exactly 1.
			if (TransitionPhase == 1.0f)
			{
				// yer done!
				if (screenSpecial != null) {	// HACK!
					screenSpecial.ScreenManager.InhibitInput = false;
				}

				OnInboundEnd();

				if (OnEffectShown != null)
					OnEffectShown(this);

				// A zero show time skips Shown and goes straight into outbound.
				if (ShowDuration != 0.0f)
				{
					State = GUIEffectState.Shown;
					if (RemoveFromOwnerOnShown && Owner != null)
						Owner.RemoveEffect(this);
					ShowElapsedTime = 0.0f;
					ShowPhase = 0.0f;
				}
				else
				{
					State = GUIEffectState.Outbound;
					OnOutboundBegin();
				}
			}
		}

		void UpdateEffectOutbound(GUIUpdateContext _context)
		{
			if (OutboundDuration == 0.0f)
			{
				TransitionPhase = 0.0f;
			}
			else if (delayTimer < OutboundDelay)
			{
				delayTimer += _context.FrameTime;
			}
			else
			{
				float intervalNorm = _context.FrameTime / OutboundDuration;
				TransitionPhase = Mathf.Max(TransitionPhase - intervalNorm, 0.0f);
			}

			// Update runs after the phase moves but before the completion check, so the final
			// frame is drawn at phase 0.
			Update(_context);

			if (TransitionPhase == 0.0f)
			{
				// yer done!
				OnOutboundEnd();

				if (OnEffectCompleted != null)
					OnEffectCompleted(this);

				State = GUIEffectState.Hidden;
				if (RemoveFromOwnerOnDone && Owner != null)
					Owner.RemoveEffect(this);
			}
		}

		void UpdateEffectShown(GUIUpdateContext _context)
		{
			ShowElapsedTime += _context.FrameTime;

			if (ShowDuration == Forever)
			{
				ShowPhase = 0.0f;
				// With ShowCycleTime 2, ShowPhase swings between 0 and 1 once every 2 s, starting
				// at 0.5.
				if (ShowCycleTime != 0.0f)
					ShowPhase = 0.5f + 0.5f * Mathf.Sin(6.2831855f * ShowElapsedTime / ShowCycleTime);

				Update(_context);
			}
			else
			{
				// A zero ShowDuration makes the step 1, so the show expires on its first frame.
				float intervalNorm = 1.0f;
				if (ShowDuration != 0.0f)
					intervalNorm = _context.FrameTime / ShowDuration;
				ShowPhase = Mathf.Min(ShowPhase + intervalNorm, 1.0f);

				Update(_context);

				if (ShowPhase == 1.0f)
				{
					// yer done!
					OnShowExpired();

					State = GUIEffectState.Outbound;
					OnOutboundBegin();
				}
			}
		}

		/// <summary>
		/// Hidden still calls the subclass Update, which is how GUIBasicEffect keeps its owner
		/// hidden.
		/// </summary>
		public void UpdateEffect(GUIUpdateContext _context)
		{
			switch (State)
			{
				case GUIEffectState.Inbound: UpdateEffectInbound(_context); break;
				case GUIEffectState.Outbound: UpdateEffectOutbound(_context); break;
				case GUIEffectState.Shown: UpdateEffectShown(_context); break;
				default: Update(_context); break;
			}
		}

		// event handlers

		public event Action OnInboundEndCompleted;
		public event Action OnOutboundEndCompleted;

		public event OnEffectCompletedHandler OnEffectCompleted;

		public event OnEffectShownHandler OnEffectShown;


		/// <summary>
		/// When set, the end of the inbound clears that screen manager's InhibitInput.
		/// </summary>
		protected GUIScreen screenSpecial;
		float delayTimer;

	} // class GUIEffect
} // namespace GUIEngine
