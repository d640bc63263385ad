/*
 * Plain data holders, each with one string property backed by a private field: Translation holds
 * translated Text, while Language and DetectedLanguage each hold a Code.
 */
namespace Babylon.Translation
{
    public class Translation
    {
        // original old meanings of these APIs were translation and language, not an object that wraps those things, but that's how some APIs responsd

        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

    }

    public class Language
    {
        private string _Code;
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

    }

    public class DetectedLanguage
    {
        private string _Code;
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
    }
}
