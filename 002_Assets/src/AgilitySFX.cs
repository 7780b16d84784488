// The agility game's sound effects. AgilitySFXPlayer holds clips for the first 7; the others play nothing.
internal enum AgilitySFX
{
    ClumsyAction,
    CorrectAction,
    IncorrectAction,
    CountdownTick,
    CountdownGo,
    ChallengeSuccess,
    ChallengeFailure,
    ZeroPoints,
    MissedMotion,
    EndWin,
    EndNoWin,
}
