using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Babylon.TranslationMemory
{
    /// <summary>
    /// The translation units of a translation memory, found by exact match of source locale and source text.
    /// </summary>
    public class TranslationMemoryStore
    {
        private readonly Dictionary<(string, string), TranslationUnit> _units = new Dictionary<(string, string), TranslationUnit>();

        public ICollection<TranslationUnit> TranslationUnits
        {
            get { return _units.Values; }
        }

        /// <summary>
        /// The unit of the source text, or null if there is none.
        /// </summary>
        public TranslationUnit GetUnit(string sourceLocale, string sourceText)
        {
            TranslationUnit unit;
            _units.TryGetValue((sourceLocale, sourceText), out unit);
            return unit;
        }

        public TranslationUnit CreateUnit(string sourceLocale, string sourceText)
        {
            TranslationUnit unit = new TranslationUnit(sourceLocale, sourceText);
            _units.Add((sourceLocale, sourceText), unit);
            return unit;
        }

        public void RemoveUnit(TranslationUnit unit)
        {
            _units.Remove((unit.SourceLocale, unit.SourceText));
        }

        /// <summary>
        /// The translation of the text into the target locale, or null if the memory has none.
        /// </summary>
        public string Translate(string sourceLocale, string targetLocale, string text)
        {
            string translation = null;
            GetUnit(sourceLocale, text)?.Segments.TryGetValue(targetLocale, out translation);
            return translation;
        }

        public IEnumerable<string> GetSourceLocales()
        {
            return _units.Values.Select(u => u.SourceLocale).Distinct().ToList();
        }

        public IEnumerable<string> GetTargetLocales(string sourceLocale)
        {
            return _units.Values.Where(u => u.SourceLocale == sourceLocale).SelectMany(u => u.Segments.Keys)
                .Where(l => l != sourceLocale).Distinct().ToList();
        }

        /// <summary>
        /// One row per unit of the source locale, one column per locale named by its code, the source first.
        /// </summary>
        public DataTable GetTranslations(string sourceLocale)
        {
            DataTable table = new DataTable();
            table.Columns.Add(sourceLocale);
            foreach (string locale in GetTargetLocales(sourceLocale))
                table.Columns.Add(locale);
            foreach (TranslationUnit unit in _units.Values.Where(u => u.SourceLocale == sourceLocale))
            {
                DataRow row = table.NewRow();
                foreach (var segment in unit.Segments)
                    row[segment.Key] = segment.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
