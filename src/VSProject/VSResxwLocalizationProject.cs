/*
 * Builds a localization project from the .resw resource files that a Visual Studio project lists,
 * and keeps it in step with that project. The constructor and SynchronizeAsync both read the
 * resource files into an item list and a locale list through ReadVSProjectResourceItems. When
 * _autoDoNotTranslate is set they then run ScanAutoDoNotTranslate, and finally they read assembly
 * and namespace metadata with ReadProjectInfo. Relative project paths are resolved against the
 * directory of SolutionManager.Instance.SolutionFilename. UpdateResourceFiles writes the items
 * back per resource file and per locale, wrapping each write in checkout, create and check-in
 * calls on the supplied SCM interface.
 */
using System;
using System.Xml;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Babylon.LocalizationSolution;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;
using Babylon.Properties;

namespace Babylon.VSProject
{
	/// <summary>
	/// A localization project that tracks parts of a visual studio project for localizable resources
	/// </summary>
	[Serializable()]
	[XmlRoot("Project")]
	public class VSResxwLocalizationProject : LocalizationProject
	{
		#region Fields

		/// <summary>
		/// Stored exactly as given and may be relative; every reader resolves it against the
		/// solution directory, and the Filename override exposes the same field.
		/// </summary>
		protected string _visualStudioProjectFilename;
		private string _assemblyName;
		private string _rootNamespace;
		private ProjectType _projectType;
		private AssemblyType _assemblyType;
		private string _formPreviewAssemblyPath;

		/// <summary>
		/// Defaults to true, so the parameterless constructor and deserialized projects keep it on
		/// unless the AutoDoNotTranslate attribute says otherwise.
		/// </summary>
		protected bool _autoDoNotTranslate = true;
		[XmlAttribute("AutoDoNotTranslate")]
		public bool AutoDoNotTranslate { get { return _autoDoNotTranslate; } set { _autoDoNotTranslate = value; } }
		protected bool _allowEditingInvariant = true;

		// The folder containing the invariant resources.
		private string _resourcesPath;

		#endregion // Fields

		#region Properties

		/// <summary>
		/// The path to the VS project file
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("VisualStudioProjectFilename")]
		public string VisualStudioProjectFilename
		{
			get
			{
				return _visualStudioProjectFilename;
			}
			set
			{
				_visualStudioProjectFilename = value;
			}
		}

		/// <summary>
		/// The debug dir of the project where the preview assemlby sits.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("FormPreviewAssemblyPath")]
		public string FormPreviewAssemblyPath
		{
			get
			{
				return _formPreviewAssemblyPath;
			}
			set
			{
				_formPreviewAssemblyPath = value;
			}
		}

		#endregion // Properties

