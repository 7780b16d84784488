/*
 * Opens a file through TitleContainer as an XmlReader that skips comments, whitespace and
 * processing instructions; the bool overload builds those settings and hands them to the settings
 * overload.
 */
using System.Xml;
using System.IO;

public class XmlFileUtils
{
    public static XmlReader OpenFileAsXmlReader(string _path, bool _validateXML)
    {
        return OpenFileAsXmlReader(_path, GetXmlReaderSettings(_validateXML));
    }

    public static XmlReader OpenFileAsXmlReader(string _path, XmlReaderSettings _readerSettings)
    {
        Stream stream = TitleContainer.OpenStream(_path);
        // Returns null rather than a reader when no stream comes back, so callers must check for
        // null.
        return stream == null ? null : XmlReader.Create(stream, _readerSettings);
    }

    public static XmlReaderSettings GetXmlReaderSettings(bool _validateXML)
    {
        return new XmlReaderSettings()
        {
            IgnoreComments              = true,
            IgnoreWhitespace            = true,
            IgnoreProcessingInstructions= true,
        } ;
    }
}
