/// <summary>
/// Data struct that is copied into every grabbable created from the 
/// current trick data struct
/// </summary>
/// <remarks>Coordinates between challenge and stage</remarks>
public class TricksGrabbableData
{
    public enum GrabLocation
    {
        /// <summary>
        /// GetGrabbableData returns null for None instead of building this.
        /// </summary>
        None,
        Left,
        Right,
        Up
    }

	/// <summary>
	/// _timeLeft is stored as TimeToCollect; all values are fixed after construction because the
	/// setters are private.
	/// </summary>
	public TricksGrabbableData(GrabLocation _location, float _timeLeft, uint _goldBonus, float _timeBonus)
	{
        Location = _location;
        TimeToCollect = _timeLeft;
        GoldBonus = _goldBonus;
        TimeBonus = _timeBonus;
	}

    public GrabLocation Location { get; private set; }
    public uint GoldBonus { get; private set; }
    public float TimeBonus { get; private set; }
    public float TimeToCollect { get; private set; }
}
