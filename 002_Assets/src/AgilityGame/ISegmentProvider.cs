namespace AgilityGame
{
    // Supplies the course's segments one after another.
    internal interface ISegmentProvider
    {
        CourseSegment NextSegment();
    }
}
