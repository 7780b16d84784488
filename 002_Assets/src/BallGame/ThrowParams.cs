namespace BallGame
{
    // A throw read from a swipe (ThrowingGame.CalcThrowParams): the horizontal aim in degrees, and the flight
    // angle and speed as proportions (0..1) of their configured ranges.
    public struct ThrowParams
    {
        public float m_aim;
        public float m_angleProp;
        public float m_speedProp;
    }
}
