/*
 * Holds a heading and its help entries. Each entry passes its title and detail through GUI.Local
 * when it is built, but stores both image names exactly as given.
 */
using System.Collections.Generic;



namespace FrontEnd
{
    public class GenericHelpData
    {
        public string Heading;
        public List<HelpEntry> HelpItems;

        public GenericHelpData(string _heading)
        {
            HelpItems = new List<HelpEntry>();
            Heading = _heading;
        }

        public struct HelpEntry
        {
            public string Title;
            public string Image;
            public string Detail;
            public string DetailImage;

            /// <summary>
            /// The arguments come in the order title, detail, image, detailImage, which differs
            /// from the field order.
            /// </summary>
            public HelpEntry(string _title, string _detail, string _image, string _detailImage)
            {
                Title = GUI.Local(_title);
                Detail = GUI.Local(_detail);
                Image = _image;
                DetailImage = _detailImage;
            }
        }
    }
}
