namespace FrontEnd
{
    // One entry of a help list: localisation keys of its heading and detail, and its icon's name
    public class DetailScreenData
    {
        public string heading;
        public string icon;
        public string detail;
    }
}
