namespace GUIEngine
{
	// The nine cells of a 3x3 layout, row by row; ExplicitLayout indexes arrays by them.
	public enum GUILocation
	{
		TopLeft = 0,
		Top,
		TopRight,
		CentreLeft,
		Centre,
		CentreRight,
		BottomLeft,
		Bottom,
		BottomRight,

		TopCentre = Top,
		BottomCentre = Bottom,
		Right = CentreRight,
		AlignCentre = Centre
	}
}
