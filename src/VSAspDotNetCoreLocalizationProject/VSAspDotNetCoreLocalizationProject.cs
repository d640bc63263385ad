/*
 * Binds a localization project to an ASP.NET Core Visual Studio project file. It reads the
 * project's resource files into resource items and locales, merges later re-reads into the
 * existing list, and writes locale resx files back, wrapping each write in source-control calls.
 * The constructor and SynchronizeAsync follow the same order: read the resource items, optionally
 * scan for do-not-translate items, resolve a relative project path against the solution folder,
 * then read assembly and namespace information. A relative project path only works once
 * SolutionManager.Instance.SolutionFilename is set. VSAspDotNetLocalizationProjectSerializer
 * stores the object as XML through its public attribute properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;
using Babylon.VSProject;

namespace Babylon.VSAspDotNetCoreLocalizationProject
{
    /// <summary>
    /// XmlSerializer writes public read/write members only, so the private assembly-name,
    /// root-namespace and type fields are not stored by this class; ReadProjectInfo refills them
    /// from the project file.
    /// </summary>
    [Serializable]
    [XmlRoot("Project")]
    public class VSAspDotNetCoreLocalizationProject : LocalizationProject
    {
        #region Fields

        /// <summary>
        /// Holds the path exactly as given, possibly relative to the solution folder; each use
        /// resolves it again instead of storing an absolute path.
        /// </summary>
        protected string _visualStudioProjectFilename;
        private string _assemblyName;
        private string _rootNamespace;
        private ProjectType _projectType;
        private AssemblyType _assemblyType;
        /// <summary>
        /// Folder relative to the project file's directory that holds the resx files; null or
        /// whitespace means the project directory itself, as both folder computations below treat
        /// it.
        /// </summary>
        private string _resourcesPath;
        /// <summary>
        /// The initializer makes the default true, so a deserialized project whose XML lacks the
        /// AutoDoNotTranslate attribute keeps scanning.
        /// </summary>
        protected bool _autoDoNotTranslate = true;
        [XmlAttribute("AutoDoNotTranslate")]
        public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } set { _autoDoNotTranslate = value; } }
        /// <summary>
        /// Only stored by the constructor and copied by Clone within this class.
        /// </summary>
        private bool _allowEditingInvariant = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads nothing from disk. XmlSerializer, Clone and the properties dialog rely on this to
        /// create an empty instance.
        /// </summary>
        public VSAspDotNetCoreLocalizationProject()
        {

        }

        /// <summary>
        /// resourcesPath is not validated and may be null, meaning the project folder. Reading
        /// happens here, so a bad or unreachable project file makes construction throw.
        /// </summary>
        public VSAspDotNetCoreLocalizationProject(string visualStudioProjectFilename, string resourcesPath, bool autoDoNotTranslate, string invariantLocale, bool allowEditingInvariant)
        {
            if (visualStudioProjectFilename == null)
            {
                throw new ArgumentNullException("visualStudioProjectFilename");
            }

            if (visualStudioProjectFilename.Trim().Length == 0)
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
            // For example, "Web/Shop.csproj" gives the name "Shop".
            _name = Path.GetFileNameWithoutExtension(_visualStudioProjectFilename);
            _resourcesPath = resourcesPath;

            // Fills the inherited item and locale lists. For a relative project path with no saved
            // solution, GetResourceFiles throws here, before the unchecked SolutionFilename use
            // below is reached.
            ReadVSProjectResourceItems(_items, _locales);
            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }
            // The stored filename stays relative; only this local copy is made absolute for
            // ReadProjectInfo.
            string projectFilename = _visualStudioProjectFilename;
            if (!string.IsNullOrEmpty(projectFilename) && (Path.IsPathRooted(projectFilename) == false))
            {
                projectFilename = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename),
                                                projectFilename);
            }
            ReadProjectInfo(projectFilename);
            // A freshly built project counts as unsaved. Initialize runs last so it sees the items
            // and locales already loaded.
            _changed = true;
            Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter skips the validation and change notification that SetVSProjectFile performs.
        /// </summary>
        [XmlAttribute("VisualStudioProjectFilename")]
        public string VisualStudioProjectFilename
        {
            get { return _visualStudioProjectFilename; }
            set { _visualStudioProjectFilename = value; }
        }

        [XmlAttribute("ResourcesPath")]
        public string ResourcesPath
        {
            get { return _resourcesPath; }
            set { _resourcesPath = value; }
        }


        /// <summary>
        /// Ignored by XML because VisualStudioProjectFilename already stores the same field. The
        /// setter throws ArgumentNullException for an empty string as well as for null.
        /// </summary>
        [XmlIgnore]
        public override string Filename
        {
            get { return _visualStudioProjectFilename; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }
                _visualStudioProjectFilename = value;
            }
        }


        public override ProjectCapabilities Capabilities
        {
            get
            {
                return ProjectCapabilities.Synchronize | ProjectCapabilities.Update |
                        ProjectCapabilities.Properties | ProjectCapabilities.ItemStatus |
                        ProjectCapabilities.Generate | ProjectCapabilities.AddRemoveLocale |
                        ProjectCapabilities.ImportExport | ProjectCapabilities.SaveAs | ProjectCapabilities.SpellChecking;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Work runs synchronously and a completed task is returned. The project is re-read into a
        /// separate list, which is then merged into _items by filename and name. Items present only
        /// in the old list are dropped. New items are inserted only when they carry an invariant
        /// value. Locales are added but never removed.
        /// </summary>
        public override Task SynchronizeAsync()
        {
            #region synchronize resource items

            ResourceItemList newResourceItems = new ResourceItemList();
            List<string> projectLocales = new List<string>();
            // read project
            ReadVSProjectResourceItems(newResourceItems, projectLocales);

            try
            {
                // deactivate undo as the list of resources could be quite large
                _items.UndoActive = false;

                // add new resources / update existing resources
                ResourceItemComparerByFilenameAndName comparer = new ResourceItemComparerByFilenameAndName();
                foreach (ResourceItem newResourceItem in newResourceItems)
                {
                    // The binary search assumes _items is ordered by this comparer. A negative
                    // result is the complement of the insertion point: -3 gives ~(-3) = 2, which
                    // keeps the list sorted.
                    int index = _items.BinarySearch(newResourceItem, comparer);
                    if (index >= 0)
                    {
                        _items[index].Update(newResourceItem);
                    }
                    else
                    {
                        // only accept resources that contains invariant values
                        if (newResourceItem.IsInvariantPresent())
                        {
                            _items.Insert(~index, newResourceItem);
                        }
                    }
                }

                // remove unused resources
                for (int i = (_items.Count - 1); i >= 0; i--)
                {
                    // Every item still in the list, including ones inserted above, gets its
                    // back-reference set before the removal check.
                    _items[i].Project = this;
                    // newResourceItems must be ordered by the same comparer for this search.
                    // Walking from the end means RemoveAt never shifts an index not yet visited.
                    if (newResourceItems.BinarySearch(_items[i], comparer) < 0)
                    {
                        _items.RemoveAt(i);
                    }
                }

                // add new Locales
                foreach (string locale in projectLocales)
                {
                    // A locale whose files have disappeared stays in the project.
                    if (!_locales.Contains(locale))
                    {
                        _locales.Add(locale);
                    }
                }
            }
            finally
            {
                // Undo was off while the list changed, so earlier history would no longer match
                // the list; it is cleared before undo resumes.
                _items.UndoActive = true;
                _items.ClearUndoHistory();
            }

            #endregion synchronize resource items

            // Make auto translate and validate the same with project dialog setting.
            // It is possible to change auto translate on and off before synchronize project
            if (_autoDoNotTranslate)
            {
                ScanAutoDoNotTranslate();
            }

            // Same resolution as in the constructor: relative paths are combined with the solution
            // folder.
            string projectFilename = _visualStudioProjectFilename;

            if (!string.IsNullOrEmpty(projectFilename) && (Path.IsPathRooted(projectFilename) == false))
            {
                projectFilename = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename),
                                                projectFilename);
            }

            ReadProjectInfo(projectFilename);


            _changed = true;
            // Change notification goes out only after items, locales and project info have all
            // been refreshed.
            FireHasChanged();


            return Task.CompletedTask;
        }

        /// <summary>
        /// An empty locale list returns without writing anything. Items are grouped by resource
        /// filename, and each group is written once per locale, each write reported through
        /// resultDelegate.
        /// </summary>
        public override void UpdateResourceFiles(List<string> locales, string solutionFilename,
                                                    List<string> updateFileList, string destinationPath,
                                                    ResourceStorageOperationResultDelegate resultDelegate,
                                                    SCMIntegration.ISCMIntegration scmInterface)
        {
            if (locales == null)
            {
                throw new ArgumentNullException("locales");
            }
            if (locales.Count < 1)
            {
                return;
            }

            #region walk through all selected locales anfd update locale resx files

            List<ResourceItemList> itemSets = ResourceItemListTools.GetAllResourceItemsGroupedByFilename(_items);

            foreach (ResourceItemList items in itemSets)
            {
                // use given destination path or resource folder

                string fullPath;

                if (destinationPath == null)
                {
                    // For example, project "Web/Web.csproj", ResourcesPath "Resources" and
                    // solution "C:\Sln\A.sln" give "C:\Sln\Web\Resources". The solutionFilename
                    // argument is used here, not SolutionManager.
                    fullPath = (string.IsNullOrWhiteSpace(ResourcesPath)) ? Path.GetDirectoryName(_visualStudioProjectFilename) : Path.Combine(Path.GetDirectoryName(_visualStudioProjectFilename), ResourcesPath);
                    if ((fullPath != null) && (Path.IsPathRooted(fullPath) == false))
                    {
                        fullPath = Path.Combine(Path.GetDirectoryName(solutionFilename), fullPath);
                    }

                }
                else
                {
                    fullPath = destinationPath;
                }

                // A null updateFileList selects every group. Otherwise a group is written only
                // when its first item's ResourceName matches an entry, ignoring case.
                if (updateFileList == null || updateFileList.Count(item => item.ToLower() == items[0].ResourceName.ToLower()) >= 1)
                {
                    foreach (string locale in locales)
                    {
                        // These two checks throw outside the per-file try, so one bad locale
                        // aborts the whole update instead of being reported as a file result.
                        if (!GlobalizationTools.Instance.IsValidLocale(locale))
                        {
                            throw new Exception(String.Format(Resources.err_InvalidLocale, locale));
                        }

                        if (!_locales.Contains(locale))
                        {
                            throw new Exception(String.Format(Resources.err_LocaleNotFound, locale));
                        }

                        ResourceStorageOperationResultItem result = new ResourceStorageOperationResultItem(ResourceFileIO.GetLocaleResXFileName(items[0].ResourceName, locale))
                        {
                            ProjectName = Name
                        };

                        try
                        {
                            string localeFileName = Path.Combine(fullPath, ResourceFileIO.GetLocaleResXFileName(items[0].ResourceName, locale));
                            bool newFile = false;

                            // do not check-in empty resource files
                            if (!items.IsEmptyLocale(locale))
                            {
                                // An existing file is checked out before it is overwritten; a
                                // missing one is flagged so it is added to source control after
                                // the write. For an empty locale neither happens, though the file
                                // is still written.
                                if (File.Exists(localeFileName))
                                {
                                    scmInterface.CheckOut(Filename, localeFileName);
                                }
                                else
                                {
                                    newFile = true;
                                }
                            }

                            // Creation of a new file happens between the checkout and the
                            // create/check-in calls, so source control sees the final content.
                            ResourceFileIO.UpdateResourceFile(localeFileName, fullPath, items);

                            if (newFile)
                            {
                                scmInterface.Create(Filename, localeFileName);
                            }

                            // Check-in runs for every locale file, whether or not anything was
                            // checked out or created.
                            scmInterface.CheckIn();


                            // add result messages
                            if (resultDelegate != null)
                            {
                                // A successful write is reported with the result item's initial
                                // Result value.
                                resultDelegate(result);
                            }

                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            // Per-file failures are reported and the loop moves on to the next
                            // locale. With no delegate they are dropped.
                            if (resultDelegate != null)
                            {
                                result.Result = ResourceStorageOperationResult.Error;
                                result.Message = ex.Message;
                                resultDelegate(result);
                            }
                        }

                        catch (DirectoryNotFoundException ex)
                        {
                            if (resultDelegate != null)
                            {
                                result.Result = ResourceStorageOperationResult.Error;
                                result.Message = ex.Message;
                                resultDelegate(result);
                            }
                        }
                        catch (SCMException ex)
                        {
                            if (resultDelegate != null)
                            {
                                result.Result = ResourceStorageOperationResult.Error;
                                // The message names the file reported by the source-control
                                // exception, which may differ from the result's resx name.
                                result.Message = string.Format(Resources.txt_SCMIntegrationError, ex.Filename, ex.Message);
                                resultDelegate(result);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (resultDelegate != null)
                            {
                                result.Result = ResourceStorageOperationResult.Error;
                                result.Message = ex.Message;
                                resultDelegate(result);
                            }

                        }

                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Built with the parameterless constructor, so nothing is re-read from disk. Items are
        /// cloned through ResourceItemList.Clone and locales are copied into a new list, so changes
        /// to the clone's lists do not touch this project.
        /// </summary>
        public override object Clone()
        {
            VSAspDotNetCoreLocalizationProject clone = new VSAspDotNetCoreLocalizationProject
            {
                _visualStudioProjectFilename = _visualStudioProjectFilename,
                _resourcesPath = _resourcesPath,
                _autoDoNotTranslate = _autoDoNotTranslate,
                InvariantLocale = InvariantLocale,
                _allowEditingInvariant = _allowEditingInvariant,
                _changed = _changed,
                _name = _name,
                _assemblyName = _assemblyName,
                _rootNamespace = _rootNamespace,
                _assemblyType = _assemblyType,
                _projectType = _projectType,
                _items = _items.Clone() as ResourceItemList,
                _locales = new List<string>()
            };
            _locales.ForEach((l) => { clone._locales.Add((l.Clone() as string)); });
            clone._projectProgrammingLanguage = _projectProgrammingLanguage;

            return clone;
        }

        /// <summary>
        /// Only records the new path and raises the change event. This method does not re-read
        /// resources; SynchronizeAsync picks up the new file's contents.
        /// </summary>
        public void SetVSProjectFile(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }

            _visualStudioProjectFilename = filename;
            _changed = true;
            FireHasChanged();
        }

        /// <summary>
        /// An empty path is rejected, so the resources path cannot be cleared through this method;
        /// the dialog skips the call when its field is blank.
        /// </summary>
        public void SetResourcesPath(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (path.Trim().Length == 0)
            {
                throw new ArgumentException("path cannot be empty string");
            }

            _resourcesPath = path;
            _changed = true;
            FireHasChanged();
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Expects a path usable as-is; both callers first combine a relative path with the
        /// solution folder.
        /// </summary>
        protected void ReadProjectInfo(string projectFilename)
        {
            _assemblyName = VisualStudioProjectIO.GetAssemblyName(projectFilename);
            _assemblyType = VisualStudioProjectIO.GetAssemblyType(projectFilename);
            _rootNamespace = VisualStudioProjectIO.GetRootNamespace(projectFilename);
            _projectType = VisualStudioProjectIO.GetProjectType(projectFilename);

            _projectProgrammingLanguage = VisualStudioProjectIO.GetProjectProgrammingLanguage(projectFilename);
        }

        /// <summary>
        /// The filename goes into a local copy so GetResourceFiles can make it absolute without
        /// changing the stored relative path.
        /// </summary>
        private void ReadVSProjectResourceItems(ResourceItemList items, List<string> locales)
        {

            string visStudioProjectFilename = _visualStudioProjectFilename;
            List<ResourceFile> resourceFiles = GetResourceFiles(ref visStudioProjectFilename);

            foreach (ResourceFile resourceFile in resourceFiles)
            {

                try
                {
                    // use given resources folder name (if any) or
                    // use actual path of project file

                    string folder = (string.IsNullOrWhiteSpace(ResourcesPath)) ? Path.GetDirectoryName(visStudioProjectFilename) : Path.Combine(Path.GetDirectoryName(visStudioProjectFilename), ResourcesPath);

                    // Adds the file's entries to the given list, leaving out anything in
                    // _excludedItems.
                    ResourceFileIO.ReadResourceFile(
                        items,
                        resourceFile.Filename,
                        folder,
                        resourceFile.Namespace,
                        resourceFile.ClassName,
                        resourceFile.BuildAction,
                        _excludedItems);
                }

                catch (UnauthorizedAccessException ex)
                {
                    // I/O and format errors become project exception types that carry the resource
                    // file name; other exceptions pass through unchanged.
                    throw new FileAccessException(ex.Message, resourceFile.Filename);
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    throw new FileNotFoundException(ex.Message, resourceFile.Filename);
                }

                catch (DirectoryNotFoundException ex)
                {
                    throw new FileNotFoundException(ex.Message, resourceFile.Filename);
                }

                catch (SerializationException ex)
                {
                    throw new FileReadException(ex.Message, resourceFile.Filename);
                }
                // A file's locale is recorded only after the file was read without error, and only
                // once.
                if (!locales.Contains(resourceFile.Locale))
                {
                    locales.Add(resourceFile.Locale);
                }
            }

            // remove resources that contain only a locale file
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i].GetLocaleItem("") == null)
                {
                    items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The ref parameter hands the resolved absolute path back to the caller. A relative path
        /// with no saved solution throws, because there is no folder to resolve it against.
        /// </summary>
        private List<ResourceFile> GetResourceFiles(ref string filename)
        {
            try
            {
                if (!string.IsNullOrEmpty(filename) && (Path.IsPathRooted(filename) == false))
                {
                    if (SolutionManager.Instance.SolutionFilename == null)
                    {
                        throw new FileNotFoundException(Resources.err_SaveProjectsFirstForRelativePaths, "");
                    }
                    // relative path to visual studio project file - use solution folder to locate
                    filename = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), filename);
                }
                // ResourcesPath goes to the .NET Core project reader along with the resolved
                // project path.
                return VisualStudioProjectDotNetCoreIO.GetProjectResourceFiles(filename, ResourcesPath);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }

            catch (System.IO.FileNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, filename);
            }

            catch (DirectoryNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, filename);
            }
        }


        #endregion
    }
}
