// What the map camera is doing; MapLogic.state holds it and CameraSwoop moves it on.
public enum CameraState
{
    Idle,
    Panning,
    SwoopIn,
    SwoopOut,
    Locked,
    MiniGame
}
