// The kind of a map location (MapLocations.xml, attribute Type).
public enum LocationType
{
    Normal,
    TrainingCourse,
    ManagementScreen
}
