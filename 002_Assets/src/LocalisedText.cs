/*
 * Holds one language's UI strings in a static dictionary loaded from an XML text asset and returns
 * them by id. Lookup loads the device language on first use. SafeLoadLanguage falls back to
 * English if a load throws, and LoadedLanguage changes only after a load completes.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class LocalisedText
{
    public static string LoadedLanguage { get; private set; }

    public static void Init()
    {
        SafeLoadLanguage( GetNaturalLanguage() );
    }

    public static void SafeLoadLanguage( string _langCode )
    {
        try
        {
            if (LoadedLanguage != _langCode)
            {
                LoadLanguage(_langCode);
            }
            return;
        }
        catch
        {
            // If English itself fails to load, that exception reaches the caller.
            if (LoadedLanguage != "en")
            {
                LoadLanguage("en");
            }

            return;
        }
    }

    public static string GetNaturalLanguage()
    {
        return DeviceSettings.DisplayLanguage;
    }

    static private void LoadLanguage( string _langCode )
    {
        string filename = string.Format("Text/{0}/GUI.MSText.bytes", _langCode);
        LoadFile(filename);

        LoadedLanguage = _langCode;
    }


    private static void LoadFile(string _path)
    {
        using (XmlReader xmlReader = XmlFileUtils.OpenFileAsXmlReader(_path, false))
        {
            if (xmlReader == null)
            {
                throw new FileNotFoundException();
            }        

            // The previous table is replaced before parsing, and entries are keyed by the hash of
            // the id string.
            m_dict = new Dictionary<int, string>();
            while (xmlReader.Read())
            {
                if (xmlReader.IsStartElement() && xmlReader.Name == "string")
                {
                    int key = xmlReader["id"].GetHashCode();
                    string value = xmlReader["text"];
                    // The first entry for an id wins; a later id with an equal hash is skipped the
                    // same way.
                    if (m_dict.ContainsKey(key))
                    {
                        continue;
                    }
                    m_dict.Add(key, value);
                }
            }
        }
    }

   
    public static bool Lookup(string _key, out string _result)
    {
        if (m_dict == null)
        {
            Init();
        }

        if ( m_dict.ContainsKey(_key.GetHashCode()) )
        {
            _result = m_dict[_key.GetHashCode()];
            return true;
        }
        _result = "unknown: " + _key;
        return false;
    }

    public static string Lookup(string _key)
    {
        string result;
        if ( Lookup(_key, out result) )
        {
            return result;
        }
        // The message is the "unknown: " text built by the other overload.
        throw new System.Exception(result);
    }

    static private Dictionary<int, string> m_dict;
}
