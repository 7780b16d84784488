namespace MediaUtils
{

    public enum ImageSelectionType
    {
        IST_Camera,         // The user has selected to use a camera to take an image
        IST_PhotoAlbum,     // The user has selected to use an image from their photo album
        IST_Max
    }

    public enum ImageOrientation
    {
        OR_None,
        OR_90Degrees,
        OR_180Degrees,
        OR_270Degrees,
        OR_Max
    }

}
