/*
 * Maps a batting ball result to its score value through an indexer; each handled result has its
 * own public float, and m_bonusMultiplier is not read here.
 */
using UnityEngine;

public class ScoreMultipliers 
{
	public float m_scoreMiss	= 0f;
	public float m_scoreBad		= 0f;
	public float m_scoreOK		= 2f;
	public float m_scoreGood	= 3f;
	public float m_scoreExcellent	= 4f;
	public float m_scorePerfect		= 5f;	
	
	public float m_bonusMultiplier	= 2f;
	
	public float this[BattingBall.Result _result]
	{
		get
		{
			switch( _result )
			{
			case BattingBall.Result.Bad:
				return m_scoreBad;
			case BattingBall.Result.OK:
				return m_scoreOK;
			case BattingBall.Result.Good:
				return m_scoreGood;
			case BattingBall.Result.Excellent:
				return m_scoreExcellent;
			case BattingBall.Result.Perfect:
				return m_scorePerfect;
			}
			// Any result without a case above ends here and yields m_scoreMiss, which is 0 by
			// default.
			return m_scoreMiss;
		}
	}
}
