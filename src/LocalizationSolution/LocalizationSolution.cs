/*
 * Holds a set of localization projects as one XML-serialized solution and keeps them consistent:
 * locales, the invariant locale and the undo history are shared across all projects. Adding a
 * project runs InitializeProject, merges locales both ways in SynchLocales and re-sorts the list
 * by name. Locale add, remove, swap and copy, statistics, resource updates and synchronization are
 * passed on to each project in turn. Solution edits set _changed and raise HasChanged, project
 * edits reach HasChanged through the handler attached in InitializeProject, and Changed combines
 * both. Per-solution defaults for locales and directories live in application settings as
 * comma-joined strings keyed by the solution name, and translation packages are built as trimmed
 * clones of this solution.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Serialization;
using Babylon;
using Babylon.AngularProject;
using Babylon.VSAspDotNetCoreLocalizationProject;
using Babylon.LocAssemblyProject;
using System.IO;
using System.Threading.Tasks;
using Babylon.CopyToLocale;
using Babylon.GenericProject;
using Babylon.Outsourcing;
using Babylon.SCMIntegration;
using Babylon.VSProject;
using Babylon.Preview;
using Babylon.Properties;

namespace Babylon.LocalizationSolution
{
	/// <summary>
	/// solution class
	/// </summary>
    [Serializable()]
    [XmlRoot("LocalizationSolution")]
    public class LocalizationSolution : Solution
    {
        #region Members

        /// <summary>
        /// Set by the Name property and the constructor. It is also the key for default locales and
        /// directories in settings, so after a rename those lookups no longer find the entries
        /// saved under the old name.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// Replaced by a newly sorted list on each AddProject. Most methods cast every entry to
        /// LocalizationProject, so an entry of any other type would fail those casts.
        /// </summary>
        private List<Project> _projects = new List<Project>();
	    /// <summary>
	    /// Stored as an attribute. CreateTranslationPackage builds packages with this flag and
	    /// _allowEditingInvariant both false.
	    /// </summary>
	    protected bool _autoDoNotTranslate = true;
	    protected bool _allowEditingInvariant = true;
        protected bool _removeOrphanedStrings = true;
        /// <summary>
        /// Only the InvariantLocale setter pushes this value to the projects. The constructor
        /// assigns the field directly.
        /// </summary>
        private string _invariantLocale;
        /// <summary>
        /// Rebuilt from scratch by GeneratePreviewData. It is not written to the solution file,
        /// because PreviewData is marked XmlIgnore.
        /// </summary>
        private IList<PreviewDataItem> _previewData = new List<PreviewDataItem>();

        #region _filename

        private string _filename;

        #endregion // _filename

        /// <summary>
        /// The solution's own dirty flag. Changed also reports true when any project is changed,
        /// and ClearChanged resets both levels.
        /// </summary>
        private bool _changed;

        /// <summary>
        /// A single instance is given to every project's item list in InitializeProject, so undo
        /// and redo form one history across all projects.
        /// </summary>
        private UndoManager _undoManager = new UndoManager();
        
        # region _isTranslationPackage
        private bool _isTranslationPackage;
        # endregion // _isTranslationPackage

        #region _gridLayoutXml

        private string _gridLayoutXml = "";

        #endregion // _gridLayoutXml

        #region _dockManagerLayoutXml

        private string _dockManagerLayoutXml = "";

        #endregion // _dockManagerLayoutXml

        #region _translationJobs

        /// <summary>
        /// Jobs may repeat, because AddTranslationJob does not check for an existing job, while
        /// lookups by Id return the first match.
        /// </summary>
        private List<TranslationJob> _translationJobs = new List<TranslationJob>();

        #endregion // _translationJobs

        #region _customCultures

        /// <summary>
        /// CreateTranslationPackage copies these culture references into each package it builds.
        /// </summary>
        private List<Culture> _customCultures = new List<Culture>();

        #endregion // _customCultures

        #endregion // Members

        #region Events

        public delegate void ProjectAddedHandler(object sender, ProjectAddedEventArgs e);

        /// <summary>
        /// Raised by AddProject after HasChanged, once the new project is initialized, merged and
        /// sorted into place.
        /// </summary>
        public event ProjectAddedHandler OnProjectAdded;

        public override string Name 
        {
            get { return (_name); }

            set
            {
                _name = value;
                _changed = true;
                FireHasChanged();
            }
        }

        [XmlIgnore]
        public List<string> Locales
        {
            // Builds a new list on each call as the union of all projects' locales, in first-seen
            // order. For example, projects with {de, fr} and {fr, ja} give {de, fr, ja}. Because
            // the list is fresh, callers may add or remove project locales while enumerating it.
            get
            {
                List<string>  locales = new List<string>();

                foreach( var project in _projects )
                {
                    foreach( string locale in ((LocalizationProject)project).Locales )
                    {
                        if (!locales.Contains(locale))
                        {
                            locales.Add(locale);
                        }
                    }
                }

                return locales;
            }
        }

        [XmlIgnore]
        public ResourceItemList Items
        {
            get
            {
                // Concatenates every project's items into a new list in project order. Items are
                // not de-duplicated.
                ResourceItemList items = new ResourceItemList();

                foreach( LocalizationProject lp in _projects )
                {
                    items.AddRange( lp.Items );
                }

                return (items);
            }
        }

        [XmlIgnore]
        public IList<PreviewDataItem> PreviewData { get { return _previewData; } }

        /// <summary>
        /// XmlSerializer fills this getter-only list when a solution is loaded. Projects read that
        /// way are not wired to the solution until Initialize is called.
        /// </summary>
        [XmlArray("Projects")]
        [XmlArrayItem("Project")]
        public override List<Project> Projects
        {
            get { return (_projects); }
        }

        [XmlAttribute("AutoDoNotTranslate")]
        public bool AutoDoNotTranslate
        {
            get { return (_autoDoNotTranslate); }

            set
            {
                _autoDoNotTranslate = value;
                _changed = true;
                FireHasChanged();
            }
        }

		[XmlAttribute( "InvariantLocale" )]
		public string InvariantLocale
		{
			get { return ( _invariantLocale ); }

			set
			{
				_invariantLocale = value;
				// Pushes the new value to every project so that all projects agree with the
				// solution.
				_projects.ForEach( p => ((LocalizationProject)p).InvariantLocale = _invariantLocale );
				_changed = true;
				FireHasChanged();
			}
		}

        # region IsTranslationPakcage

        /// <summary>
        /// Set on solutions produced by CreateTranslationPackage.
        /// </summary>
        [XmlAttribute("IsTranslationPackage")]
        public bool IsTranslationPackage
        {
            get { return _isTranslationPackage; }

            set
            {
                _isTranslationPackage = value;
                _changed = true;
                FireHasChanged();
            }
        }

        # endregion // IsTranslationPakcage

        [XmlAttribute("AllowEditingInvariant")]
        public bool AllowEditingInvariant
        {
            get { return _allowEditingInvariant; }

            set
            {
                _allowEditingInvariant = value;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// XmlSerializer reads and writes the attribute name exactly as spelled here. A file only
        /// supplies this flag on load when its attribute uses the same spelling.
        /// </summary>
        [XmlAttribute("RemoveOrhpanedStrings")]
        public bool RemoveOrphanedStrings
        {
            get { return _removeOrphanedStrings; }

            set
            {
                _removeOrphanedStrings = value;
                _changed = true;
                FireHasChanged();
            }
        }

        [XmlIgnore]
        public override string Filename
        {
            get { return _filename; }

            set
            {
                // Empty strings are rejected as well as null. This value is later passed to
                // project resource updates and used as the origin path for preview data.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }
                
                _filename = value;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// The layout strings are saved as XML attributes of the solution. Like the other setters,
        /// this one marks the solution changed.
        /// </summary>
        [XmlAttribute("GridLayoutXml")]
        public string GridLayoutXml
        {
            get { return (_gridLayoutXml); }
            
            set
            {
                _gridLayoutXml = value;
                _changed = true;
                FireHasChanged();
            }
        }

        [XmlAttribute("DockManagerLayoutXml")]
        public string DockManagerLayoutXml
        {
            get { return (_dockManagerLayoutXml); }

            set
            {
                _dockManagerLayoutXml = value;
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// Getter-only list that XmlSerializer fills on load. Code changes it through
        /// AddTranslationJob and the RemoveTranslationJob overloads.
        /// </summary>
        [XmlArray("TranslationJobs")]
        [XmlArrayItem("job")]
        public List<TranslationJob> TranslationJobs
        {
            get { return (_translationJobs); }
        }

        [XmlArray("CustomCultures")]
        [XmlArrayItem("culture")]
        public List<Culture> CustomCultures
        {
            get { return (_customCultures); }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It leaves the name empty, the
        /// invariant locale null and _changed false.
        /// </summary>
        public LocalizationSolution()
            :base()
        {
        }

        public LocalizationSolution(string name, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
            : base()
		{
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            
            // Whitespace-only names are rejected as well as empty ones.
            if (name.Trim().Length == 0)
			{
                throw new ArgumentException("name cannot be empty string");
			}

            if (invariantLocale.IsEmptyString())
            {
                throw new ArgumentException("invariantLocale must be set");
            }

			_name = name;
			_invariantLocale = invariantLocale;
			_autoDoNotTranslate = autoDoNotTranslate;
			_allowEditingInvariant = allowEditingInvariant;
			// A newly built solution starts as changed, so Changed returns true until ClearChanged
			// runs.
			_changed = true;
		}

        /// <summary>
        /// Call this after deserialization and before any edit or undo, so each loaded project is
        /// initialized and wired into the solution.
        /// </summary>
        public override void Initialize()
        {
            _projects.ForEach(p => InitializeProject(p));
        } 

        /// <summary>
        /// Wires one project into the solution. It initializes the project, forwards its HasChanged
        /// to this solution's HasChanged, points each item back at its owning project and gives the
        /// item list the shared UndoManager. Undo and Redo rely on item.Project being set here.
        /// AddProject and SynchronizeAsync call this method too.
        /// </summary>
        private void InitializeProject(Project p)
        {
            p.Initialize();
            ((LocalizationProject)p).HasChanged += new EventHandler(LocalizationSolution_HasChanged);
            ((LocalizationProject)p).Items.ForEach(i => i.Project = (LocalizationProject)p);
            ((LocalizationProject)p).Items.UndoManager = _undoManager;
        }
        #endregion

		/// <summary>
		/// Return true, if this solution has changed.
		/// </summary>
        [XmlIgnore]
		public override bool Changed
		{
            get
            {
                // Starts from the solution's own flag and ORs in each project's flag. Once the
                // result is true, later projects are not queried.
                bool changed = _changed;
				
                foreach( Project p in _projects )
                {
                    changed = changed || p.Changed;
                }

                return (changed);
            }
		}

		public event EventHandler HasChanged;
		private void FireHasChanged()
		{
			if( HasChanged != null )
			{
				HasChanged(this, new EventArgs());
			}
		}

        private void FireOnProjectAdded(LocalizationProject project)
        {
            OnProjectAdded?.Invoke(this, new ProjectAddedEventArgs(project));
        }

        /// <summary>
        /// Clears the changed flag on this object.
        /// </summary>
        public void ClearChanged()
        {
            // Projects are cleared first, then the solution's own flag. HasChanged is not raised.
            _projects.ForEach( p => p.ClearChanged() );
            _changed = false;
        }

		/// <summary>
		/// Adds a project to the current solution
		/// </summary>
		/// <param name="project">project to add</param>
		public void AddProject( LocalizationProject project )
		{
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            // The first duplicate check compares filenames and the second compares names, both
            // case-insensitively. Either match throws before the project is touched.
            if (IsProjectAlreadyInSolution(project))
            {
                throw new Exception("Project already included in solution!");
            }

            if (IsProjectWithSameNameAlreadyInSolution(project.Name))
            {
                throw new Exception("Project with the same name already in solution!");
            }
            
            // The project is initialized before it joins the list, so its change events and undo
            // wiring are already in place when SynchLocales adds locales to it.
            InitializeProject(project);

            _projects.Add(project);

		    // Runs after the add, so Locales already includes this project's own locales. See
		    // SynchLocales for the two-way merge.
		    SynchLocales(project);

            // Replaces the list with a new sorted instance, so a List obtained earlier from
            // Projects no longer follows the solution.
            _projects = _projects.OrderBy(p => p.Name).ToList();

            _changed = true;
			FireHasChanged();
            
            FireOnProjectAdded(project);
		}

		/// <summary>
		/// Removes a project from the current solution
		/// </summary>
		/// <param name="project">project to remove</param>
		public void RemoveProject( LocalizationProject project )
		{
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            // Membership is tested with List.Contains, which uses the project's Equals. AddProject
            // instead compares filenames.
            if (!_projects.Contains(project))
            {
                throw new Exception("The project cannot be removed. The project is not part of the solution");
            }

            // The removed project keeps its locales, and the remaining projects are not adjusted.
            _projects.Remove(project);

			_changed = true;
			FireHasChanged();
		}

		/// <summary>
		/// Compares filenames case-insensitively through ToLower. AddProject uses this to refuse a
		/// second copy of the same file.
		/// </summary>
		public bool IsProjectAlreadyInSolution( LocalizationProject project )
		{
            return _projects.Exists( p => p.Filename.ToLower() == project.Filename.ToLower() );
		}

        public bool IsProjectWithSameNameAlreadyInSolution(string name)
        {
            return _projects.Exists(p => p.Name.ToLower() == name.ToLower());
        }

        public LocalizationProject GetProjectByFilename(string projectFilename)
        {
            if (string.IsNullOrEmpty(projectFilename))
            {
                throw new ArgumentNullException("projectFilename");
            }

            // Returns null when no filename matches, or when the matching entry is not a
            // LocalizationProject because of the as cast.
            return _projects.FirstOrDefault(p => p.Filename.ToLower() == projectFilename.ToLower()) as LocalizationProject;
        }

        public LocalizationProject GetProjectByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            return _projects.FirstOrDefault(p => p.Name.ToLower() == name.ToLower()) as LocalizationProject;
        }

        /// <summary>
        /// Only VSLocalizationProject instances are checked, so other project types never match any
        /// ProjectType.
        /// </summary>
        public bool ContainsProjectType(ProjectType type)
        {
            return _projects.Any(p => p is VSLocalizationProject && ((VSLocalizationProject)p).ProjectType == type);
        }

        /// <summary>
        /// True when at least one project is a VSLocalizationProject, whatever its ProjectType.
        /// </summary>
        public bool ContainsVSProject()
        {
            return _projects.Exists(p => p is VSLocalizationProject);
        }

        /// <summary>
        /// Two-way locale merge run when a project joins. First the project receives each solution
        /// locale it lacks, except the empty string; Locales already includes the new project
        /// because AddProject added it beforehand. Then each of the project's locales is pushed to
        /// every project, including the new one. For example, a solution with {de} and a new
        /// project with {fr} leaves both projects with {de, fr}.
        /// </summary>
        private void SynchLocales( LocalizationProject project )
        {
            foreach( string locale in Locales )
            {
                if( !project.Locales.Contains(locale) && locale != "")
                {
                    project.AddLocale(locale);
                }
            }

            // Each project type is cast separately before AddLocale. A type not in this chain
            // throws, and projects handled earlier in the loop may already have been changed by
            // then.
            foreach( string locale in project.Locales )
            {
                foreach( Project p in _projects )
                {
                    if( p is VSLocalizationProject )
                    {
                        if( !((VSLocalizationProject)p).Locales.Contains(locale) )
                        {
                            ((VSLocalizationProject)p).AddLocale(locale);
                        }
                    }
                    else if(p is GenericLocalizationProject)
                    {
                        if (!((GenericLocalizationProject)p).Locales.Contains(locale))
                        {
                            ((GenericLocalizationProject)p).AddLocale(locale);
                        }
                    }
                    else if (p is AngularLocalizationProject)
                    {
                        if (!((AngularLocalizationProject)p).Locales.Contains(locale))
                        {
                            ((AngularLocalizationProject)p).AddLocale(locale);
                        }
                    }
                    else if (p is VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject)
                    {
                        ((VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject)p).AddLocale(locale);                        
                    }
                    else if (p is VSResxwLocalizationProject)
                    {
                        if (!((VSResxwLocalizationProject)p).Locales.Contains(locale))
                        {
                            ((VSResxwLocalizationProject)p).AddLocale(locale);
                        }
                    }
                    else
                    {
                        throw new Exception("Unknown project type");
                    }
                }
            }

            // Done last, so the project ends up with the solution's invariant locale whatever the
            // merge did.
            project.InvariantLocale = InvariantLocale;
        }

        /// <summary>
        /// Forwards a project's change to the solution's listeners. The solution's own _changed
        /// flag is left alone, because Changed asks the projects directly.
        /// </summary>
        private void LocalizationSolution_HasChanged(object sender, EventArgs e)
        {
            FireHasChanged();
        }

        /// <summary>
        /// Adds the locale to each project that lacks it. The solution keeps no locale list of its
        /// own, so Locales reflects the result.
        /// </summary>
        public void AddLocale(string locale)
        {
            if (locale == null)
            {
                throw new ArgumentNullException("locale");
            }

            if (locale.Trim().Length == 0)
            {
                throw new ArgumentException("locale cannot be empty string");
            }

            foreach( LocalizationProject p in _projects )
            {
                if (!p.Locales.Contains(locale))
                {
                    p.AddLocale(locale);
                }
            }
        }

        /// <summary>
        /// Removes the locale from each project that has it. A locale that no project has is
        /// ignored without error.
        /// </summary>
        public void RemoveLocale(string locale)
        {
            if (locale == null)
            {
                throw new ArgumentNullException("locale");
            }

            if (locale.Trim().Length == 0)
            {
                throw new ArgumentException("locale cannot be empty string");
            }

            foreach( LocalizationProject p in _projects )
            {
                if( p.Locales.Contains(locale) )
                {
                    p.RemoveLocale(locale);
                }
            }
        }

        #region Default setting retrieval and saving...
        
        /// <summary>
        /// Gets the default set of locales that the user has selected for Resx exports.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetDefaultResxLocales()
        {
            // Each GetDefault method reads one settings collection and returns the entry keyed by
            // this solution's Name. See GetDefaultLocales for the format.
            return GetDefaultLocales(Settings.Default.DefaultResxLocales);
        }

        /// <summary>
        /// Gets the default set of locales that the user has selected for Assembly exports.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetDefaultAssembliesLocales()
        {
            return GetDefaultLocales(Settings.Default.DefaultAssembliesLocales);
        }

        /// <summary>
        /// Gets the default set of locales that the user has selected for File exports.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetDefaultFileExportLocales()
        {
            return GetDefaultLocales(Settings.Default.DefaultFileExportLocales);
        }

        /// <summary>
        /// Gets the default set of locales that the user has selected for Job generation.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetDefaultJobLocales()
        {
            return GetDefaultLocales(Settings.Default.DefaultJobLocales);
        }

        /// <summary>
        /// Retrieves the specified StringCollection in the passed in parameter and parses any locales defined for this solution.
        /// </summary>
        /// <param name="defaultLocales"></param>
        /// <returns></returns>
        private IEnumerable<string> GetDefaultLocales(StringCollection defaultLocales)
        {
            // Each settings entry has the form Name,locale1,locale2 and so on. For Name "Demo",
            // the entry "Demo,de-DE,fr-FR" yields de-DE and fr-FR. Only the first entry whose
            // first field equals Name exactly (case-sensitive) is used. No match, or a null
            // collection, gives an empty list.
            var locales = new List<string>();

            if (defaultLocales != null)
            {
                foreach (var settingString in defaultLocales)
                {
                    string[] splitLocales = settingString.Split(',');
                    if (splitLocales[0] == Name)
                    {
                        for (int i = 1; i < splitLocales.Length; i++)
                        {
                            locales.Add(splitLocales[i]);
                        }

                        break;
                    }
                }
            }


            return locales;
        }

        /// <summary>
        /// Sets the list of locales in the passed in parameter as the default resx export set for this solution.
        /// </summary>
        /// <param name="localesToSave"></param>
        public void SaveDefaultResxLocales(List<string> localesToSave)
        {
            // Each Save method gets its collection through a GetCurrent helper, which creates the
            // collection when it is missing, before writing.
            SaveDefaultLocales(localesToSave, GetCurrentDefaultResxLocalesSetting());
        }

        /// <summary>
        /// Sets the list of locales in the passed in parameter as the default resx assemblies set for this solution.
        /// </summary>
        /// <param name="localesToSave"></param>
        public void SaveDefaultAssembliesLocales(List<string> localesToSave)
        {
            SaveDefaultLocales(localesToSave, GetCurrentDefaultAssembliesLocalesSetting());
        }

        /// <summary>
        /// Sets the list of locales in the passed in parameter as the default job export set for this solution.
        /// </summary>
        /// <param name="localesToSave"></param>
        public void SaveDefaultJobLocales(List<string> localesToSave)        
        {
            SaveDefaultLocales(localesToSave, GetCurrentDefaultJobLocalesSetting());
        }

        /// <summary>
        /// Sets the list of locales in the passed in parameter as the default file export set for this solution.
        /// </summary>
        /// <param name="localesToSave"></param>
        public void SaveDefaultFileExportLocales(List<string> localesToSave)
        {
            SaveDefaultLocales(localesToSave, GetCurrentDefaultFileExportLocalesSetting());
        }
        

        /// <summary>
        /// Saves the default locales parameters into the passed in default locales collection and persists the settings.
        /// </summary>
        /// <param name="localesToSave"></param>
        /// <param name="currentDefaultLocales"></param>
        private void SaveDefaultLocales(List<string> localesToSave, StringCollection currentDefaultLocales)
        {
            // Copies the caller's list first, so inserting Name at the front does not change it.
            // The joined entry, for example "Demo,de-DE", replaces the first entry keyed by Name
            // or is appended. Settings are saved in either case.
            localesToSave = new List<string>(localesToSave);
            localesToSave.Insert(0, Name);
            for (int i = 0; i < currentDefaultLocales.Count; i++)
            {
                if (currentDefaultLocales[i].Split(',')[0] == Name)
                {
                    currentDefaultLocales[i] = string.Join(",", localesToSave);
                    Settings.Default.Save();
                    return;
                }
            }

            currentDefaultLocales.Add(string.Join(",", localesToSave));
            Settings.Default.Save();
        }

        /// <summary>
        /// Returns the default setting for resx exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultResxLocalesSetting()
        {
            // A null setting is replaced by an empty collection stored back into Settings, so
            // SaveDefaultLocales can always modify and append to it.
            if(Settings.Default.DefaultResxLocales == null)
            {
                Settings.Default.DefaultResxLocales = new StringCollection();
            }

            return Settings.Default.DefaultResxLocales;
        }

        /// <summary>
        /// Returns the default setting for assembly exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultAssembliesLocalesSetting()
        {
            if (Settings.Default.DefaultAssembliesLocales == null)
            {
                Settings.Default.DefaultAssembliesLocales = new StringCollection();
            }

            return Settings.Default.DefaultAssembliesLocales;
        }

        /// <summary>
        /// Returns the default setting for file exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultFileExportLocalesSetting()
        {
            if(Settings.Default.DefaultFileExportLocales == null)
            {
                Settings.Default.DefaultFileExportLocales = new StringCollection();
            }

            return Settings.Default.DefaultFileExportLocales;
        }

        /// <summary>
        /// Returns the default setting for job exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultJobLocalesSetting()
        {
            if (Settings.Default.DefaultJobLocales == null)
            {
                Settings.Default.DefaultJobLocales = new StringCollection();
            }

            return Settings.Default.DefaultJobLocales;
        }

        #endregion  //Default setting retrieval and saving...

        #region Statistics...

        /// <summary>
        /// Creates statistics records for the <see cref="LocalizationSolution"/> or the project
        /// the the user specifies.
        /// </summary>
        /// <param name="project">The project to create the statics file for.  If
        /// this value is null then the statistics for the entire solution will be returned</param>
        public List<StatisticsRecord> GetStatistics(LocalizationProject project)
        {
            // When a project is given, its records are returned as they are. Otherwise records are
            // merged by Locale across projects: the first record seen for a locale is kept, and
            // later records for that locale are passed to its AddRecord. For example, de from two
            // projects gives one de record.
            List<StatisticsRecord> records = new List<StatisticsRecord>();

            if (project != null)
            {
                records = project.GetStatistics();
            }
            else
            {
                foreach (Project p in _projects)
                {
                    foreach (StatisticsRecord r in ((LocalizationProject)p).GetStatistics())
                    {
                        // See if someone already contains this locale.                        
                        StatisticsRecord rec = records.Find(x => x.Locale == r.Locale);

                        if (rec != null)
                        {
                            rec.AddRecord(r);
                        }
                        else
                        {
                            records.Add(r);
                        }
                    }
                }
            }

            return records;
        }
        #endregion // #region Statistics

        /// <summary>
        /// Appends each project's own sorted list in project order, so the combined list is sorted
        /// only within each project.
        /// </summary>
        public List<string> GetResourceFilenamesSorted()
        {
            var filenames = new List<string>();

            foreach (LocalizationProject p in _projects)
            {
                filenames.AddRange(p.GetResourceFilenamesSorted());
            }

            return filenames;
        }

        public ResourceItemList GetItemsByProjectAndFilePath(ProjectAndFilePath projectAndFilePath)
        {
            if (projectAndFilePath == null)
            {
                throw new ArgumentNullException("projectAndFilePath");
            }

            // Three cases: a project and a path give that file's items, a project alone gives all
            // of its items, and no project gives every item in the solution through Items.
            if (projectAndFilePath.Project != null)
            {
                var itemList = ((LocalizationProject)projectAndFilePath.Project).Items;
                if (projectAndFilePath.Filepath != null)
                {
                    return ResourceItemListTools.GetResourceItemsByFilename(itemList, projectAndFilePath.Filepath);
                }
                else
                {
                    return itemList;
                }
            }
            else
            {
                return Items;
            }
        }

        #region IUndo Implementation

        /// <summary>
        /// Returns true if the UndoManager is currently recording
        /// an UndoRedoItem
        /// </summary>
        public bool UndoActive
        {
            get { return _undoManager.Active; }
            set { _undoManager.Active = value; }
        }

        public bool CanUndo()
        {
            return(_undoManager.CanUndo());
        }

        public bool CanRedo()
        {
            return(_undoManager.CanRedo());
        }

        /// <summary>
        /// Takes the step from the shared UndoManager, then lets the owning project's item list
        /// apply it. The owning project is reached through the item's Project, which
        /// InitializeProject set. CanUndo reports whether a step exists.
        /// </summary>
        public ResourceItem Undo()
        {
            UndoRedoItem item = _undoManager.Undo();
            return item.Item.Project.Items.Undo(item);
        }

        public ResourceItem Redo()
        {
            UndoRedoItem item = _undoManager.Redo();
            return item.Item.Project.Items.Redo(item);
        }

        #endregion

        /// <summary>
        /// Writes resources for the listed files. Consecutive entries for the same project,
        /// compared by reference, are grouped into one call. For example, A:x, A:y, B:z, A:w makes
        /// the calls A{x,y}, B{z} and A{w}, so a list sorted by project gives one call per project.
        /// An empty locale list or file list does nothing.
        /// </summary>
        public void UpdateResourceFiles(List<string> locales, List<ProjectAndFilePath> updateFileList, string destinationPath, ResourcesProvider.ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
        {
            if (locales == null)
            {
                throw new ArgumentNullException("locales");
            }

            if (updateFileList == null)
            {
                throw new ArgumentNullException("updateFileList");
            }

            if (locales.Count < 1 || updateFileList.Count < 1)
            {
                return;
            }
            
            int index = 0;
            while (index < updateFileList.Count)
            {
                var items = new List<string>();
                var project = updateFileList[index].Project;

                // The do-while always takes the current entry, then extends the group while the
                // next entry has the same project.
                do
                {
                    items.Add(updateFileList[index].Filepath);
                    index++;
                } while (index < updateFileList.Count && updateFileList[index].Project == project);

                ((LocalizationProject) project).UpdateResourceFiles(locales, Filename, items, destinationPath, resultDelegate, scmInterface);
                // Orphan removal follows each group's update and applies only to
                // VSLocalizationProject instances.
                if (_removeOrphanedStrings)
                {
                    if (project is VSLocalizationProject)
                    {
                       ((VSLocalizationProject) project).RemoveOrphanedResourceStrings(resultDelegate);
                    }
                 }
            }
        }


        /// <summary>
        /// Invokes the Update on all the selected projects in this solution.
        /// </summary>
        /// <param name="locales">A list of locales to update.  This is most often accessed via the <see cref="UserSettings.DefaultExportLocales"/> property</param>
        /// <remarks>Some LocalizationProject types may choose to ignore the <see cref="UserSettings.DefaultExportLocales"/> property.  This is by design as the project type may need to mavericate
        /// to maintain a consistent integration to the underlying file format.</remarks>
        public void UpdateResourceFiles(LocalizationProject project, List<string> locales, string destinationPath, ResourcesProvider.ResourceStorageOperationResultDelegate resultDelegate, ISCMIntegration scmInterface)
        {
            if (locales == null)
            {
                throw new ArgumentNullException("locales");
            }

            if (locales.Count < 1)
            {
                return;
            }

            // A given project is updated with null in place of a file list. With no project, each
            // solution project is handled by calling this method again, and an entry that is not a
            // LocalizationProject throws after earlier projects were already updated.
            if (project != null)
            {
                project.UpdateResourceFiles(locales, Filename, null, destinationPath, resultDelegate, scmInterface);
            }
            else
            {
                foreach (Project p in _projects)
                {
                    if (p is LocalizationProject)
                    {
                        LocalizationProject lp = (LocalizationProject)p;
                        UpdateResourceFiles(lp, locales, destinationPath, resultDelegate, scmInterface);
                    }
                    else
                    {
                        throw new Exception("Not supported project type");
                    }
                }
            }
        }


        #region Default file path retrieval and saving...
        
        /// <summary>
        /// Gets the default path for the File exports.
        /// </summary>        
        public string GetDefaultFileExportDirectory()
        {
            return GetDefaultDirectory(Settings.Default.DefaultFileExportDirectories);
        }

        /// <summary>
        /// Gets the default path for the Assemblies exports.
        /// </summary>
        /// <returns></returns>
        public string GetDefaultAssembliesDirectory()
        {
            return GetDefaultDirectory(Settings.Default.DefaultAssembliesDirectories);
        }

        /// <summary>
        /// Gets the default path for the Job exports.
        /// </summary>        
        public string GetDefaultJobDirectory()
        {
            return GetDefaultDirectory(Settings.Default.DefaultJobDirectories);
        }

        public void SaveDefaultFileExportDirectory(string directoryPath)
        {
            SaveDefaultDirectory(directoryPath, GetCurrentDefaultFileExportDirectorySetting());
        }

        public void SaveDefaultAssembliesDirectory(string directoryPath)
        {
            SaveDefaultDirectory(directoryPath, GetCurrentDefaultAssembliesDirectorySetting());
        }
        
        public void SaveDefaultJobDirectory(string directoryPath)
        {
            SaveDefaultDirectory(directoryPath, GetCurrentDefaultJobDirectorySetting());
        }
        

        /// <summary>
        /// Entries have the form Name,path. For Name "Demo", the entry "Demo,D:\exports" yields
        /// D:\exports. Returns null when the collection is null or no entry's first field equals
        /// Name.
        /// </summary>
        private string GetDefaultDirectory(StringCollection directories)
        {
            if (directories != null)
            {
                foreach (var settingString in directories)
                {
                    string[] splitDirectories = settingString.Split(',');
                    if (splitDirectories[0] == Name)
                    {
                        return splitDirectories[1];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the first entry keyed by Name with Name,directoryPath, or appends a new one,
        /// then saves settings. The collection comes from a GetCurrent helper, so it is never null
        /// here.
        /// </summary>
        private void SaveDefaultDirectory(string directoryPath, StringCollection currentDefaultDirectories)
        {
            for (int i = 0; i < currentDefaultDirectories.Count; i++)
            {
                if (currentDefaultDirectories[i].Split(',')[0] == Name)
                {
                    currentDefaultDirectories[i] = Name + "," + directoryPath;
                    Settings.Default.Save();
                    return;
                }
            }

            currentDefaultDirectories.Add(Name + "," + directoryPath);
            Settings.Default.Save();
        }

        /// <summary>
        /// Returns the default setting for assembly exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultAssembliesDirectorySetting()
        {
            // Same lazy creation as the locale settings: a null setting becomes an empty
            // collection stored back into Settings.
            if (Settings.Default.DefaultAssembliesDirectories == null)
            {
                Settings.Default.DefaultAssembliesDirectories = new StringCollection();
            }

            return Settings.Default.DefaultAssembliesDirectories;
        }

        /// <summary>
        /// Returns the default setting for file exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultFileExportDirectorySetting()
        {
            if(Settings.Default.DefaultFileExportDirectories == null)
            {
                Settings.Default.DefaultFileExportDirectories = new StringCollection();
            }

            return Settings.Default.DefaultFileExportDirectories;
        }

        /// <summary>
        /// Returns the default setting for job exports.
        /// </summary>
        /// <returns></returns>
        private StringCollection GetCurrentDefaultJobDirectorySetting()
        {
            if (Settings.Default.DefaultJobDirectories == null)
            {
                Settings.Default.DefaultJobDirectories = new StringCollection();
            }

            return Settings.Default.DefaultJobDirectories;
        }

        #endregion  //Default setting retrieval and saving...


        /// <summary>
        /// With a project, synchronizes that project and reports one result item. With null, starts
        /// one call per project and awaits them all with Task.WhenAll, so the projects run
        /// concurrently.
        /// </summary>
        public async Task SynchronizeAsync(LocalizationProject project, ResourcesProvider.ResourceStorageOperationResultDelegate resultDelegate)
        {
            if (project != null)
            {
                var resultItem = new ResourcesProvider.ResourceStorageOperationResultItem(project.Filename)
                {
                    ProjectName = project.Name
                };
                
                try
                {
                    await project.SynchronizeAsync();                                        
                    // Re-wires the project after synchronizing, so its items point back to it and
                    // use the shared UndoManager.
                    InitializeProject(project);

                    // On success the result item is reported as constructed, with only the
                    // project's filename and name set.
                    resultDelegate?.Invoke(resultItem);
                }
                catch (FileException fe)
                {
                    // With a delegate, failures become Error result items and are not rethrown.
                    // Without one, the exception propagates, and in the all-projects case
                    // Task.WhenAll passes it on. A FileException also supplies its Filename as
                    // StorageLocation.
                    if (resultDelegate != null)
                    {
                         resultItem.Result = ResourcesProvider.ResourceStorageOperationResult.Error;
                        resultItem.Message = fe.Message;
                        resultItem.StorageLocation = fe.Filename;

                        resultDelegate(resultItem);
                    }
                    else
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception is reported the same way, but with an empty
                    // StorageLocation.
                    if (resultDelegate != null)
                    {
                        resultItem.Result = ResourcesProvider.ResourceStorageOperationResult.Error;
                        resultItem.Message = ex.Message;
                        resultItem.StorageLocation = "";
                       
                        resultDelegate(resultItem);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else
            {
                List<Task> tasks = new List<Task>();
                foreach (LocalizationProject p in _projects)
                    tasks.Add(SynchronizeAsync(p, resultDelegate));

                await Task.WhenAll(tasks);
            }
        }

        #region TranslationJobs...
        /// <summary>
        /// Adds the translation job in the <param name="job"></param> parameter to the solution project.
        /// </summary>
        /// <param name="job"></param>
        /// <exception cref="ArgumentNullException" />
        public void AddTranslationJob(TranslationJob job)
        {
            if(job == null)
            {
                throw new ArgumentNullException("job");
            }

            _translationJobs.Add(job);

            _changed = true;
            FireHasChanged();
        }

        /// <summary>
        /// Removes the passed in translation job from the solution.
        /// </summary>
        /// <param name="job"></param>
        /// <exception cref="ArgumentNullException" />
        public void RemoveTranslationJob(TranslationJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            // Marks the solution changed even when the job was not in the list.
            _translationJobs.Remove(job);

            _changed = true;
            FireHasChanged(); 
        }

        /// <summary>
        /// Removes the translation job with the specified Id.
        /// </summary>
        /// <param name="id"></param>
        /// <exception cref="ArgumentNullException" />
        public void RemoveTranslationJob(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            // Only the first job with this Id is removed, and the solution is marked changed only
            // if such a job was found.
            TranslationJob job = _translationJobs.FirstOrDefault(j => j.Id == id);
            if (job != null)
            {
                _translationJobs.Remove(job);
                _changed = true;
                FireHasChanged();
            }
        }

        /// <summary>
        /// Updates the list of <see cref="TranslationJob"/> with the new information in the passed in parameter.
        /// </summary>
        /// <param name="job"></param>
        public void UpdateTranslationJob(TranslationJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            // The stored job is not replaced. This only checks that a job with the same Id exists
            // and marks the solution changed, so the new values must already be on the stored
            // instance.
            if (_translationJobs.Find(jb => jb.Id == job.Id) == null)
            {
                throw new Exception("Job not found in job list of solution!");
            }

            _changed = true;
            FireHasChanged();
        }

        /// <summary>
        /// Returns true if the <param name="locale"></param> parameter is within any of the <see cref="TranslationJobs"/>.
        /// </summary>
        /// <param name="locale"></param>
        /// <returns></returns>
        public bool IsLocaleInTranslationJobs(string locale)
        {
            // Equivalent to asking whether any job targets the locale. With no jobs, TrueForAll
            // returns true and the result is false.
            return (!_translationJobs.TrueForAll(j => !j.TargetLocales.Contains(locale)));
        }

        /// <summary>
        /// Returns true if the <param name="locale"></param> parameter is within any of the <see cref="TranslationJobs"/> 
        /// not including the <param name="job"></param> parameter.
        /// </summary>
        /// <param name="locale"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public bool IsLocaleInTranslationJobs(string locale, TranslationJob job)
        {
            foreach (TranslationJob translationJob in _translationJobs)
            {
                // The excluded job is matched by reference, so a different instance with the same
                // Id is still counted.
                if (translationJob != job && translationJob.TargetLocales.Contains(locale))
                {
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Retrieves the translation job with the matching id.
        /// </summary>
        /// <param name="id"></param>
        public object GetTranslationJob(string id)
        {
            // Returns null when no job has this Id.
            return (_translationJobs.FirstOrDefault(j => j.Id == id));
        }

        public void GeneratePreviewData(string originSolutionPath)
        {
            // The list is cleared first, so repeated calls replace the preview list instead of
            // extending it. Only VSLocalizationProject resources are included.
            _previewData.Clear();
            foreach (VSLocalizationProject project in _projects.OfType<VSLocalizationProject>())
            {
                foreach (var path in project.GetResourceFilenamesSorted())
                {
                    string resxFilePathInTranslationPackage;
                    // Without an origin path, the resource path is relative to the project's
                    // directory and is not made absolute. With one, origin C:\work\app.sln,
                    // project Proj\Proj.csproj and resource Res\Strings.resx give
                    // C:\work\Proj\Res\Strings.resx through GetFullPath. If project.Filename is
                    // already rooted, Path.Combine keeps it and drops the origin directory.
                    if (string.IsNullOrWhiteSpace(originSolutionPath))
                    {
                        resxFilePathInTranslationPackage = Path.Combine(
                            Path.GetDirectoryName(project.Filename),
                            path);
                    }
                    else
                    {
                        resxFilePathInTranslationPackage = Path.GetFullPath(Path.Combine(
                            Path.GetDirectoryName(originSolutionPath),
                            Path.Combine(
                                Path.GetDirectoryName(project.Filename),
                                path)));
                    }

                    if (!string.IsNullOrWhiteSpace(resxFilePathInTranslationPackage))
                    {
                        // LogicalPath joins the project name with the resource path, for example
                        // Proj\Res\Strings.resx.
                        _previewData.Add(new PreviewDataItem
                        {
                            PhysicalPath = resxFilePathInTranslationPackage,
                            LogicalPath = Path.Combine(project.Name, path),
                            Language = project.ProjectProgrammingLanguage
                        });
                    }
                }
            }
        }

        #endregion  // #region TranslationJobs...


        /// <summary>
        /// Create a solution file (offline solution for outsourcing),
        /// that only contains the selected languages. All other languages will be removed.
        /// </summary>
        public LocalizationSolution CreateTranslationPackage( TranslationJob job, bool generatePreviewData )
        {
            if( job == null )
            {
                throw new ArgumentNullException( "job" );
            }

            // The constructor rejects an empty name or invariant locale, so the source solution
            // needs both. Packages start with AutoDoNotTranslate and AllowEditingInvariant turned
            // off.
            LocalizationSolution tp = new LocalizationSolution( Name, InvariantLocale, false, false );
            tp.IsTranslationPackage = true;
            // The name taken from the source is then replaced by the job name. The package
            // Filename is that name passed through MakeValidFileName, with the translation package
            // extension.
            tp.Name = job.JobName;
            tp.Filename = Path.ChangeExtension( CodeFileTools.MakeValidFileName(job.JobName), LocalizationSolutionSerializer.TranslationPackageExtension);

            // The clones are added straight to the list and bypass AddProject, so they are not
            // initialized, merged or sorted here. Initialize wires them into the package.
            Projects.ForEach( p => tp.Projects.Add( p.Clone() as Project) );

            // Remove locales not required for this job
            foreach( string locale in tp.Locales )
            {
                // tp.Locales is evaluated once as a fresh list, so removing locales inside the
                // loop does not alter what is being enumerated. The empty locale is always kept,
                // and every other locale missing from the job's targets is removed from all cloned
                // projects.
                if( locale != "" && !job.TargetLocales.Contains( locale ) )
                {
                    tp.RemoveLocale( locale );
                }
            }

            // add this job to the iOP solutions'TranslationJob property
            tp.AddTranslationJob( job );

            // add custom cultures to generate packadge solution
            tp.CustomCultures.AddRange(CustomCultures);

            if (generatePreviewData)
            {
                // Preview paths are resolved against this solution's Filename as the origin, not
                // against the package's own filename.
                tp.GeneratePreviewData(Filename);
            }

            return (tp);
        }

        /// <summary>
        /// Sawaps one locale with another one
        /// </summary>
        /// <param name="locale1">first locale</param>
        /// <param name="locale2">second locale</param>
        /// <param name="invariantLocale">current invariant locale (locale1 or locale2)</param>
        /// <param name="progressDelegate">progress delegate (can be null)</param>
        public void SwapLocales(string locale1, string locale2, string invariantLocale, ProgressDelegate progressDelegate)
        {
            // Each project swaps its own data first. Then, if either locale is the empty string,
            // InvariantLocale becomes the other one. For example, swapping "" and en-US sets it to
            // en-US, which the setter pushes to all projects and reports as a change.
            foreach (Project project in _projects)
            {
                ((LocalizationProject) project).SwapLocales(locale1, locale2, invariantLocale, progressDelegate);
            }

            if (locale1 == "")
            {
                InvariantLocale = locale2;
            }
            if (locale2 == "")
            {
                InvariantLocale = locale1;
            }
        }

        /// <summary>
        /// Copies the content from one locale to another one
        /// </summary>
        /// <param name="sourceLocale">source locale</param>
        /// <param name="targetLocale">target locale</param>
        /// <param name="param">copy parameters</param>
        /// <param name="progressDelegate">progress delegate</param>
        public void CopyToLocale(string sourceLocale, string targetLocale, CopyToLocaleParams param, ProgressDelegate progressDelegate)
        {
            // Copies project by project in list order. The solution's own _changed flag is not set
            // here.
            foreach (Project project in _projects)
            {
                ((LocalizationProject) project).CopyToLocale(sourceLocale, targetLocale, param, progressDelegate);
            }
        }
    }
}
