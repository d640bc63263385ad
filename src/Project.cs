using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Babylon.LocalizationSolution;

namespace Babylon
{
    [Flags]
    public enum ProjectCapabilities
    {
        None = 0,
        Synchronize = 1,
        Update = 2,
        Properties = 4,
        ItemStatus = 8,
        Generate = 16,
        AddRemoveLocale = 32,
        ImportExport = 64,
        SaveAs = 128,
        SpellChecking = 256
    }

    public enum ProjectType
    {
        Other = 0,
        WinForms,
        WindowsPresentationFoundation,
        WebApplication,
        ClassLibrary,
        DotNetCore,
        DotNetStandard
    }

    public enum AssemblyType
    {
        Unknown = 0,
        Exe,
        Dll
    }

    public enum ProjectProgrammingLanguage
    {
        Unknown = 0,
        C_Sharp,
        VisualBasic
    }

    public delegate void ProgressDelegate(int percent);

    /// <summary>
    /// Base of a localization solution.
    /// </summary>
    public abstract class Solution
    {
        public abstract string Name { get; set; }

        public abstract List<Project> Projects { get; }

        public abstract string Filename { get; set; }

        public abstract bool Changed { get; }

        public abstract void Initialize();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Base of a project of a localization solution.
    /// </summary>
    public abstract class Project : ICloneable
    {
        [XmlAttribute("Name")]
        public abstract string Name { get; set; }

        [XmlIgnore]
        public virtual string Filename { get; set; }

        public abstract bool Changed { get; }

        public abstract ProjectCapabilities Capabilities { get; }

        public abstract void Initialize();

        public abstract void ClearChanged();

        public abstract object Clone();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A project, or a resource file of a project; a null Project means the whole solution,
    /// a null Filepath the whole project.
    /// </summary>
    public class ProjectAndFilePath
    {
        public Project Project { get; set; }

        public string Filepath { get; set; }
    }

    public class ProjectAddedEventArgs : EventArgs
    {
        public ProjectAddedEventArgs(LocalizationProject project)
        {
            Project = project;
        }

        public LocalizationProject Project { get; private set; }
    }

    /// <summary>
    /// A translation job: the locales an outside translator translates, with notes and permissions.
    /// </summary>
    public class TranslationJob
    {
        public TranslationJob()
        {
            Id = Guid.NewGuid().ToString();
            JobName = "";
            Notes = "";
            TargetLocales = new List<string>();
        }

        [XmlAttribute("Id")]
        public string Id { get; set; }

        public string JobName { get; set; }

        public List<string> TargetLocales { get; set; }

        public string Notes { get; set; }

        public bool AllowMachineTranslation { get; set; }

        public bool AllowTranslationMemory { get; set; }

        public bool AllowEditingApprovedString { get; set; }
    }

    /// <summary>
    /// A custom culture of a solution.
    /// </summary>
    public class Culture
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }
    }
}
