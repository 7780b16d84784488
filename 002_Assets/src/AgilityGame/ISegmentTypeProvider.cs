namespace AgilityGame
{
    // Chooses the type of each next segment of a track.
    internal interface ISegmentTypeProvider
    {
        CourseSegmentType NextSegmentType();
    }
}
