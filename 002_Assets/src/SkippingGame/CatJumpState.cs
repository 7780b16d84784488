namespace SkippingGame
{
    /// <summary>
    /// This file just holds all the different states a jump request can be in.
    /// Changing from one state to another can be tricky, because you could get an external request during the weighting to change it
    /// So if you have been asked to jump low, but high is asked for, then the low jump is lost, and we end up with a high jump
    /// Not a massive deal, but it does change the logic slightly.
    /// </summary>
    internal enum JumpRequest
    {
        None = 0,
        Low,
        High,
    }

    /// <summary>
    /// The current state a cat instance is in. This determines how the various delegates
    /// should respond to the current tick.
    /// </summary>
    public enum CatState
    {
        Starting = 0,
        Idle,
        Crouching,
        Jumping,
        LandRecover,            // if the jump hasn't finished, might anticipate another jump which will push the height down the when the anticipation has finished
        LandTrip,               // if the jump has finished something happened this turn and the cat is still tripping, it will being the failure state
        Tripping,
    }
}
