/*
 * Represents a localization project backed by a Visual Studio project file. It reads the project's
 * resource files into the inherited item and locale lists, merges later changes from disk, writes
 * locale files back through a source-control interface and offers cleanup searches over those
 * files. The constructor and SynchronizeAsync both load items through ReadVSProjectResourceItems,
 * which resolves the project path through GetResourceFiles, and then refresh assembly metadata
 * through ReadProjectInfo. A relative project path is resolved against the directory of
 * SolutionManager.Instance.SolutionFilename, so that solution file name has to be known first.
 * Most file-system errors are rethrown as the program's own exception types carrying the failing
 * file name, while UpdateResourceFiles and RemoveOrphanedResourceStrings report failures per file
 * through a result delegate instead.
 */
using System;
using System.Xml.Serialization;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Babylon.LocalizationSolution;

namespace Babylon.VSProject
{
    /// <summary>
    /// Class that represents a project containing localizable resources.
    /// </summary>
    [Serializable]
    [XmlRoot("Project")]
    public class VSLocalizationProject : LocalizationProject
    {

        /// <summary>
        /// Storage file.
        /// </summary>
        protected string _visualStudioProjectFilename;
        /// <summary>
        /// Assembly name
        /// </summary>
        private string _assemblyName;

        /// <summary>
        /// Root namespace
        /// </summary>
        private string _rootNamespace;
        /// <summary>
        /// Project type
        /// </summary>
        private ProjectType _projectType;
        /// <summary>
        /// Assembly type
        /// </summary>
        private AssemblyType _assemblyType;

        /// <summary>
        /// Form preview assembly path
        /// </summary>
        private string _formPreviewAssemblyPath;

        /// <summary>
        /// Serialized as an XML attribute; it shares its backing field with Filename, which is
        /// XmlIgnore, so the path is written to XML only once.
        /// </summary>
        [XmlAttribute("VisualStudioProjectFilename")]
        public string VisualStudioProjectFilename
        {
            get { return _visualStudioProjectFilename; }
            set { _visualStudioProjectFilename = value; }
        }

        /// <summary>
        /// Project type (Visual Basic / Visual C#)
        /// </summary>
        [XmlAttribute("ProjectType")]
        public ProjectType ProjectType
        {
            get { return _projectType; }
            set { _projectType = value; }
        }

        /// <summary>
        /// Assembly name
        /// </summary>
        [XmlAttribute("AssemblyName")]
        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        /// <summary>
        /// Assembly type
        /// </summary>
        [XmlAttribute("AssemblyType")]
        public AssemblyType AssemblyType
        {
            get { return _assemblyType; }
            set { _assemblyType = value; }
        }

        /// <summary>
        /// Form preview assembly path
        /// </summary>
        [XmlAttribute("FormPreviewAssemblyPath")]
        public string FormPreviewAssemblyPath
        {
            get { return _formPreviewAssemblyPath; }
            set { _formPreviewAssemblyPath = value; }
        }

        /// <summary>
        /// Root namespace
        /// </summary>
        [XmlAttribute("RootNamespace")]
        public string RootNamespace
        {
            get { return _rootNamespace; }
            set { _rootNamespace = value; }
        }

        /// <summary>
        /// Alias of VisualStudioProjectFilename that keeps it out of XML serialization. The setter
        /// throws ArgumentNullException for both null and empty strings but accepts whitespace-only
        /// names, and unlike SetVSProjectFile it neither sets _changed nor fires the change event.
        /// </summary>
        [XmlIgnore()]
        public override string Filename
        {
            get { return _visualStudioProjectFilename; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }
                else
                {
                    _visualStudioProjectFilename = value;
                }

            }
        }

        /// <summary>
        /// Sets visual studio project file.
        /// </summary>
        /// <param name="filename">visual studio project file name</param>
		public void SetVSProjectFile(string filename)
        {
            // Null throws ArgumentNullException, and a name that trims to nothing, such as "  ",
            // throws ArgumentException. Only the path and the change flag are updated; resources
            // are not read again until SynchronizeAsync runs.
            if (filename == null)
            {
                throw new ArgumentNullException(nameof(filename));
            }
            else if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }
            else
            {
                _visualStudioProjectFilename = filename;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// Set form preview assembly
        /// </summary>
        /// <param name="filename">file name of form preview</param>
		public void SetFormPreviewAssembly(string filename)
        {
            // Same validation as SetVSProjectFile; the path is stored and the project is marked
            // changed, with nothing loaded from it here.
            if (filename == null)
            {
                throw new ArgumentNullException(nameof(filename));
            }
            else if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }
            else
            {
                _formPreviewAssemblyPath = filename;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// Defaults to true; when it is set, the constructor and SynchronizeAsync call
        /// ScanAutoDoNotTranslate after the items are loaded.
        /// </summary>
        protected bool _autoDoNotTranslate = true;
        [XmlAttribute("AutoDoNotTranslate")]
        public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } set { _autoDoNotTranslate = value; } }

