using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Babylon.LocalizationSolution;

namespace Babylon
{
    public enum QualityStatus
    {
        NotApplicable = 0,
        ToReview,
        Error,
        Approved,
        Warning,
        AutoTranslated,
        ErrorVerifier,
        Untranslated
    }

    public class ItemChangingEventArgs : EventArgs
    {
        public ItemChangingEventArgs(ResourceItem item)
        {
            ResourceItem = item;
        }

        public ResourceItem ResourceItem { get; private set; }
    }

    /// <summary>
    /// One translatable string of a project: its resource file, its name and one LocaleItem per locale.
    /// The invariant locale is stored as "nn-nn"; "" and "nn-nn" both address it.
    /// </summary>
    public class ResourceItem : IComparable<ResourceItem>, ICloneable
    {
        public const string InvariantLocaleName = "nn-nn";

        private string _resourceName;
        private string _name;
        private string _notes;
        private string _translationNotes;
        private bool _doNotTranslate;
        private List<LocaleItem> _localeItems = new List<LocaleItem>();
        private bool _changed;

        public event EventHandler<ItemChangingEventArgs> ItemChanging;
        public event EventHandler<ItemChangingEventArgs> ItemChanged;
        public event EventHandler<ItemChangingEventArgs> TextChanged;

        public ResourceItem()
        {
        }

        public ResourceItem(string resourceName, string name)
        {
            _resourceName = resourceName;
            _name = name;
        }

        public ResourceItem(string resourceName, string name, bool doNotTranslate)
            : this(resourceName, name)
        {
            _doNotTranslate = doNotTranslate;
        }

        #region Properties

        public string ResourceName
        {
            get { return _resourceName; }
            set { Change(() => _resourceName = value, _resourceName != value); }
        }

        public string Name
        {
            get { return _name; }
            set { Change(() => _name = value, _name != value); }
        }

        [XmlIgnore]
        public string Fullname
        {
            get { return _resourceName + "\\" + _name; }
        }

        [XmlIgnore]
        public string ProjectName
        {
            get { return Project?.Name; }
        }

        [XmlIgnore]
        public LocalizationProject Project { get; set; }

        public string Notes
        {
            get { return _notes; }
            set { Change(() => _notes = value, _notes != value); }
        }

        public string TranslationNotes
        {
            get { return _translationNotes; }
            set { Change(() => _translationNotes = value, _translationNotes != value); }
        }

        public bool DoNotTranslate
        {
            get { return _doNotTranslate; }
            set { Change(() => _doNotTranslate = value, _doNotTranslate != value); }
        }

        public string Namespace { get; set; }

        public string ClassName { get; set; }

