// The life of a queued animation, in order: code compares these with < and >=.
public enum QueuedAnimState
{
	Invalid,
	Pending,
	Playing,
	PlayComplete,
	Finished,
}
