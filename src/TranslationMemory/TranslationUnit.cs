using System.Collections.Generic;

namespace Babylon.TranslationMemory
{
    /// <summary>
    /// A source text and its translations: one segment per culture, the source culture included.
    /// </summary>
    public class TranslationUnit
    {
        public TranslationUnit(string sourceLocale, string sourceText)
        {
            SourceLocale = sourceLocale;
            Segments[sourceLocale] = sourceText;
        }

        public string SourceLocale { get; private set; }

        public string SourceText
        {
            get { return Segments[SourceLocale]; }
        }

        /// <summary>
        /// The texts by culture name.
        /// </summary>
        public Dictionary<string, string> Segments { get; } = new Dictionary<string, string>();

        public bool HasCulture(string culture)
        {
            return Segments.ContainsKey(culture);
        }

        public void AddSegment(string culture, string text)
        {
            Segments.Add(culture, text);
        }
    }
}