        #region Methods
		/// <summary>
		/// Set VS project path
		/// </summary>
		/// <param name="filename"></param>
		public void SetVSProjectFile(string filename)
		{
			// Only the stored path changes and listeners are notified; items and locales are not
			// re-read here, so they stay those of the previous project until SynchronizeAsync
			// runs.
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
		#endregion // Methods

		#region Constructor
		public VSResxwLocalizationProject(
			String visualStudioProjectFilename,
			string resourcePath,
			bool autoDoNotTranslate,
			string invariantLocale,
			bool allowEditingInvariant)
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
			// InvariantLocale must be assigned before ReadVSProjectResourceItems, because both
			// GetResourceFiles and ReadResourceFileResw receive it.
			InvariantLocale = invariantLocale;
			_allowEditingInvariant = allowEditingInvariant;
			// For example, "App\App.csproj" gives the name "App".
			_name = Path.GetFileNameWithoutExtension(_visualStudioProjectFilename);
			_resourcesPath = resourcePath;

			// read items from vs project
			// fill _locales
			// fill resource items
			ReadVSProjectResourceItems(_items, _locales);

			if (_autoDoNotTranslate)
			{
				ScanAutoDoNotTranslate();
			}

			// GetResourceFiles resolved only its own copy of the path, so the path is resolved
			// again here. For example, "App\App.csproj" with solution "C:\src\Sol.sln" becomes
			// "C:\src\App\App.csproj".
			var absoluteFilenameString = _visualStudioProjectFilename;
			if (!string.IsNullOrEmpty(absoluteFilenameString) && !Path.IsPathRooted(absoluteFilenameString))
			{
				absoluteFilenameString = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), absoluteFilenameString);
			}

			ReadProjectInfo(absoluteFilenameString);

			_changed = true;
			Initialize();
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, and Clone uses it too; it reads
		/// nothing, so every field keeps its default until it is set.
		/// </summary>
		public VSResxwLocalizationProject()
		{
		}

		#endregion // Constructor

		#region Overrides

		[XmlIgnore()]
		public override string Filename
		{
			get
			{
				return _visualStudioProjectFilename;
			}
			set
			{
                // An empty string is also rejected with ArgumentNullException; unlike
                // SetVSProjectFile, this setter accepts whitespace-only values and raises no
                // change notification.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentNullException("value");

				_visualStudioProjectFilename = value;
			}
		}

		/// <summary>
		/// The path to the invariant localization files
		/// </summary>
		[XmlAttribute("ResourcesPath")]
		public string ResourcesPath
		{
			get
			{
				return _resourcesPath;
			}
			set
			{
				_resourcesPath = value;
			}
		}

		/// <summary>
		/// Runs synchronously and returns an already completed task. It reads the project afresh
		/// into separate lists and merges them into _items, so existing item objects are updated
		/// rather than replaced.
		/// </summary>
		public override Task SynchronizeAsync()
		{
			// Reload the resources from the visual studio project
			var latestItems = new ResourceItemList();
			var latestLocales = new List<string>();

			ReadVSProjectResourceItems(latestItems, latestLocales);

			try
			{
				// Merging is kept out of the undo history; the finally block turns undo back on
				// and clears the history even if the merge throws.
				_items.UndoActive = false;

				// Synchronize the items read from the resource files with the current collection.
				var comparer = new ResourceItemComparerByFilenameAndName();

				// Add or update the items.
				foreach (ResourceItem latestItem in latestItems)
				{
					// BinarySearch with this comparer assumes _items is ordered by filename then
					// name. On a miss, ~i is the insertion point that keeps that order: a result
					// of -3 gives index 2.
					var i = _items.BinarySearch(latestItem, comparer);

					if (i >= 0)
						_items[i].Update(latestItem);
					else
					{
						// In case the neutral entry is missing, do not add new entries.
						// Removing such entries from within this function as opposed to when reading from the project file,
						// prevents unnecessarily writing the project file while the neutral settings still determine the locale mechanism.
						if (latestItem.IsInvariantPresent())
							_items.Insert(~i, latestItem);
					}
				}

				// Remove items that have disappeared.
				for (var i = _items.Count - 1; i >= 0; i--)
				{
					// The owner is reassigned on every item, including ones just inserted, before
					// its membership in latestItems is checked.
					_items[i].Project = this;

					// The loop runs backwards so RemoveAt never shifts an index that has not been
					// visited yet.
					if (latestItems.BinarySearch(_items[i], comparer) < 0)
						_items.RemoveAt(i);
				}

				// Merge the locales list.
				foreach (string locale in latestLocales)
				{
					// Locales are only ever added here, so a locale whose files have disappeared
					// stays in _locales.
					if (!_locales.Contains(locale))
						_locales.Add(locale);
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

			var absoluteFilenameString = _visualStudioProjectFilename;
			if (!string.IsNullOrEmpty(absoluteFilenameString) && !Path.IsPathRooted(absoluteFilenameString))
			{
				absoluteFilenameString = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), absoluteFilenameString);
			}

			ReadProjectInfo(absoluteFilenameString);

			_changed = true;
			FireHasChanged();

			return Task.CompletedTask;
		}

		/// <summary>
		/// Fills the caller's lists, which lets SynchronizeAsync read into fresh lists and compare.
		/// Read failures are rethrown as project exception types that carry the failing resource
		/// file's name.
		/// </summary>
		private void ReadVSProjectResourceItems(ResourceItemList items, List<string> locales)
		{
			var absoluteFilenameString = _visualStudioProjectFilename;
			// The ref argument comes back as the absolute project path, whose directory is then
			// the base folder for every ReadResourceFileResw call.
			var resFiles = GetResourceFiles(ref absoluteFilenameString, InvariantLocale);
			foreach (ResourceFile resFile in resFiles)
			{
				try
				{
					// Read the resource file
					ResourceFileIO.ReadResourceFileResw(
						items,
						resFile.Filename,
						Path.GetDirectoryName(absoluteFilenameString),
						resFile.FolderPath,
						resFile.Namespace,
						resFile.ClassName,
						resFile.BuildAction,
						_excludedItems,
						this.InvariantLocale);
				}
				catch (UnauthorizedAccessException e)
				{
					throw new FileAccessException(e.Message, resFile.Filename);

				}
				catch (System.IO.FileNotFoundException e)
				{
					throw new FileNotFoundException(e.Message, resFile.Filename);
				}
				catch (DirectoryNotFoundException e)
				{
					throw new FileNotFoundException(e.Message, resFile.Filename);
				}
				catch (SerializationException e)
				{
					throw new FileReadException(e.Message, resFile.Filename);
				}

				// Each file's locale is recorded once, in the order its first file appears.
				if (!locales.Contains(resFile.Locale))
				{
					locales.Add(resFile.Locale);
				}
			}

			// Remove items that have no invariant part.
			for (var i = items.Count - 1; i >= 0; i--)
			{
				// Iterating backwards keeps RemoveAt from skipping the element that moves into the
				// freed slot.
				if (items[i].GetLocaleItem("") == null)
					items.RemoveAt(i);
			}
		}

		/// <summary>
		/// Resolves a relative project path in place, for the caller's use as well. Relative paths
		/// need a saved solution; without one it throws FileNotFoundException with the
		/// SaveProjectsFirstForRelativePaths message.
		/// </summary>
		private static List<ResourceFile> GetResourceFiles(ref string filename, string invariantLocale)
		{
			try
			{
				if (!string.IsNullOrEmpty(filename) && !Path.IsPathRooted(filename))
				{
					if (SolutionManager.Instance.SolutionFilename == null)
						throw new FileNotFoundException(Resources.err_SaveProjectsFirstForRelativePaths, "");
					else
						filename = Path.Combine(Path.GetDirectoryName(SolutionManager.Instance.SolutionFilename), filename);
				}
				return VisualStudioProjectIO.GetProjectResWResourceFiles(filename, invariantLocale);
			}
			catch (UnauthorizedAccessException e)
			{
				throw new FileAccessException(e.Message, filename);
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw new FileNotFoundException(e.Message, filename);
			}
			catch (DirectoryNotFoundException e)
			{
				throw new FileNotFoundException(e.Message, filename);
			}
		}

		/// <summary>
		/// Reads each metadata value from the project file separately; callers run it after the
		/// resources so that these fields match the file as it is now.
		/// </summary>
		protected void ReadProjectInfo(string projectFilename)
		{
			_assemblyName = VisualStudioProjectIO.GetAssemblyName(projectFilename);
			_assemblyType = VisualStudioProjectIO.GetAssemblyType(projectFilename);
			_rootNamespace = VisualStudioProjectIO.GetRootNamespace(projectFilename);
			_projectType = VisualStudioProjectIO.GetProjectType(projectFilename);
			_projectProgrammingLanguage = VisualStudioProjectIO.GetProjectProgrammingLanguage(projectFilename);
		}

		public override ProjectCapabilities Capabilities
		{
			get
			{
				// A fixed set of flags, the same for every instance of this project type.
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
		/// Rejects whitespace-only paths and notifies listeners, whereas the ResourcesPath setter
		/// stores any value silently.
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

		public override void UpdateResourceFiles(List<string> locales, string solutionFilename, List<string> updateFileList, string destinationPath, ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
		{
			if (locales == null)
			{
				throw new ArgumentNullException("locales");
			}
			// An empty locale list returns before any file or SCM call.
			if(locales.Count < 1)
			{ return; }

			List<ResourceItemList> items = ResourceItemListTools.GetAllResourceItemsGroupedByFilename(_items);

			foreach (ResourceItemList resourceItems in items)
			{
				//Set the destination path to locate on the folder node in the project.
				string destPath;
				if (destinationPath == null)
				{
					// For example, project "App\App.csproj" with solution "C:\src\Sol.sln" gives
					// destPath "C:\src\App".
					destPath = Path.GetDirectoryName(_visualStudioProjectFilename);

					if (destPath != null && !Path.IsPathRooted(destPath))
					{
						destPath = Path.Combine(Path.GetDirectoryName(solutionFilename), destPath);
					}
				}
				else
				{
					destPath = destinationPath;
				}
				if (updateFileList == null || updateFileList.Count(item => item.ToLower() == resourceItems[0].ResourceName.ToLower()) >= 1)
				{
					foreach (string strLocale in locales)
					{
						// These checks sit outside the try, so an invalid or unknown locale throws
						// out of the method and stops all remaining groups instead of being
						// reported through resultDelegate.
						if (!GlobalizationTools.Instance.IsValidLocale(strLocale))
						{
							throw new Exception(String.Format(Resources.err_InvalidLocale, strLocale));
						}
						if (!_locales.Contains(strLocale))
						{
							throw new Exception(String.Format(Resources.err_LocaleNotFound, strLocale));
						}

						// create the current operation result
						ResourceStorageOperationResultItem currentResult = new ResourceStorageOperationResultItem(ResourceFileIO.GetLocaleResXFileName(resourceItems[0].ResourceName, strLocale));
						currentResult.ProjectName = this.Name;

						try
						{
							if (!Directory.Exists(Path.Combine(destPath, ResourcesPath, string.IsNullOrWhiteSpace(strLocale) ? InvariantLocale : strLocale)))
							{
								Directory.CreateDirectory(Path.Combine(destPath, ResourcesPath, string.IsNullOrWhiteSpace(strLocale) ? InvariantLocale : strLocale));
							}
							string filename = Path.Combine(ResourcesPath, ResourceFileIO.GetLocaleResWFileName(resourceItems[0].ResourceName, string.IsNullOrWhiteSpace(strLocale) ? InvariantLocale : strLocale));
							string fullFilename = Path.Combine(destPath, filename);
							bool isNewFile = false;
							// An existing file is checked out only when this locale has content. A
							// missing file is flagged so that it is registered with SCM after it
							// has been written.
							if (!resourceItems.IsEmptyLocale(strLocale))
							{
								if (File.Exists(fullFilename))
								{
									scmInterface.CheckOut(this.Filename, fullFilename);
								}
								else
								{
									// we assume that the file created is new
									isNewFile = true;
								}
							}

							ResourceFileIO.UpdateResourceFileResw(filename, destPath, resourceItems, strLocale);

							// In case file is created after resource is added.
							if (isNewFile)
							{
								scmInterface.Create(this.Filename, fullFilename);
							}
							// Check-in happens after each file, not once per batch.
							scmInterface.CheckIn();

							if (resultDelegate != null)
							{
								resultDelegate(currentResult);
							}
						}
						catch (UnauthorizedAccessException e)
						{
							// Update the result
							if (resultDelegate != null)
							{
								// The failure is reported and the loop moves on to the next
								// locale; without a resultDelegate the error is dropped.
								currentResult.Result = ResourceStorageOperationResult.Error;
								currentResult.Message = e.Message;

								resultDelegate(currentResult);
							}
						}
						catch (DirectoryNotFoundException e)
						{
							// Update the result
							if (resultDelegate != null)
							{
								currentResult.Result = ResourceStorageOperationResult.Error;
								currentResult.Message = e.Message;

								resultDelegate(currentResult);
							}
						}
						catch (SCMException e)
						{
							// Update the result
							if (resultDelegate != null)
							{
								currentResult.Result = ResourceStorageOperationResult.Error;
								// The message combines the file and text that the SCM exception
								// carries.
								currentResult.Message = String.Format(Resources.txt_SCMIntegrationError, e.Filename, e.Message);

								resultDelegate(currentResult);
							}
						}
						catch (Exception e)
						{
							// Update the result
							if (resultDelegate != null)
							{
								currentResult.Result = ResourceStorageOperationResult.Error;
								currentResult.Message = e.Message;

								resultDelegate(currentResult);
							}
						}
					}
				}
			}
		}

		public override object Clone()
		{
			// Copies the field values onto a fresh instance. The item list is cloned and the
			// locale list is rebuilt, so the clone gets its own list objects.
			VSResxwLocalizationProject newClone = new VSResxwLocalizationProject();
			{
				newClone._visualStudioProjectFilename = _visualStudioProjectFilename;
				newClone._autoDoNotTranslate = _autoDoNotTranslate;
				newClone.InvariantLocale = this.InvariantLocale;
				newClone._allowEditingInvariant = _allowEditingInvariant;
				newClone._changed = this._changed;
				newClone._name = _name;
				newClone._assemblyName = _assemblyName;
				newClone._rootNamespace = _rootNamespace;
				newClone._assemblyType = _assemblyType;
				newClone._projectType = _projectType;
	            newClone._formPreviewAssemblyPath = _formPreviewAssemblyPath;
				newClone._items = (ResourceItemList)_items.Clone();
				newClone._locales = new List<string>();
				_locales.ForEach((l) => newClone._locales.Add((string)l.Clone()));
				newClone._projectProgrammingLanguage = _projectProgrammingLanguage;
			}
			return newClone;
        }
		#endregion // Overrides
	}
}
