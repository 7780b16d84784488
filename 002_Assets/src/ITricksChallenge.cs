/*
 * Contract for a tricks challenge: begin and end, advancing by elapsed time, and callbacks as
 * tricks are played, loop, finish or fail.
 */
using FrontEnd;
using GameCodeShared;
using GestureLib;

public interface ITricksChallenge
{
	void Begin();
	void End();
	bool Advance(float _time);
	bool IsPaused();
	void HandleScreenResize(FrontEndScreen _screen);
	TrickID GetCurrentTrickID();
	void SetFailureReason(Trick.TrickFailureReason _reason);
	bool TrickPlayed(TrickID _trick);
	void TrickLooped(TrickID _trick);
	void TrickAnimationFinished();
	void BadGesture(GestureState _gestureState);
}
