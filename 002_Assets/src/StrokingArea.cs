/*
 * Scores a touch that stays inside any of a set of screen circles, adding up the time and path
 * length it spends there. A match only begins scoring once both totals reach their minimums, and
 * leaving every circle ends it. IsInside applies the same circle test without changing the match
 * state.
 */
using UnityEngine;

public class StrokingArea : StrokingComponent
{
	override public MatchType MatchAndScore(UnityEngine.Vector2 _touchPos, float _deltaTime, ref MatchState
											io_state)
	{
		// The first call for a touch only seeds the state; any later call adds to it.
		if (io_state.m_arrayIndex <= 0)
		{
			//area positions don't keep track of their order
			io_state.m_arrayIndex = 1;
			io_state.m_matchPoint = _touchPos;
			io_state.m_matchLength = 0.0f;
			io_state.m_matchTime = 0.0f;
			return MatchType.MatchTooShort;
		}

		// This is read before this frame adds its time, so the frame that first crosses both
		// minimums scores the whole total, and later frames score only their own step.
		bool oldMatchTooShort = (io_state.m_matchTime < minimumTouchTime) ||
								(io_state.m_matchLength < minimumLength);

		float distFromCircSqr, dist;
		foreach (Circle circ in screenPositions)
		{
			distFromCircSqr = (circ.position - _touchPos).sqrMagnitude;
			if (distFromCircSqr < circ.radius * circ.radius)
			{
				dist = (_touchPos - io_state.m_matchPoint).magnitude;
				io_state.m_matchTime += _deltaTime;
				io_state.m_matchLength += dist;
				io_state.m_matchPoint = _touchPos;

				if (io_state.m_matchTime >= minimumTouchTime &&
					io_state.m_matchLength >= minimumLength)
				{
					//Use this timing so that we get a consistent amount of
					//score and don't lose a split second on the transition to scoring
					if (oldMatchTooShort)
					{
						Score(io_state.m_matchTime, io_state.m_matchLength);
					}
					else
					{
						Score(_deltaTime, dist);
					}
					return MatchType.MatchContinuing;
				}
				break;
			}
		}
		// This is reached when the touch is outside every circle or still too short, so a match
		// that had already scored ends as done.
		return (oldMatchTooShort ? MatchType.MatchTooShort : MatchType.MatchDone);
	}

	override public bool IsInside(UnityEngine.Vector2 _touchPos)
	{
		float distFromCircSqr;
		foreach (Circle circ in screenPositions)
		{
			distFromCircSqr = (circ.position - _touchPos).sqrMagnitude;
			if (distFromCircSqr < circ.radius * circ.radius)
			{
				return true;
			}
		}
		return false;
	}
}
