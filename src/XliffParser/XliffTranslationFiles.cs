using System.Collections.Generic;

namespace XliffParser
{
    /// <summary>
    /// The XLIFF files written for one locale, by storage location.
    /// </summary>
    public class XliffTranslationFiles
    {
        private readonly Dictionary<string, XlfFile> _files = new Dictionary<string, XlfFile>();

        public XliffTranslationFiles(string locale)
        {
            Locale = locale;
        }

        public string Locale { get; }

        public IReadOnlyDictionary<string, XlfFile> Files => _files;

        public void AddXliffFile(string storageLocation, XlfFile xlfFile)
        {
            _files[storageLocation] = xlfFile;
        }
    }
}
