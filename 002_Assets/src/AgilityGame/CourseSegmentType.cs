namespace AgilityGame
{
    // Kinds of course segment. CourseSegmentDefn keeps a table of 10 (Get returns null from 10 on) and gives a motion
    // set to the types below JoystickFingerStrafe; Background and Backdrop are built through that table.
    public enum CourseSegmentType
    {
        Short,
        LowFence,
        HighFence,
        Tunnel,
        WaterPit,
        Start,
        Marker,
        FinishLine,
        Background,
        Backdrop,
        JoystickFingerStrafe
    }
}