        public string BuildAction { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public LocaleItem[] LocaleItems
        {
            get { return _localeItems.ToArray(); }
            set
            {
                _localeItems = new List<LocaleItem>(value ?? new LocaleItem[0]);
                _localeItems.ForEach(li => li.Owner = this);
            }
        }

        #endregion

        #region Locale items

        private static bool IsInvariant(string locale)
        {
            return locale == "" || locale == InvariantLocaleName;
        }

        private static string Normalize(string locale)
        {
            return IsInvariant(locale) ? InvariantLocaleName : locale;
        }

        public LocaleItem GetLocaleItem(string locale)
        {
            string name = Normalize(locale);
            return _localeItems.FirstOrDefault(li => li.Locale == name);
        }

        /// <summary>
        /// Sets the text of a locale, creating its LocaleItem when absent. TextChanged is raised only
        /// when notifyTextChanged is set, so that a text set in reaction to another one starts no loop.
        /// </summary>
        public LocaleItem SetLocaleText(string locale, string text, bool notifyTextChanged)
        {
            LocaleItem li = GetLocaleItem(locale);
            if (li != null && li.Text == text)
            {
                return li;
            }

            Change(() =>
            {
                if (li == null)
                {
                    li = new LocaleItem(Normalize(locale)) { Owner = this };
                    _localeItems.Add(li);
                }

                SetText(li, text);
            }, true);

            if (notifyTextChanged)
            {
                TextChanged?.Invoke(this, new ItemChangingEventArgs(this));
            }

            return li;
        }

        private void SetText(LocaleItem li, string text)
        {
            string oldText = li.TextValue;
            li.TextValue = text;

            if (li.Locale == InvariantLocaleName)
            {
                if (oldText != null)
                {
                    foreach (LocaleItem translation in _localeItems.Where(l => l.Locale != InvariantLocaleName && !string.IsNullOrEmpty(l.TextValue)))
                    {
                        translation.TranslationStatus = TranslationStatus.Changed;
                    }
                }
            }
            else
            {
                li.TranslationStatus = string.IsNullOrEmpty(text) ? TranslationStatus.ToBeTranslated : TranslationStatus.Translated;
            }
        }

        public void RemoveLocale(string locale)
        {
            LocaleItem li = GetLocaleItem(locale);
            if (li != null)
            {
                Change(() => _localeItems.Remove(li), true);
            }
        }

        public bool IsInvariantPresent()
        {
            LocaleItem li = GetLocaleItem("");
            return li != null && li.Text != null;
        }

        /// <summary>
        /// Swaps the texts of two locales; "nn-nn" marks the invariant side, whose old text goes to invariantLocale as translated where it has text.
        /// </summary>
        public void SwapLocales(string locale1, string locale2, string invariantLocale)
        {
            Change(() =>
            {
                LocaleItem li1 = GetLocaleItem(locale1);
                LocaleItem li2 = GetLocaleItem(locale2);
                if (li1 != null)
                {
                    li1.Locale = IsInvariant(locale1) ? invariantLocale : Normalize(locale2);
                }

                if (li2 != null)
                {
                    li2.Locale = IsInvariant(locale2) ? invariantLocale : Normalize(locale1);
                }

                LocaleItem oldInvariant = IsInvariant(locale1) ? li1 : IsInvariant(locale2) ? li2 : null;
                if (oldInvariant != null)
                {
                    oldInvariant.TranslationStatus = string.IsNullOrEmpty(oldInvariant.TextValue) ? TranslationStatus.ToBeTranslated : TranslationStatus.Translated;
                }
            }, true);
        }

        public TranslationStatus GetTranslationStatus(List<string> locales)
        {
            if (_doNotTranslate)
            {
                return TranslationStatus.DoNotTranslate;
            }

            int translated = 0;
            int count = 0;
            foreach (string locale in locales.Where(l => !IsInvariant(l)))
            {
                count++;
                LocaleItem li = GetLocaleItem(locale);
                if (li == null || string.IsNullOrEmpty(li.Text))
                {
                    continue;
                }

                if (li.TranslationStatus == TranslationStatus.Changed)
                {
                    return TranslationStatus.Changed;
                }

                translated++;
            }

            if (translated == count)
            {
                return TranslationStatus.Translated;
            }

            return translated == 0 ? TranslationStatus.ToBeTranslated : TranslationStatus.PartiallyTranslated;
        }

        #endregion

        #region Changes

        internal void Change(Action change, bool differs)
        {
            if (!differs)
            {
                return;
            }

            ItemChanging?.Invoke(this, new ItemChangingEventArgs(this));
            change();
            _changed = true;
            ItemChanged?.Invoke(this, new ItemChangingEventArgs(this));
        }

        public void ClearChanged()
        {
            _changed = false;
        }

        /// <summary>
        /// Merges an item freshly read from its storage: texts, notes and code information are taken over;
        /// do not translate, quality status and translation notes stay.
        /// </summary>
        public void Update(ResourceItem item)
        {
            Change(() =>
            {
                foreach (LocaleItem fresh in item._localeItems)
                {
                    LocaleItem li = GetLocaleItem(fresh.Locale);
                    if (li == null)
                    {
                        li = new LocaleItem(fresh.Locale) { Owner = this };
                        _localeItems.Add(li);
                    }

                    if (li.TextValue != fresh.TextValue)
                    {
                        SetText(li, fresh.TextValue);
                    }
                }

                _notes = item._notes;
                Namespace = item.Namespace;
                ClassName = item.ClassName;
                BuildAction = item.BuildAction;
                Width = item.Width;
                Height = item.Height;
            }, true);
        }

        /// <summary>
        /// Takes over the whole state of another item (undo and redo).
        /// </summary>
        public void Assign(ResourceItem item)
        {
            Change(() => CopyFrom(item), true);
            TextChanged?.Invoke(this, new ItemChangingEventArgs(this));
        }

        private void CopyFrom(ResourceItem item)
        {
            _resourceName = item._resourceName;
            _name = item._name;
            _notes = item._notes;
            _translationNotes = item._translationNotes;
            _doNotTranslate = item._doNotTranslate;
            Namespace = item.Namespace;
            ClassName = item.ClassName;
            BuildAction = item.BuildAction;
            Width = item.Width;
            Height = item.Height;
            LocaleItems = item._localeItems.Select(li => li.Clone()).ToArray();
        }

        public object Clone()
        {
            ResourceItem clone = new ResourceItem();
            clone.CopyFrom(this);
            clone.Project = Project;
            clone._changed = _changed;
            return clone;
        }

        #endregion

        #region Comparison

        public static int CompareByFilenameAndName(ResourceItem x, ResourceItem y)
        {
            int result = string.Compare(x.ResourceName, y.ResourceName, StringComparison.OrdinalIgnoreCase);
            return result != 0 ? result : string.CompareOrdinal(x.Name, y.Name);
        }

        public int CompareTo(ResourceItem other)
        {
            return CompareByFilenameAndName(this, other);
        }

        #endregion
    }

