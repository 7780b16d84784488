// How much a thrown disc curves (ThrownObjectParams); Undefined means "use the default".
public enum DiscFlightCurve
{
    Undefined,
    Straight,
    SlightCurve,
    StandardCurve,
}
