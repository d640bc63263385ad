/*
 * Builds and maintains a localization project whose strings come from a resources provider looked
 * up by name, and writes edits back through the same provider. The full constructor validates its
 * arguments, reads every string through ReadResourceStrings and merges each one into the sorted
 * item list with AddOrUpdateItem, then optionally runs the do-not-translate scan. SynchronizeAsync
 * repeats that read and merge with undo recording switched off, then prunes items whose invariant
 * text is gone or that the provider no longer returns. UpdateResourceFiles checks the requested
 * locales, rebuilds StringResource objects from the items and hands them to the provider for
 * export.
 */
using Babylon.LocalizationSolution;
using Babylon.Properties;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Babylon.GenericProject
{
    /// <summary>
    /// Serialized to XML under a Project root element; the parameterless constructor is the one the
    /// serializer uses, and it imports nothing from the provider.
    /// </summary>
    [Serializable]
    [XmlRoot("Project")]
    public class GenericLocalizationProject : LocalizationProject
    {
        /// <summary>
        /// Starts as true, so a deserialized project whose XML lacks the attribute keeps the
        /// automatic scan on. Unlike the two properties below, setting it does not mark the project
        /// changed.
        /// </summary>
        private bool _autoDoNotTranslate = true;
        [XmlAttribute("AutoDoNotTranslate")]
        public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } set { _autoDoNotTranslate = value; } }
        /// <summary>
        /// Set by the full constructor and copied by Clone; it has no XML attribute in this class.
        /// </summary>
        private bool _allowEditingInvariant = true;
        private string _resourcesProviderName = "";
        private string _storageLocation = "";

        /// <summary>
        /// Provider name resolved through ResourcesProviderManager on each import and export.
        /// Setting it flags the project changed and raises the change notification, but does not
        /// re-read any strings.
        /// </summary>
        [XmlAttribute("ResourcesProviderName")]
        public string ResourcesProviderName
        {
            get { return _resourcesProviderName; }
            set
            {
                _resourcesProviderName = value;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// Copied into the provider's StorageLocation right before every import and export.
        /// </summary>
        [XmlAttribute("StorageLocation")]
        public string StorageLocation
        {
            get { return _storageLocation; }
            set
            {
                _storageLocation = value;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// A fixed set of flags, the same for every provider and in every project state.
        /// </summary>
        public override ProjectCapabilities Capabilities
        {
            get
            {
                return
                    ProjectCapabilities.Synchronize |
                    ProjectCapabilities.Update |
                    ProjectCapabilities.Properties |
                    ProjectCapabilities.ItemStatus |
                    ProjectCapabilities.AddRemoveLocale |
                    ProjectCapabilities.ImportExport |
                    ProjectCapabilities.SaveAs|
                    ProjectCapabilities.SpellChecking;
            }
        }

        /// <summary>
        /// Not serialized; reading it just returns the project Name.
        /// </summary>
        [XmlIgnore]
        public override string Filename
        {
            get
            {
                return Name;
            }
            set
            {
                throw new NotImplementedException(nameof(value));
            }
        }

        /// <summary>
        /// Copies the fields one by one. The locale list is rebuilt as a new List, so adding or
        /// removing locales on the copy leaves this project's list alone; items come from
        /// ResourceItemList.Clone.
        /// </summary>
        public override object Clone()
        {
            var p = new GenericLocalizationProject();

            p._resourcesProviderName = this._resourcesProviderName;
            p._autoDoNotTranslate = this._autoDoNotTranslate;
            p.InvariantLocale = this.InvariantLocale;
            p._allowEditingInvariant = this._allowEditingInvariant;
            p._changed = this._changed;
            p._name = this._name;
            p._storageLocation = this._storageLocation;

            p._items = this._items.Clone() as ResourceItemList;
            p._locales = new List<string>();
            _locales.ForEach(l => p._locales.Add(l.Clone() as string));

            return p;

        }

        /// <summary>
        /// Does all of its work synchronously and returns an already completed task.
        /// </summary>
        public override Task SynchronizeAsync()
        {
            // Materialized into a list so it can be filtered, sorted and binary-searched below. A
            // provider failure throws here, before any item is touched.
            var strings = ReadResourceStrings().ToList();

            try
            {
                // Bulk merging must not become undoable steps; the finally block turns recording
                // back on and clears the history even if a merge throws.
                _items.UndoActive = false;

                foreach (StringResource sr in strings)
                {
                    AddOrUpdateItem(sr);
                }

                // Remove all items with invariant deleted and which are not present in the source project.
                strings = strings.Where((s) => s.IsLocalePresent(string.Empty)).OrderBy((s) => s.StorageLocation + s.Name).ToList();
                // Walks backwards so that RemoveAt does not shift the indices of items not yet
                // visited. The strings were sorted by StorageLocation + Name just above so that
                // the probe built below, which carries the item's ResourceName and Name, can be
                // found by BinarySearch.
                for (int i = (_items.Count - 1); i >= 0; i--)
                {
                    // An item left with no invariant text is dropped whether or not the provider
                    // still has it.
                    if (_items[i].IsInvariantPresent() == false)
                    {
                        _items.RemoveAt(i);
                        continue;
                    }

                    // A negative result means no source string with this resource name and name
                    // had invariant text, so the item is removed.
                    if (strings.BinarySearch(new StringResource(_items[i].Name, string.Empty) { StorageLocation = _items[i].ResourceName }
                                            ) < 0)
                    {
                        _items.RemoveAt(i);
                    }
                }
            }
            finally
            {
                _items.UndoActive = true;
                _items.ClearUndoHistory();
            }

            // The scan runs after the undo history has been cleared, so its changes land in the
            // fresh history.
            if (_autoDoNotTranslate)
            {
                this.ScanAutoDoNotTranslate();
            }

            _changed = true;
            FireHasChanged();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Public parameterless constructor used for deserialization.
        /// </summary>
        public GenericLocalizationProject()
        {

        }

        /// <summary>
        /// All four string arguments are checked before any field is set, and blank or
        /// whitespace-only values are rejected as well as null. The import then runs at once, so an
        /// unknown provider name makes construction throw ApplicationException. Initialize is
        /// called last, after the project is marked changed.
        /// </summary>
        public GenericLocalizationProject(string projectName, string storageLocation, string resourceProviderName, bool autoDoNotTranslate, string invariantLocale, bool allowEditingInvariant)
        {
            if (string.IsNullOrWhiteSpace(projectName))
            {
                throw new ArgumentNullException("name");
            }

            if (string.IsNullOrWhiteSpace(invariantLocale))
            {
                throw new ArgumentException("invariantLocale must be set");
            }

            if (string.IsNullOrWhiteSpace(storageLocation))
            {
                throw new ArgumentNullException(nameof(storageLocation));
            }

            if (string.IsNullOrWhiteSpace(resourceProviderName))
            {
                throw new ArgumentNullException(nameof(resourceProviderName));
            }

            _autoDoNotTranslate = autoDoNotTranslate;
            InvariantLocale = invariantLocale;
            _allowEditingInvariant = allowEditingInvariant;
            _name = projectName;
            _resourcesProviderName = resourceProviderName;
            _storageLocation = storageLocation;

            this.ImportResourceStrings();
            if (_autoDoNotTranslate)
                ScanAutoDoNotTranslate();

            _changed = true;

            Initialize();
        }

        /// <summary>
        /// Resolves the provider by name, configures it with the solution directory and this
        /// project's storage location, and asks it for the strings of _name in the invariant
        /// locale. Both a missing provider and any failure inside the provider surface as
        /// ApplicationException; for the latter, only the innermost exception's message is kept.
        /// </summary>
        private ICollection<StringResource> ReadResourceStrings()
        {
            var provider = ResourcesProviderManager.GetProviderByName(this._resourcesProviderName);
            if (provider == null)
            {
                throw new ApplicationException(String.Format(Resources.err_ResourceProviderNotFound, this._resourcesProviderName));
            }

            try
            {
                // The provider is configured on every read, right before the import call that
                // depends on these settings.
                provider.SolutionPath = Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename);
                provider.StorageLocation = this._storageLocation;
                return provider.ImportResourceStrings(_name, this.InvariantLocale);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(String.Format(Resources.err_ResourceProviderError, ex.GetBaseException().Message));
            }
        }

        /// <summary>
        /// Merges without pruning. It runs only from the constructor, where there are no old items
        /// to remove.
        /// </summary>
        private void ImportResourceStrings()
        {
            var strings = this.ReadResourceStrings();

            foreach (StringResource sr in strings)
            {
                AddOrUpdateItem(sr);
            }
        }

        /// <summary>
        /// Merges one provider string into the sorted item list. Strings with empty invariant text,
        /// or whose name is in _excludedItems, are skipped. Each locale found on the string is
        /// added to _locales if it is new. BinarySearch finds the item: a match is updated in
        /// place, otherwise ~idx gives the insertion point that keeps the list sorted, e.g. a
        /// result of -3 inserts at index 2.
        /// </summary>
        private void AddOrUpdateItem(StringResource sr)
        {
            if (sr == null)
            {
                throw new ArgumentNullException(nameof(sr));
            }
            if (String.IsNullOrEmpty(sr.GetLocaleText(string.Empty)))
            {
                return; // Invariant can not be empty
            }
            if (_excludedItems.Contains(sr.Name))
            {
                return; // Do not import originals which are in the excludeditems list.
            }

            ResourceItem item = new ResourceItem(sr.StorageLocation, sr.Name, false);

            // The empty string stands for the invariant locale, and it is registered in _locales
            // like any other locale.
            foreach (var locale in sr.GetLocales())
            {
                if (locale == string.Empty)
                {
                    item.SetLocaleText(string.Empty, sr.GetLocaleText(locale), true);
                    if (!this._locales.Contains(string.Empty))
                        this._locales.Add(string.Empty);
                }
                else
                {
                    item.SetLocaleText(locale, sr.GetLocaleText(locale), true);
                    if (!_locales.Contains(locale))
                        _locales.Add(locale);
                }
            }

            item.Notes = sr.Notes;
            item.Project = this;

            int idx = _items.BinarySearch(item);
            if (idx >= 0)
            {
                _items[idx].Update(item);
            }
            else
            {
                _items.Insert(~idx, item);
            }
        }

        /// <summary>
        /// Every requested locale is validated before the export data is built, so a single invalid
        /// or unknown locale aborts the call before the provider is ever reached.
        /// </summary>
        public override void UpdateResourceFiles(List<string> locales, string solutionFilename, List<string> updateFileList, string destinationPath, ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
        {
            var provider = ResourcesProviderManager.GetProviderByName(this._resourcesProviderName);
            if (provider == null)
            {
                throw new ApplicationException(String.Format(Resources.err_ResourceProviderNotFound, this._resourcesProviderName));
            }

            foreach (string locale in locales)
            {
                if (!GlobalizationTools.Instance.IsValidLocale(locale))
                {
                    throw new Exception(String.Format(Resources.err_InvalidLocale, locale));
                }
                if (!_locales.Contains(locale))
                {
                    throw new Exception(String.Format(Resources.err_LocaleNotFound, locale));
                }
            }

            List<StringResource> resourceStrings = new List<StringResource>();
            // Create export structure
            foreach (ResourceItem item in this._items)
            {
                // A null updateFileList exports every item; otherwise only items whose
                // ResourceName appears exactly in the list are exported.
                if (updateFileList == null ||
                    updateFileList.Exists((f) => f == item.ResourceName)
                    )
                {
                    var sr = new StringResource(item.Name, item.Notes) { StorageLocation = item.ResourceName };
                    // Every locale text of the item is copied. The locales to write are passed to
                    // the provider separately.
                    foreach (var locItem in item.LocaleItems)
                    {
                        sr.SetLocaleText(locItem.Locale, locItem.Text);
                    }
                    resourceStrings.Add(sr);
                }
            }

            // As in ReadResourceStrings, a provider failure is rethrown as ApplicationException
            // carrying only the innermost message.
            try
            {
                provider.SolutionPath = Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename);
                provider.StorageLocation = this._storageLocation;
                provider.ExportResourceStrings(this.Name, InvariantLocale, locales, resourceStrings, resultDelegate);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(String.Format(Resources.err_ResourceProviderError, ex.GetBaseException().Message));
            }
        }
    }
}