        /// <summary>
        /// Defaults to true; the constructor sets it and Clone copies it.
        /// </summary>
        private bool _allowEditingInvariant = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public VSLocalizationProject()
        {
        }

        /// <summary>
        /// The order matters: InvariantLocale is set before the items are read because the read
        /// receives it, and the items are read before the auto scan so the scan sees them. The
        /// default name is the file name without extension, so "App\App.csproj" gives "App". A read
        /// failure leaves the exception raised inside the constructor, with no object returned.
        /// </summary>
        public VSLocalizationProject(string visualStudioProjectFilename,
                                   bool autoDoNotTranslate, string invariantLocale, bool allowEditingInvariant)
        {
            if (visualStudioProjectFilename == null)
            {
                throw new ArgumentNullException(nameof(visualStudioProjectFilename));
            }
            else if (visualStudioProjectFilename.Trim().Length == 0)
            {
                throw new ArgumentException("visualStudioProjectFilename cannot be empty string");
            }
            if (invariantLocale.IsEmptyString())
            {
                throw new ArgumentException("invariantLocale must be set");
            }
            _visualStudioProjectFilename = visualStudioProjectFilename;
            _autoDoNotTranslate = autoDoNotTranslate;
            InvariantLocale = invariantLocale;
            _allowEditingInvariant = allowEditingInvariant;
            //Set default project name
            _name = System.IO.Path.GetFileNameWithoutExtension(_visualStudioProjectFilename);
            // Fills the inherited _items and _locales directly; if a resource file fails partway,
            // the exception leaves the constructor with whatever was already added.
            ReadVSProjectResourceItems(_items, _locales, InvariantLocale);
            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }
            string location = _visualStudioProjectFilename;
            // Relative paths are combined with the solution directory, so "App\App.csproj" with a
            // solution at "C:\Src\All.sln" becomes "C:\Src\App\App.csproj". If the solution name
            // were null, GetResourceFiles would already have thrown during the read above.
            if (!String.IsNullOrEmpty(location) && !System.IO.Path.IsPathRooted(location))
            {
                location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), location);
            }
            // Assembly name, namespace and type come from the resolved path, not the stored
            // relative one.
            ReadProjectInfo(location);
            _changed = true;
            // Runs last, after the items, the locales and the project info are in place.
            Initialize();
        }

        /// <summary>
        /// Reads project information (Assembly name, root namespace etc.)
        /// </summary>
        protected void ReadProjectInfo(string projectFilename)
        {
            // Each value is read independently from the same project file;
            // _projectProgrammingLanguage is an inherited field filled here too.
            _assemblyName = VisualStudioProjectIO.GetAssemblyName(projectFilename);
            _assemblyType = VisualStudioProjectIO.GetAssemblyType(projectFilename);
            _rootNamespace = VisualStudioProjectIO.GetRootNamespace(projectFilename);
            _projectType = VisualStudioProjectIO.GetProjectType(projectFilename);
            _projectProgrammingLanguage = VisualStudioProjectIO.GetProjectProgrammingLanguage(projectFilename);
        }

        /// <summary>
        /// Gets project capabilities.
        /// </summary>
        public override ProjectCapabilities Capabilities
        {
            get
            {
                // The flags are combined with OR into a single value, and callers test individual
                // bits.
                return ProjectCapabilities.Synchronize |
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

        /// <summary>
        /// Reads all strings from the project file and adds the 
        /// string items and locales of the files to the contructor
        /// parameters.
        /// </summary>
        /// <param name="items">list of items where the read strings will be added.</param>
        /// <param name="locales">list of locales where the read locales will be added.</param>
        private void ReadVSProjectResourceItems(ResourceItemList items, List<string> locales, string invariantLocale)
        {
            // Passed by ref so GetResourceFiles can replace it with the solution-resolved path;
            // its directory then serves as the base for every resource file name.
            string location = _visualStudioProjectFilename;
            //Throws exception if project cannot be found
            List<ResourceFile> resourceFileNames = GetResourceFiles(ref location, invariantLocale);
            foreach (ResourceFile resourceFile in resourceFileNames)
            {
                try
                {
                    // Appends this file's entries to items, using the file's namespace, class name
                    // and build action and passing _excludedItems along.
                    ResourceFileIO.ReadResourceFile(items, resourceFile.Filename,
                                                    System.IO.Path.GetDirectoryName(location),
                                                    resourceFile.Namespace, resourceFile.ClassName,
                                                    resourceFile.BuildAction, _excludedItems);
                }
                catch (UnauthorizedAccessException e)
                {
                    // The first failing file ends the whole read with a wrapped exception that
                    // names that file; items added from earlier files stay in the list.
                    throw new FileAccessException(e.Message, resourceFile.Filename);
                }
                catch (System.IO.FileNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, resourceFile.Filename);
                }
                catch (System.IO.DirectoryNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, resourceFile.Filename);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    throw new FileReadException(e.Message, resourceFile.Filename);
                }

                // Each locale is recorded once, in order of first appearance, however many
                // resource files share it.
                if (!locales.Contains(resourceFile.Locale))
                {
                    locales.Add(resourceFile.Locale);
                }
            }
            //Remove items without Invariant Locale
            for (int i = items.Count - 1; i >= 0; i--)
            {
                // Walks backward so RemoveAt never shifts an index not yet visited. With three
                // items where only index 1 lacks the entry, index 2 is kept, index 1 is removed
                // and index 0 is still checked correctly.
                if (items[i].GetLocaleItem("") == null)
                {
                    items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Gets resource filename(s).
        /// </summary>
        /// <returns>List of resource filename / namespace pairs.</returns>
        static private List<ResourceFile> GetResourceFiles(ref string filename, string invariantLocale)
        {
            // Static helper. Because filename is a ref parameter, the caller's variable receives
            // the absolute path as soon as it is combined, before the project file is parsed.
            try
            {
                //File name may be relative to the solution
                if (!String.IsNullOrEmpty(filename) && !System.IO.Path.IsPathRooted(filename))
                {
                    // A relative path cannot be resolved until the solution has a file name, so
                    // the error is raised with an empty file name.
                    if (SolutionManager.Instance.SolutionFilename == null)
                    {
                        throw new FileNotFoundException(Babylon.Properties.Resources.err_SaveProjectsFirstForRelativePaths, "");
                    }
                    else
                    {
                        filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), filename);

                    }
                }
                // The list pairs each resource file with its namespace, class name, build action
                // and locale, as consumed by the callers.
                return VisualStudioProjectIO.GetProjectResourceFiles(filename, invariantLocale);
            }
            catch (UnauthorizedAccessException e)
            {
                // The wrapped exception carries filename, which at this point may already be the
                // solution-resolved path.
                throw new FileAccessException(e.Message, filename);
            }
            catch (System.IO.FileNotFoundException e)
            {
                throw new FileNotFoundException(e.Message, filename);
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                throw new FileNotFoundException(e.Message, filename);
            }

        }

        /// <summary>
        /// Compares project to translation and adds modifications to the 
        /// project. Merges new items from the sync parameter data to project.
        /// </summary>
        public override Task SynchronizeAsync()
        {
            // Runs synchronously and returns a completed task. Reading into fresh local lists
            // means a read failure throws before _items or _locales is touched.
            ResourceItemList newItems = new ResourceItemList();
            List<string> locales = new List<string>();
            ReadVSProjectResourceItems(newItems, locales, this.InvariantLocale);
            try
            {
                // Undo recording is off during the merge so the many inserts and removals do not
                // enter history; the finally block turns it back on and clears history, so undo
                // cannot reach back past a sync.
                _items.UndoActive = false;
                // BinarySearch needs _items sorted by this comparer. A miss returns the bitwise
                // complement of the insertion point, so -3 means the item belongs at index 2.
                ResourceItemComparerByFilenameAndName comparer = new ResourceItemComparerByFilenameAndName();
                // Update existing
                foreach (ResourceItem item in newItems)
                {
                    // A found item keeps its existing object and takes the new data through
                    // Update, so references held elsewhere stay valid.
                    int index = _items.BinarySearch(item, comparer);
                    if (index >= 0)
                    {
                        _items[index].Update(item);
                    }
                    else
                    {
                        // Add only if invariant locale is present
                        if (item.IsInvariantPresent())
                        {
                            // ~index turns the negative search result back into the insertion
                            // point, which keeps _items sorted for the later searches.
                            _items.Insert(~index, item);
                        }
                    }
                }
                // Remove non-existing items from existing items
                for (int i = _items.Count - 1; i >= 0; i--)
                {
                    // Every visited item gets its Project set, including those just inserted from
                    // newItems, before the check decides whether it stays.
                    _items[i].Project = this;
                    // This lookup relies on newItems being in the same comparer order; items
                    // missing from the freshly read files are dropped from the project.
                    int index = newItems.BinarySearch(_items[i], comparer);
                    if (index < 0)
                    {
                        _items.RemoveAt(i);
                    }
                }

                // Add new locales
                foreach (string locale in locales)
                {
                    // Locales found on disk are added, but locales already in the project are
                    // never removed by a sync.
                    if (!_locales.Contains(locale))
                    {
                        _locales.Add(locale);
                    }
                }
            }
            finally
            {
                _items.UndoActive = true;
                _items.ClearUndoHistory();
            }
            // The scan runs after the merge so newly inserted items are covered too.
            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }

            string location = _visualStudioProjectFilename;
            if (!String.IsNullOrEmpty(location) && !System.IO.Path.IsPathRooted(location))
            {
                location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), location);
            }

            // Assembly metadata is refreshed from the resolved path in case the project file
            // changed.
            ReadProjectInfo(location);

            _changed = true;
            FireHasChanged();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes each resource file group for each requested locale. Invalid locale names throw,
        /// but file and source-control errors are reported through resultDelegate and the loop
        /// continues.
        /// </summary>
        public override void UpdateResourceFiles(List<string> locales, string solutionFilename, List<string> updateFileList, 
            string destinationPath, Babylon.ResourcesProvider.ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
        {
            if (locales == null)
            {
                throw new ArgumentNullException(nameof(locales));
            }
            else if (locales.Count < 1)
            {
                // An empty locale list is a no-op, whereas a null list throws.
                return;
            }

            // Each group holds the items of one resource file; items[0] names the file below, so
            // each group is expected to hold at least one item.
            var itemsGroupedByFilename = ResourceItemListTools.GetAllResourceItemsGroupedByFilename(_items);

            foreach (ResourceItemList items in itemsGroupedByFilename)
            {
                string location;
                // A destination path sends every group into that one directory instead of the
                // project's directory.
                if (destinationPath != null)
                {
                    location = destinationPath;
                }
                else
                {
                    // The project directory is resolved against the solutionFilename argument, not
                    // SolutionManager's solution.
                    location = System.IO.Path.GetDirectoryName(_visualStudioProjectFilename);
                    if (location != null && !System.IO.Path.IsPathRooted(location))
                    {
                        location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(solutionFilename), location);
                    }
                }

                // Null means write every group; otherwise a group is written when any entry
                // matches its ResourceName ignoring case, so "FORM1.RESX" matches "Form1.resx".
                if (updateFileList == null || updateFileList.Count(item => item.ToLower() == items[0].ResourceName.ToLower()) >= 1)
                {
                    foreach (string locale in locales)
                    {
                        // These checks are outside the try, so an unknown or invalid locale aborts
                        // the whole method; files already written for earlier groups or locales
                        // stay written.
                        if (!GlobalizationTools.Instance.IsValidLocale(locale))
                        {
                            throw new Exception(string.Format(Babylon.Properties.Resources.err_InvalidLocale, locale));
                        }
                        else if (!_locales.Contains(locale))
                        {
                            throw new Exception(string.Format(Babylon.Properties.Resources.err_LocaleNotFound, locale));
                        }

                        ResourceStorageOperationResultItem resultItem;
                        // The result is reported under the locale file's name and tagged with this
                        // project's name.
                        resultItem = new ResourceStorageOperationResultItem(ResourceFileIO.GetLocaleResXFileName(items[0].ResourceName,
                            locale))
                        {
                            ProjectName = Name
                        };

                        try
                        {
                            string itemLocation = System.IO.Path.Combine(location,
                                            ResourceFileIO.GetLocaleResXFileName(items[0].ResourceName,
                                                                            locale));
                            bool newFile = false;
                            // For a non-empty locale, an existing file is checked out before it is
                            // overwritten and a missing one is marked new; an empty locale does
                            // neither, yet the update call below still runs for it.
                            if (!items.IsEmptyLocale(locale))
                            {
                                if (System.IO.File.Exists(itemLocation))
                                {
                                    scmInterface.CheckOut(Filename, itemLocation);
                                }
                                else
                                {
                                    newFile = true;
                                }
                            }

                            // Writes the group's entries for this locale file.
                            ResourceFileIO.UpdateResourceFile(itemLocation, location, items);

                            if (newFile)
                            {
                                // A newly written file is registered with source control before
                                // being added to the project file.
                                scmInterface.Create(Filename, itemLocation);
                                // A legacy project lists its resource files (with a backslash, as MSBuild writes them): the new one is added to it.
                                string projectFile = System.IO.Path.Combine(location, System.IO.Path.GetFileName(_visualStudioProjectFilename));
                                // Only when writing into the project's own directory; the project
                                // file is read as text and checked for the MSBuild schema
                                // namespace.
                                if (destinationPath == null && System.IO.File.ReadAllText(projectFile).Contains("http://schemas.microsoft.com/developer/msbuild/"))
                                {
                                    // The locale file name gets backslash separators to match the
                                    // way MSBuild stores paths.
                                    VisualStudioProjectIO.UpdateProjectResourceFiles(projectFile, new List<ResourceFile> { new ResourceFile(
                                        ResourceFileIO.GetLocaleResXFileName(items[0].ResourceName, locale).Replace(System.IO.Path.DirectorySeparatorChar, '\\'), null, null, locale, null, null, null, null, null) });
                                }
                            }

                            // Checked in per locale file, so each file is committed separately.
                            scmInterface.CheckIn();

                            // Success is reported only when a delegate is provided.
                            resultDelegate?.Invoke(resultItem);
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            // With no delegate the error is swallowed silently and processing
                            // moves on to the next locale.
                            if (resultDelegate != null)
                            {
                                resultItem.Result = Babylon.ResourcesProvider.ResourceStorageOperationResult.Error;
                                resultItem.Message = e.Message;
                                resultDelegate(resultItem);
                            }
                        }
                        catch (System.IO.DirectoryNotFoundException e)
                        {
                            if (resultDelegate != null)
                            {
                                resultItem.Result = Babylon.ResourcesProvider.ResourceStorageOperationResult.Error;
                                resultItem.Message = e.Message;
                                resultDelegate(resultItem);
                            }
                        }
                        catch (SCMException e)
                        {
                            if (resultDelegate != null)
                            {
                                resultItem.Result = Babylon.ResourcesProvider.ResourceStorageOperationResult.Error;
                                // The message combines the file name held by the SCM exception
                                // with its text.
                                resultItem.Message = string.Format(Babylon.Properties.Resources.txt_SCMIntegrationError, e.Filename, e.Message);

                                resultDelegate(resultItem);
                            }
                        }
                        catch (Exception e)
                        {
                            // Catches everything else, so one failing locale file never stops the
                            // others.
                            if (resultDelegate != null)
                            {
                                resultItem.Result = Babylon.ResourcesProvider.ResourceStorageOperationResult.Error;
                                resultItem.Message = e.Message;
                                resultDelegate(resultItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the items from all locales. If some of the items is not found 
        /// in locale resources file an exception will be thrown and rest of the 
        /// items will not be deleted.
        /// </summary>
        /// <param name="itemsToDelete">Items to delete.</param>
        /// <param name="resourceFilename">File where the items will be deleted.</param>
		public void DeleteResourceItems(ResourceItemList itemsToDelete, string resourceFilename)
        {
            // Resolves the project path the same way as the constructor, and its directory becomes
            // the base for each locale file.
            string location = _visualStudioProjectFilename;
            if (!String.IsNullOrEmpty(location) && !System.IO.Path.IsPathRooted(location))
            {
                location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), location);
            }
            foreach (string locale in _locales)
            {
                try
                {
                    // Locale files that do not exist are skipped rather than treated as errors.
                    if (System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(location), ResourceFileIO.GetLocaleResXFileName(resourceFilename, locale))))
                    {
                        ResourceFileIO.DeleteResourcesFromResourceFile(ResourceFileIO.GetLocaleResXFileName(resourceFilename, locale), System.IO.Path.GetDirectoryName(location), itemsToDelete);
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    // The first failure stops the loop; locale files processed earlier are already
                    // modified while _items is still unchanged.
                    throw new FileAccessException(e.Message, ResourceFileIO.GetLocaleResXFileName(resourceFilename, locale));
                }
                catch (System.IO.FileNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, ResourceFileIO.GetLocaleResXFileName(resourceFilename, locale));
                }
                catch (System.IO.DirectoryNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, ResourceFileIO.GetLocaleResXFileName(resourceFilename, locale));
                }
            }
            // Items leave the in-memory list only after every locale file has been handled without
            // an exception.
            foreach (ResourceItem item in itemsToDelete)
            {
                _items.Remove(item);
            }
        }

        /// <summary>
        /// Removes orphaned strings from the locale resource files. Orphaned strings 
        /// are defined as strings that are in locale files but not in invariant locale file.
        /// </summary>
        /// <param name="resultDelegate">Delegate method to call for each item after processing</param>
		public void RemoveOrphanedResourceStrings(ResourceStorageOperationResultDelegate resultDelegate)
        {
            // Resolves the project path through GetResourceFiles, which throws when a relative
            // path cannot be resolved.
            string location = _visualStudioProjectFilename;
            List<ResourceFile> resourceFileNames = GetResourceFiles(ref location, this.InvariantLocale);
            foreach (ResourceFile resourceFile in resourceFileNames)
            {
                // Only files with a non-empty Locale are scanned, so the file the project items
                // are compared against is left alone.
                if (resourceFile.Locale != "")
                {
                    ResourceItemList orphanedItems = new ResourceItemList();
                    ResourceItemList itemsToDelete = new ResourceItemList();
                    // Read errors here are not caught and end the whole method, unlike the delete
                    // errors below.
                    ResourceFileIO.ReadResourceFile(orphanedItems,
                                                    resourceFile.Filename,
                                                    System.IO.Path.GetDirectoryName(location),
                                                    resourceFile.Namespace,
                                                    resourceFile.ClassName,
                                                    resourceFile.BuildAction,
                                                    _excludedItems);
                    // An entry counts as orphaned when no project item compares equal to it; each
                    // entry scans all of _items.
                    for (int i = orphanedItems.Count - 1; i >= 0; i--)
                    {
                        if (_items.Exists(item => item.CompareTo(orphanedItems[i]) == 0) == false)
                        {
                            itemsToDelete.Add(orphanedItems[i]);
                        }
                    }

                    // The file is rewritten only when at least one entry is orphaned.
                    if (itemsToDelete.Count > 0)
                    {
                        try
                        {
                            ResourceFileIO.DeleteResourcesFromResourceFile(resourceFile.Filename, System.IO.Path.GetDirectoryName(location), itemsToDelete);
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            // Delete failures are reported per file when a delegate exists, and
                            // the loop continues with the next file.
                            if (resultDelegate != null)
                            {
                                ResourceStorageOperationResultItem resultItem = new ResourceStorageOperationResultItem(resourceFile.Filename)
                                {
                                    ProjectName = Name,
                                    Result = ResourceStorageOperationResult.Error,
                                    Message = e.Message
                                };
                                resultDelegate(resultItem);
                            }
                        }
                        catch (System.IO.DirectoryNotFoundException e)
                        {
                            if (resultDelegate != null)
                            {
                                ResourceStorageOperationResultItem resultItem = new ResourceStorageOperationResultItem(resourceFile.Filename)
                                {
                                    ProjectName = Name,
                                    Result = ResourceStorageOperationResult.Error,
                                    Message = e.Message
                                };
                                resultDelegate(resultItem);
                            }
                        }
                        catch (Exception e)
                        {
                            if (resultDelegate != null)
                            {
                                ResourceStorageOperationResultItem resultItem = new ResourceStorageOperationResultItem(resourceFile.Filename)
                                {
                                    ProjectName = Name,
                                    Result = ResourceStorageOperationResult.Error,
                                    Message = e.Message
                                };
                                resultDelegate(resultItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates every code file listed by the project, in list order and with no separator,
        /// into a single string.
        /// </summary>
        public string GetTotalCode()
        {
            string location = _visualStudioProjectFilename;
            if (!String.IsNullOrEmpty(location) && !System.IO.Path.IsPathRooted(location))
            {
                location = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), location);
            }
            List<string> relativeFilenames = null;
            try
            {
                // The code file names are relative to the project file's directory.
                relativeFilenames = VisualStudioProjectIO.GetProjectCodeFiles(location);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new FileAccessException(e.Message, location);
            }
            catch (System.IO.FileNotFoundException e)
            {
                throw new FileNotFoundException(e.Message, location);
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                throw new FileNotFoundException(e.Message, location);
            }

            // Grows by repeated concatenation, so memory use follows the combined size of all code
            // files.
            string result = "";
            foreach (string relativeFilename in relativeFilenames)
            {
                string filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(location), relativeFilename);
                try
                {
                    // A missing or unreadable file stops the method with a wrapped exception
                    // naming that file.
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(filename))
                    {
                        result = result + reader.ReadToEnd();
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    throw new FileAccessException(e.Message, filename);
                }
                catch (System.IO.FileNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, filename);
                }
                catch (System.IO.DirectoryNotFoundException e)
                {
                    throw new FileNotFoundException(e.Message, filename);
                }

            }
            return result;
        }

        /// <summary>
        /// Searches unused resource items.
        /// </summary>
        /// <param name="resourceFilename">Project resource file name.</param>
        /// <param name="unusedItems">Reference to a collection to store unused items.</param>
        public ResourceItemList SearchUnusedResourceItems(string resourceFilename, ref ResourceItemList unusedItems,
                                                        ProgressDelegate progressDelegate)
        {
            // Validates the arguments first; a null or whitespace-only name throws before any file
            // is read.
            if (resourceFilename == null)
            {
                throw new ArgumentNullException("resourceFile");
            }
            else if (resourceFilename.Trim().Length == 0)
            {
                throw new ArgumentException("resourceFile cannot be empty string");
            }
            if (unusedItems == null)
            {
                throw new ArgumentNullException(nameof(unusedItems));
            }
            // Rejects locale-specific file names, so only a file whose name yields no locale name
            // is searched.
            if (ResourceFile.GetLocaleNameFromResXFilename(resourceFilename) != String.Empty)
            {
                throw new Exception("Unused items can be searched only in the invariant locale");
            }
            // progressDelegate is called without a null check, so it has to be provided.
            progressDelegate(0);
            // All code is read once up front and reused for every item.
            string code = GetTotalCode();
            ResourceItemList itemsInFile = ResourceItemListTools.GetResourceItemsByFilename(_items, resourceFilename);
            int i = 0;
            foreach (ResourceItem item in itemsInFile)
            {
                // Progress is i divided by one percent of the count; with 4 items, 1 / 0.04 = 25,
                // rising to 100 on the last item.
                progressDelegate(Convert.ToInt32((++i) / (itemsInFile.Count / 100.0)));
                // A plain substring search, so a name also counts as used when it appears inside a
                // longer word or in a comment: "Title" is found in "SubTitle".
                if (code.IndexOf(item.Name) < 0)
                {
                    unusedItems.Add(item);
                }
            }
            // Returns the same list the caller passed in, with the unused items appended.
            return unusedItems;
        }

        #region ICloneable Members

        /// <summary>
        /// Clones the current object.
        /// </summary>
        public override object Clone()
        {
            // Uses the parameterless constructor so no files are read; fields are copied one by
            // one instead.
            VSLocalizationProject clone = new VSLocalizationProject();
            clone._visualStudioProjectFilename = this._visualStudioProjectFilename;
            clone._autoDoNotTranslate = this._autoDoNotTranslate;
            clone.InvariantLocale = this.InvariantLocale;
            clone._allowEditingInvariant = this._allowEditingInvariant;
            clone._changed = this._changed;
            clone._name = this._name;
            clone._assemblyName = this._assemblyName;
            clone._rootNamespace = this._rootNamespace;
            clone._assemblyType = this._assemblyType;
            clone._projectType = this._projectType;
            clone._formPreviewAssemblyPath = this._formPreviewAssemblyPath;
            // The item list is copied through ResourceItemList.Clone, and the locale list is
            // rebuilt as a new list, so adding a locale to the clone leaves the original
            // untouched.
            clone._items = this._items.Clone() as ResourceItemList;
            clone._locales = new List<string>();
            this._locales.ForEach(l => clone._locales.Add(l.Clone() as string));
            clone._projectProgrammingLanguage = this._projectProgrammingLanguage;
            return clone;
        }

        #endregion //#region ICloneable Members

    } //VSLocalizationProject

} //namespace Babylon.VSProject
