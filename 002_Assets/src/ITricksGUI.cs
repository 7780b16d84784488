/*
 * Display side of a tricks challenge: Init sets what it shows, then it hears of sequence changes,
 * right or wrong tricks, time, status and score, until FadeAndDestroy.
 */
using System;
using FrontEnd;

public interface ITricksGUI
{
	void Init(bool _timed, bool _displayScore, bool _displayFailureReason);
	void Advance();
	void HandleScreenResize(FrontEndScreen _screen);
	void OnSequenceChanged(Func<int, TrickSequenceElement> _getTrick);
	void OnReadyForTrick(Func<int, TrickSequenceElement> _getTrick);
	void OnTrickCorrect(int _newIndex);
	void OnTrickIncorrect(int _newIndex);
	void OnTimeChanged(float _newTimeLeft);
	void UpdateStatusText(string _text);
	void UpdateScore(int _score);
	void FadeAndDestroy(float _fadeTime);
}
