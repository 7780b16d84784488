/*
 * Resolves GUI text IDs, preferring LocalisedText translations and falling back to entries added
 * at runtime through Add.
 */
namespace GUIEngine
{
    using System.Collections.Generic;

    public class GUIDictionary
    {
        private Dictionary<string, string> m_dictionary;

        public GUIDictionary()
        {
            this.m_dictionary = new Dictionary<string, string>();
        }

        public string LookUp(string _id)
        {
            string result = null;
            
            bool isTranslated = LocalisedText.Lookup(_id, out result);
            if (isTranslated)
            {
                return result;
            }

            string added;
            if (this.m_dictionary.TryGetValue(_id, out added))
            {
                return added;
            }

            // Neither source had the ID, so whatever LocalisedText.Lookup left in result is
            // returned.
            return result;
        }

        public void Add(string _id, string _text)
        {
            // Adding an ID that already exists throws ArgumentException.
            this.m_dictionary.Add(_id, _text);
        }

        public string WideWord(int _numChars)
        {
            // Builds a run of wide characters, e.g. 3 gives "WWW"; a negative count throws.
            return new string('W', _numChars);
        }
    }
}
