/*
 * Keeps an Angular app's translatable strings as a solution project: it runs the Angular i18n
 * extraction in the base directory, imports the resulting XLIFF, merges the strings into the
 * sorted item list and writes edited texts back out as XLIFF per locale. SynchronizeAsync is the
 * read path, with ReadResourceStringsAsync extracting and importing, AddOrUpdateItem merging each
 * string, and a pruning pass dropping items that lack invariant text or are no longer imported.
 * UpdateResourceFiles is the write path, unpacking items back into StringResource objects for
 * AngularXlfExporter. Both paths and Clone share _items and _locales.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Babylon.Properties;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;

namespace Babylon.AngularProject
{
    [Serializable]
    [XmlRoot("Project")]
    public class AngularLocalizationProject : LocalizationSolution.LocalizationProject
    {
        /// <summary>
        /// Base name for the exported files; the exporter turns it into names such as
        /// messages.de.xlf, or messages.xlf for the invariant locale.
        /// </summary>
        private const string AngularLocaleFileName = "messages";

        /// <summary>
        /// When true, the constructor and SynchronizeAsync run ScanAutoDoNotTranslate after the
        /// items are in place.
        /// </summary>
        bool _autoDoNotTranslate = true;
        [XmlAttribute("AutoDoNotTranslate")]
        public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } set { _autoDoNotTranslate = value; } }
        private string _baseDirectory = "";
        private bool _allowEditingInvariant = false;

        public AngularLocalizationProject() { }


        #region Public members

        /// <summary>
        /// Rejects a blank name, invariant locale or base directory before any field is set, so a
        /// half-initialized project is never built.
        /// </summary>
        public AngularLocalizationProject(string projectName, string baseDirectory, bool autoDoNotTranslate, string invariantLocale, bool allowEditingInvariant)
        {
            if (string.IsNullOrWhiteSpace(projectName))
            {
                throw new ArgumentNullException("name");
            }

            if (string.IsNullOrWhiteSpace(invariantLocale))
            {
                throw new ArgumentException("invariantLocale must be set");
            }

            if (string.IsNullOrWhiteSpace(baseDirectory))
            {
                throw new ArgumentNullException("baseDirectory");
            }

            _autoDoNotTranslate = autoDoNotTranslate;
            InvariantLocale = invariantLocale;
            _allowEditingInvariant = allowEditingInvariant;
            _name = projectName;
            _baseDirectory = baseDirectory;

            // The scan runs before Initialize, and the new project is marked changed.
            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }

            _changed = true;

            Initialize();
        }

        [XmlAttribute("BaseDirectory")]
        public string BaseDirectory
        {
            get => _baseDirectory;
            // Besides storing the path, this marks the project changed and raises FireHasChanged;
            // the extractor and exporter only read the new path on their next run.
            set
            {
                _baseDirectory = value;
                _changed = true;
                this.FireHasChanged();
            }
        }

        public override ProjectCapabilities Capabilities
        {
            get
            {
                return
                    ProjectCapabilities.Synchronize |
                    ProjectCapabilities.Update |
                    ProjectCapabilities.Properties |
                    ProjectCapabilities.ItemStatus |
                    ProjectCapabilities.Generate |
                    ProjectCapabilities.AddRemoveLocale |
                    ProjectCapabilities.ImportExport |
                    ProjectCapabilities.SaveAs |
                    ProjectCapabilities.SpellChecking;
            }
        }

        [XmlIgnore]
        public override string Filename => Name;

        /// <summary>
        /// Builds the copy through the parameterless constructor, so validation, the auto scan and
        /// Initialize are skipped. Items are copied through ResourceItemList.Clone.
        /// </summary>
        public override object Clone()
        {
            AngularLocalizationProject p = new AngularLocalizationProject
            {
                _autoDoNotTranslate = _autoDoNotTranslate,
                InvariantLocale = InvariantLocale,
                _allowEditingInvariant = _allowEditingInvariant,
                _changed = _changed,
                _name = _name,
                _baseDirectory = _baseDirectory,
                _items = _items.Clone() as ResourceItemList,
                _locales = new List<string>(),
            };

            // Locales go into a fresh list, so adding or removing a locale on the clone leaves
            // this project's list alone.
            this._locales.ForEach(l =>
            {
                p._locales.Add(l.Clone() as string);
            });

            return p;
        }

        #endregion Public members

        public override async Task SynchronizeAsync()
        {
            // Extraction and import finish before anything is touched, so if either throws, the
            // item list stays as it was.
            var resourceItems = (await ReadResourceStringsAsync()).ToList();

            try
            {
                // Undo recording is off while merging and pruning, and the finally block restores
                // it and clears the history, even on failure. The synchronization therefore cannot
                // be undone step by step.
                _items.UndoActive = false;
                foreach (var resourceItem in resourceItems)
                {
                    AddOrUpdateItem(resourceItem);
                }
                
                // Keeps only imported strings with invariant text, sorted by storage location then
                // name, for the BinarySearch below.
                resourceItems = resourceItems.Where(s => s.IsLocalePresent(""))
                    .OrderBy(s => s.StorageLocation + s.Name).ToList();

                // Walks backwards so that RemoveAt never shifts an index still to be visited.
                for (int i = _items.Count - 1; i >= 0; i--)
                {
                    if (!_items[i].IsInvariantPresent())
                    {
                        _items.RemoveAt(i);
                        continue;
                    }

                    // This probe carries the item's name and resource name; an item with no
                    // matching imported string no longer comes out of the extraction and is
                    // removed.
                    var item = new StringResource(_items[i].Name, "") {StorageLocation = _items[i].ResourceName};

                    if (resourceItems.BinarySearch(item) >= 0)
                        continue;
                    _items.RemoveAt(i);
                }
            }
            finally
            {
                _items.UndoActive = true;
                _items.ClearUndoHistory();
            }

            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }

            // Marks the project changed and notifies listeners even when nothing was merged or
            // removed.
            _changed = true;
            this.FireHasChanged();
        }

        public ICollection<StringResource> ImportResourceStrings(
            string storageLocation,
            string solutionPath,
            string projectName,
            string projectLocale)
        {

            // Resolves the XLIFF directory from the storage location and solution folder, then
            // imports every string found there for projectLocale.
            var baseDirectory = XliffParser.XliffFileHelpers.GetBaseDirectory(storageLocation, solutionPath);
            var resourceStringsImporter = new XliffParser.XliffResourceImporter(projectLocale, baseDirectory);

            return resourceStringsImporter.Import();
        }

        #region Private members


        private async Task<ICollection<StringResource>> ReadResourceStringsAsync()
        {
            // Extraction errors such as XlfExtractionFailedException propagate unchanged, since
            // this await is outside the try.
            var extractor = new AngularXlfExtractor(BaseDirectory, InvariantLocale);
            var path = await extractor.ExtractXlfFilesAsync();

            try
            {
                // The solution folder is taken from the open solution's file name through
                // SolutionManager.
                var solutionPath = Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename);
                var storageLocation = path.FullName;
                return ImportResourceStrings(storageLocation, solutionPath, _name, InvariantLocale);
            }
            catch (Exception ex)
            {
                // Any import failure is rethrown as ApplicationException carrying only the
                // innermost exception's message.
                throw new ApplicationException(string.Format(Babylon.Properties.Resources.err_ResourceProviderError, ex.GetBaseException().Message));
            }
        }

        private async Task ImportResourceStringsAsync()
        {

            // Merges without pruning and without touching undo state, unlike SynchronizeAsync.
            foreach (var resString in await ReadResourceStringsAsync())
            {
                AddOrUpdateItem(resString);
            }
        }

        /// <summary>
        /// Add or update a StringResource item.
        /// </summary>
        /// <param name="sr"></param>
        private void AddOrUpdateItem(StringResource sr)
        {
            if (sr == null)
            {
                throw new ArgumentNullException("sr");
            }


            // Strings with empty invariant text, or whose name is in _excludedItems, are silently
            // skipped.
            if (string.IsNullOrEmpty(sr.GetLocaleText("")))
            {
                return;
            }

            if (_excludedItems.Contains(sr.Name))
            {
                return;
            }

            // Builds a fresh item holding every locale text of the string, and records each locale
            // not yet in _locales.
            var item = new ResourceItem(sr.StorageLocation, sr.Name, false);

            foreach (var locale in sr.GetLocales())
            {
                if (locale == "")
                {
                    item.SetLocaleText("", sr.GetLocaleText(locale), true);
                    {
                        if (!_locales.Contains(""))
                            _locales.Add("");
                    }
                    continue;
                }

                item.SetLocaleText(locale, sr.GetLocaleText(locale), true);
                if (!_locales.Contains(locale))
                    _locales.Add(locale);
            }

            item.Notes = sr.Notes;
            item.Project = this;

            // _items stays sorted: a hit updates the existing item in place, and a miss inserts at
            // the complement of BinarySearch's result, which is the insertion point (a result of
            // -3 means index 2).
            int foundIndex = _items.BinarySearch(item);
            if (foundIndex >= 0)
            {
                _items[foundIndex].Update(item);
            }
            else
            {
                _items.Insert(~foundIndex, item);
            }
            return;
        }

        /// <summary>
        /// Write formatted localization XML data into the xliff files.
        /// </summary>
        public override void UpdateResourceFiles(List<string> locales, string solutionFilename, List<string> updateFileList, string destinationPath, ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
        {
            // Converts each item back into a StringResource with name, notes, storage location and
            // all locale texts, which is the form the exporter takes.
            var unpackedResourceStrings = new List<StringResource>();

            foreach (var item in _items)
            {
                StringResource sr = new StringResource(item.Name, item.Notes) { StorageLocation = item.ResourceName };
                foreach (LocaleItem li in item.LocaleItems)
                {
                    sr.SetLocaleText(li.Locale, li.Text);
                }
                unpackedResourceStrings.Add(sr);
            }

            // The two callbacks report each saved file as a success and each failed file as an
            // error with its exception message, both tagged with the project name; a null
            // resultDelegate just drops the reports.
            var resourceExporter = new AngularXlfExporter(
                _baseDirectory,
                InvariantLocale,
                locales,
                unpackedResourceStrings,
                xliffFileName =>
                {
                    resultDelegate?.Invoke(new ResourceStorageOperationResultItem(xliffFileName) { ProjectName = _name });
                },
                fileError =>
                {
                    resultDelegate?.Invoke(new ResourceStorageOperationResultItem(fileError.XliffFilePath) { ProjectName = _name, Result = ResourceStorageOperationResult.Error, Message = fileError.Ex.Message });
                },
                AngularLocaleFileName,
                scmInterface,
                updateFileList);

            resourceExporter.Export();
        }
        #endregion Private members
    }
}
