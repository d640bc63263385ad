using System;
using System.Collections.Generic;

namespace Babylon.ResourcesProvider
{
    /// <summary>
    /// A string resource as a resources provider exchanges it: a name, notes and one text per locale.
    /// The invariant locale may be given as "" or as "nn-nn".
    /// </summary>
    public class StringResource : IComparable<StringResource>
    {
        private const string InvariantIdentifier = "nn-nn";
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public StringResource(string name, string notes)
        {
            Name = name;
            Notes = notes;
        }

        public string Name { get; set; }

        public string Notes { get; set; }

        public string StorageLocation { get; set; }

        public string GetLocaleText(string locale)
        {
            string key = FindKey(locale);
            return key == null ? null : _texts[key];
        }

        public void SetLocaleText(string locale, string text)
        {
            _texts[FindKey(locale) ?? locale] = text;
        }

        public IEnumerable<string> GetLocales()
        {
            return _texts.Keys;
        }

        public bool IsLocalePresent(string locale)
        {
            return FindKey(locale) != null;
        }

        private string FindKey(string locale)
        {
            if (_texts.ContainsKey(locale))
            {
                return locale;
            }

            if (locale == "" && _texts.ContainsKey(InvariantIdentifier))
            {
                return InvariantIdentifier;
            }

            return locale == InvariantIdentifier && _texts.ContainsKey("") ? "" : null;
        }

        public int CompareTo(StringResource other)
        {
            return string.Compare(StorageLocation + Name, other.StorageLocation + other.Name);
        }
    }
}
