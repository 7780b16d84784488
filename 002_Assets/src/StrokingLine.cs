using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// Component that defines a circular array of screen positions and a touch/iteravive-length
/// threshold for which teh array will respond with a task-match.
/// </summary>

public class StrokingLine : StrokingComponent
{   
	public override MatchType MatchAndScore( Vector2 _touchPos, float _deltaTime, ref MatchState io_state )
	{
        int     curIndex = io_state.m_arrayIndex;
        if( curIndex <= 0 )
        {
            // first match, searching from the end of the path, starts a new match
            for( int i = screenPositions.Count-1; i > 0; --i )      
            {
                Vector2?    p = NearestPointWithinTolerance( _touchPos, screenPositions[i-1], screenPositions[i] );
                if( p != null )
                {   
                    io_state.m_arrayIndex = i;
                    io_state.m_matchPoint = p.Value;
                    io_state.m_matchLength = 0;
                    io_state.m_matchTime = 0;

                    return MatchType.MatchTooShort;
                }
            }
            return MatchType.NoMatch;
        }

        // OK in mid-progress on some match
		Vector2?	nearestPoint;
		// Can we go forwards...
		if( curIndex < screenPositions.Count-1 && (nearestPoint = NearestPointWithinTolerance(_touchPos, screenPositions[curIndex], screenPositions[curIndex+1] )) != null )
        {
			return UpdateMatchStateAndScore( nearestPoint.Value, _deltaTime, curIndex + 1, ref io_state );
		}

		// else measure on the previous segment, if this does not run backwards
        nearestPoint = NearestPointWithinTolerance(_touchPos, screenPositions[curIndex-1], screenPositions[curIndex] );
		if( nearestPoint!= null && Vector2.Dot( nearestPoint.Value - io_state.m_matchPoint, screenPositions[curIndex].position - io_state.m_matchPoint) > -0.0001f )
        {
            return UpdateMatchStateAndScore( nearestPoint.Value, _deltaTime, curIndex, ref io_state );
        }

		// else not moving lengthwise, but maybe width-ish-wise
		Circle 	surrogateNext = new Circle();
		surrogateNext.position = screenPositions[curIndex].position + screenPositions[curIndex].position - screenPositions[curIndex-1].position;
		surrogateNext.radius = screenPositions[curIndex].radius;
		if( NearestPointWithinTolerance(_touchPos, screenPositions[curIndex], surrogateNext) != null )
		{
			MatchType surrogateMatch = UpdateMatchStateAndScore( screenPositions[curIndex].position, _deltaTime, curIndex, ref io_state );
			if( surrogateMatch == MatchType.MatchTooShort )
				return surrogateMatch;
		}


		// Done?
		if( io_state.m_matchLength > minimumLength )
			return MatchType.MatchDone;

		// nope
		return MatchType.NoMatch;
	}

    public override bool    IsInside( Vector2 _touchPos )
    {
        // OK to be sloppy "horisontal", but for vertical, which is the one we may
        // end up using for deck, we cannot allow end-of-path to count as opaque. Thus we
        // need to remove endpoint s.t. only segments count as active space...
        for( int i = screenPositions.Count-1; i > 0; --i )    
        {
            Vector2?    nearestPoint = NearestPointWithinTolerance( _touchPos, screenPositions[i-1], screenPositions[i] );
            if( nearestPoint != null )
                return true;
        }
        return false;
    }
	
	protected MatchType	UpdateMatchStateAndScore( Vector2 _nearestPoint, float _time, int _newIndex, ref MatchState io_state )
	{
		float	distance = 0.0f;
		bool 	wasTooSmall = io_state.m_matchLength <= minimumLength;

		// Do we need to walk forward?
		while( _newIndex > io_state.m_arrayIndex )
		{
			distance += (screenPositions[io_state.m_arrayIndex].position - io_state.m_matchPoint).magnitude;
			io_state.m_matchPoint = screenPositions[io_state.m_arrayIndex].position;

			io_state.m_arrayIndex++;
		}

		// Finish with actual closest value
		distance += (_nearestPoint - io_state.m_matchPoint).magnitude;
		io_state.m_matchPoint = _nearestPoint;
		io_state.m_matchTime += _time;
		io_state.m_matchLength += distance;

		if( io_state.m_matchLength > minimumLength )
		{
			if( wasTooSmall )
				Score( io_state.m_matchTime, io_state.m_matchLength ); 
			else
				Score( _time, distance ); 

			return MatchType.MatchContinuing;
		}
		else
			return MatchType.MatchTooShort;
	}

	// Find closest point on segment that is within a linear interpolation of start
    // and end circle/tolerances
	protected Vector2?	NearestPointWithinTolerance( Vector2 _touchPos, Circle _lineStart, Circle _lineEnd )
	{
		// Start with a quick check for the line segement. Here we don't get concerned over 
		// local movements as then we are on the same segment as a past match anyway

		Vector2		residual = _touchPos - _lineStart.position;
		Vector2		lineDir = _lineEnd.position - _lineStart.position;

		// get closest point on line, but prune out on-point case for simpler follow-on code
		float sqrLdLength = lineDir.sqrMagnitude;
        float t;
        Vector2 closestPoint;
		if( sqrLdLength < 0.01f )
        {
            t = 0;
            closestPoint = _lineStart.position;
        }
        else 
        {
            t = Vector2.Dot( residual, lineDir ) / sqrLdLength;
            t = Mathf.Clamp (t, 0.0f, 1.0f);
            closestPoint = _lineStart.position + lineDir * t;
        }


        // now check against tolerance
		float distSq = (_touchPos - closestPoint).sqrMagnitude;
		float tol = _lineStart.radius*(1-t) + t*_lineEnd.radius;
		if( distSq > tol*tol )
			return null;
		
		return closestPoint;
	}

}
