// The life of a queued animation, in order: code compares these with < and >=. Invalid (no animation) comes last: a
// wait for an animation to play or end does not wait on none (ThrowingGame's miss without a miss animation goes on).
public enum QueuedAnimState
{
	Pending,
	Playing,
	PlayComplete,
	Finished,
	Invalid,
}