    /// <summary>
    /// The text of one locale of a resource item, with its quality and translation status.
    /// </summary>
    public class LocaleItem
    {
        private string _text;
        private QualityStatus _qualityStatus;
        private string _error;

        public LocaleItem()
        {
        }

        public LocaleItem(string locale)
        {
            Locale = locale;
        }

        [XmlIgnore]
        internal ResourceItem Owner { get; set; }

        [XmlAttribute("locale")]
        public string Locale { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                if (Owner == null)
                {
                    _text = value;
                }
                else if (value != _text)
                {
                    Owner.SetLocaleText(Locale, value, true);
                }
            }
        }

        internal string TextValue
        {
            get { return _text; }
            set { _text = value; }
        }

        public QualityStatus QualityStatus
        {
            get { return _qualityStatus; }
            set { Set(() => _qualityStatus = value, _qualityStatus != value); }
        }

        public TranslationStatus TranslationStatus { get; set; }

        public string Error
        {
            get { return _error; }
            set { Set(() => _error = value, _error != value); }
        }

        private void Set(Action change, bool differs)
        {
            if (Owner == null)
            {
                change();
            }
            else
            {
                Owner.Change(change, differs);
            }
        }

        public LocaleItem Clone()
        {
            return (LocaleItem)MemberwiseClone();
        }
    }

    public class ResourceItemComparerControlName : IComparer<ResourceItem>
    {
        public int Compare(ResourceItem x, ResourceItem y)
        {
            int result = string.Compare(x.ResourceName, y.ResourceName, StringComparison.OrdinalIgnoreCase);
            return result != 0 ? result : string.CompareOrdinal(ControlName(x.Name), ControlName(y.Name));
        }

        private static string ControlName(string name)
        {
            int dot = name.LastIndexOf('.');
            return dot < 0 ? name : name.Substring(0, dot);
        }
    }

    public class ResourceItemComparerByProjectAndFilenameAndName : IComparer<ResourceItem>
    {
        public int Compare(ResourceItem x, ResourceItem y)
        {
            int result = string.Compare(x.Project?.Filename, y.Project?.Filename, StringComparison.OrdinalIgnoreCase);
            return result != 0 ? result : ResourceItem.CompareByFilenameAndName(x, y);
        }
    }

    public class ResourceItemFilenamePredicate
    {
        private readonly string _filename;

        public ResourceItemFilenamePredicate(string filename)
        {
            _filename = filename;
        }

        public bool CompareFilename(ResourceItem item)
        {
            return string.Equals(item.ResourceName, _filename, StringComparison.OrdinalIgnoreCase);
        }
    }

    public static class StringExtensions
    {
        public static bool IsEmptyString(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }
    }
}
