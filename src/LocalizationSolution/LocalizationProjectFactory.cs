using System;
using Babylon.AngularProject;
using Babylon.GenericProject;
using Babylon.VSAspDotNetCoreLocalizationProject;
using Babylon.VSProject;

namespace Babylon.LocalizationSolution
{
    /// <summary>
    /// What the new solution wizard knows of a project to add.
    /// </summary>
    public class NewProjectParams
    {
        public string StorageLocation { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class NewVSLocalizationProjectParams : NewProjectParams
    {
    }

    public class NewGenericLocalizationProjectParams : NewProjectParams
    {
        public string ResourcesProviderName { get; set; }
    }

    public class NewAngularLocalizationProjectParams : NewProjectParams
    {
    }

    public class NewVSDotNetCoreLocalizationProjectParams : NewProjectParams
    {
        public string ResourcesPath { get; set; }
    }

    public class NewVSReswLocalizationProjectParams : NewProjectParams
    {
        public string ResourcesPath { get; set; }
    }

    /// <summary>
    /// Creates the projects of each kind.
    /// </summary>
    public static class LocalizationProjectFactory
    {
        public static bool IsFileExtensionSupported(string extension)
        {
            extension = (extension ?? "").ToLowerInvariant();
            return extension == ".csproj" || extension == ".vbproj";
        }

        public static LocalizationProject CreateLocalizationProject(NewProjectParams p, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            if (p is NewGenericLocalizationProjectParams generic)
            {
                return CreateGenericLocalizationProject(p.Name, p.StorageLocation, generic.ResourcesProviderName, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
            }

            if (p is NewAngularLocalizationProjectParams)
            {
                return CreateAngularLocalizationProject(p.Name, p.StorageLocation, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
            }

            if (p is NewVSDotNetCoreLocalizationProjectParams core)
            {
                return CreateVSAspDotNetCoreLocalizationProject(p.StorageLocation, core.ResourcesPath, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
            }

            if (p is NewVSReswLocalizationProjectParams resw)
            {
                return CreateVSReswLocalizationProject(p.StorageLocation, resw.ResourcesPath, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
            }

            return CreateVSLocalizationProject(p.StorageLocation, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
        }

        public static LocalizationProject CreateVSLocalizationProject(string filename, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            return new VSLocalizationProject(filename, autoDoNotTranslate, invariantLocale, allowEditingInvariant);
        }

        public static LocalizationProject CreateVSReswLocalizationProject(string filename, string resourcesPath, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            return new VSResxwLocalizationProject(filename, resourcesPath, autoDoNotTranslate, invariantLocale, allowEditingInvariant);
        }

        public static LocalizationProject CreateGenericLocalizationProject(string name, string storageLocation, string resourcesProviderName, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            return new GenericLocalizationProject(name, storageLocation, resourcesProviderName, autoDoNotTranslate, invariantLocale, allowEditingInvariant);
        }

        public static LocalizationProject CreateAngularLocalizationProject(string name, string baseDirectory, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            return new AngularLocalizationProject(name, baseDirectory, autoDoNotTranslate, invariantLocale, allowEditingInvariant);
        }

        public static LocalizationProject CreateVSAspDotNetCoreLocalizationProject(string filename, string resourcesPath, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            return new VSAspDotNetCoreLocalizationProject.VSAspDotNetCoreLocalizationProject(filename, resourcesPath, autoDoNotTranslate, invariantLocale, allowEditingInvariant);
        }
    }
}
