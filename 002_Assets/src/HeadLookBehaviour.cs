using System;
using System.Collections.Generic;
using UnityEngine;

public class HeadLookBehaviour : MonoBehaviour
{
    /// <summary>
    /// Null when no target is chosen; Update then fades the controller out, just as it does for the
    /// null target.
    /// </summary>
    private HeadLookBehaviour.Target m_activeTarget;

    private float m_targetTimeRemaining;

    private HeadLookController m_controller;

    /// <summary>
    /// Every candidate for selection, with the null target always added first in Awake.
    /// </summary>
    private List<HeadLookBehaviour.Target> m_targets = new List<HeadLookBehaviour.Target>();

    private System.Random m_random = new System.Random();

    /// <summary>
    /// Starts inactive with weight 1, a fixed one-second duration and no random part. While it is
    /// inactive, timed reselection runs. Setting it active stops UpdateTarget from switching
    /// targets, so the current choice stays fixed.
    /// </summary>
    private HeadLookBehaviour.Target m_nullTarget;

    public HeadLookBehaviour.Target activeTarget
    {
        get
        {
            return this.m_activeTarget;
        }
    }

    public void EnableProceduralHeadRoll()
    {
        this.m_controller.EnableProceduralHeadRoll();
    }

    public void DisableProceduralHeadRoll()
    {
        this.m_controller.DisableProceduralHeadRoll();
    }

    public void Awake()
    {
        this.m_controller = base.GetComponent<HeadLookController>();
        // Awake depends on a HeadLookController on the same GameObject and fails early without
        // one.
        if (this.m_controller == null)
        {
            throw new System.InvalidOperationException("No head look controller component found");
        }
        this.m_nullTarget = new HeadLookBehaviour.Target(1f, 0f, Vector3.zero, 1, false);
        this.m_nullTarget.Owner = this;
        this.m_targets.Add(this.m_nullTarget);
    }

    public void Update()
    {
        this.UpdateTarget(Time.deltaTime);
        // Both "no target" and the null target make the controller fade out instead of looking at
        // a point.
        if (this.m_activeTarget == null || this.m_activeTarget == this.m_nullTarget)
        {
            this.m_controller.FadeOut();
        }
        else
        {
            this.m_controller.Target = this.m_activeTarget.WorldPosition;
        }
    }

    public HeadLookBehaviour.Target AddTarget(HeadLookBehaviour.Target _newTarget, bool _forceActive = false)
    {
        this.m_targets.Add(_newTarget);
        _newTarget.Owner = this;
        // A new target takes over at once only if forced, or if nothing is active and the new
        // target is itself active.
        if (_forceActive || (this.m_activeTarget == null && _newTarget.Active))
        {
            this.NewTarget(_newTarget);
        }
        return _newTarget;
    }

    public void RemoveTarget(HeadLookBehaviour.Target _target)
    {
        this.m_targets.Remove(_target);
    }

    public HeadLookBehaviour.Target NullTarget
    {
        get
        {
            return this.m_nullTarget;
        }
    }

    /// <summary>
    /// Counts the timer down. When it expires, it picks a weighted random target among the active
    /// targets other than the current one.
    /// </summary>
    private void UpdateTarget(float _timeElapsed)
    {
        if (!this.m_nullTarget.Active)
        {
            this.m_targetTimeRemaining -= _timeElapsed;
            if (this.m_targetTimeRemaining < 0f)
            {
                // Restarts the timer on the current target first, so it is kept for another period
                // if the weighted pick below finds nothing, for example when the total weight is
                // 0.
                this.NewTarget(this.m_activeTarget);
                int totalWeight = 0;
                foreach (HeadLookBehaviour.Target current in this.m_targets)
                {
                    if (current.Active && current != this.m_activeTarget)
                    {
                        totalWeight += current.SelectionWeight;
                    }
                }
                // Next(total) returns a value in [0, total), or 0 when total is 0. With A weight 1
                // and B weight 3, total is 4: a pick of 0 gives A, and 1 to 3 gives B. Targets
                // with weight 0 can never exceed the pick, so they are never chosen here.
                int pickedWeight = this.m_random.Next(totalWeight);
                int weightSoFar = 0;
                foreach (HeadLookBehaviour.Target candidate in this.m_targets)
                {
                    if (candidate.Active && candidate != this.m_activeTarget)
                    {
                        weightSoFar += candidate.SelectionWeight;
                        if (weightSoFar > pickedWeight)
                        {
                            this.NewTarget(candidate);
                            break;
                        }
                    }
                }
                // When the kept target has gone inactive, the selection is cleared so that Update
                // fades out.
                if (this.m_activeTarget != null && !this.m_activeTarget.Active)
                {
                    this.m_activeTarget = null;
                }
            }
        }
    }

    private void NewTarget(HeadLookBehaviour.Target _target)
    {
        this.m_activeTarget = _target;
        if (_target != null)
        {
            // The duration is the minimum plus a random share of the random part. For example,
            // MinDuration 2 and RandDuration 3 with NextDouble 0.5 give 3.5 seconds.
            this.m_targetTimeRemaining = _target.MinDuration + (float)this.m_random.NextDouble() * _target.RandDuration;
        }
    }

    internal void OnTargetChanged(HeadLookBehaviour.Target _target)
    {
        if (_target == this.m_activeTarget && !_target.Active)
        {
            // Passing more time than remains drives the timer below zero, which forces an
            // immediate reselection away from the deactivated target.
            this.UpdateTarget(this.m_targetTimeRemaining + 1f);
        }
        // A target that becomes active while nothing is selected is taken up at once.
        if (this.m_activeTarget == null && _target.Active)
        {
            this.NewTarget(_target);
        }
    }

    public class Target
    {
        public float MinDuration { get; set; }

        public float RandDuration { get; set; }

        public Vector3 WorldPosition { get; set; }

        public int SelectionWeight { get; set; }

        private bool m_active = true;

        public bool Active
        {
            get
            {
                return this.m_active;
            }
            set
            {
                // The owner is notified only on a real change and only after the target has been
                // registered with AddTarget. Constructors set m_active directly, so they never
                // notify.
                bool changed = this.Owner != null && value != this.m_active;
                this.m_active = value;
                if (changed)
                {
                    this.Owner.OnTargetChanged(this);
                }
            }
        }

        internal HeadLookBehaviour Owner { get; set; }

        public Target(float _minDuration, float _randDuration, Vector3 _worldPosition, int _selectionWeight, bool _active)
        {
            this.MinDuration = _minDuration;
            this.RandDuration = _randDuration;
            this.WorldPosition = _worldPosition;
            this.SelectionWeight = _selectionWeight;
            this.m_active = _active;
        }

        /// <summary>
        /// Active stays true while the weight is 0, so this target is never picked at random. It is
        /// only used through AddTarget or OnTargetChanged.
        /// </summary>
        public Target()
        {
            this.MinDuration = 0f;
            this.RandDuration = 0f;
            this.WorldPosition = Vector3.zero;
            this.SelectionWeight = 0;
        }
    }
}
