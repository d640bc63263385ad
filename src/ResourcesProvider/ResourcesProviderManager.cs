using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Babylon.ResourcesProvider
{
    /// <summary>
    /// Reads and writes the strings of a generic project.
    /// </summary>
    public interface IResourcesProvider
    {
        string Name { get; }

        string SolutionPath { set; }

        string StorageLocation { set; }

        ICollection<StringResource> ImportResourceStrings(string projectName, string invariantLocale);

        void ExportResourceStrings(string projectName, string invariantLocale, List<string> locales, List<StringResource> strings, ResourceStorageOperationResultDelegate resultDelegate);
    }

    /// <summary>
    /// Knows the resources providers the program ships.
    /// </summary>
    public static class ResourcesProviderManager
    {
        private static readonly List<IResourcesProvider> _providers = new List<IResourcesProvider> { new JsonResourcesProvider() };

        public static IEnumerable<IResourcesProvider> Providers
        {
            get { return _providers; }
        }

        public static IResourcesProvider GetProviderByName(string name)
        {
            return _providers.FirstOrDefault(p => p.Name == name);
        }
    }

    /// <summary>
    /// Keeps a project's strings in a JSON file at the project's storage location (a file, or a folder
    /// holding &lt;project name&gt;.json), relative to the solution's folder unless rooted.
    /// </summary>
    public class JsonResourcesProvider : IResourcesProvider
    {
        private class Entry
        {
            public string Name { get; set; }
            public string Notes { get; set; }
            public string StorageLocation { get; set; }
            public Dictionary<string, string> Texts { get; set; }
        }

        public string Name
        {
            get { return "JSON"; }
        }

        public string SolutionPath { private get; set; }

        public string StorageLocation { private get; set; }

        private string GetFilename(string projectName)
        {
            string path = Path.Combine(SolutionPath ?? "", StorageLocation);
            return Directory.Exists(path) ? Path.Combine(path, projectName + ".json") : path;
        }

        public ICollection<StringResource> ImportResourceStrings(string projectName, string invariantLocale)
        {
            var entries = JsonConvert.DeserializeObject<List<Entry>>(File.ReadAllText(GetFilename(projectName)));
            return entries.Select(e =>
            {
                var sr = new StringResource(e.Name, e.Notes) { StorageLocation = e.StorageLocation ?? projectName };
                foreach (var text in e.Texts)
                {
                    sr.SetLocaleText(text.Key == ResourceItem.InvariantLocaleName ? "" : text.Key, text.Value);
                }
                return sr;
            }).ToList();
        }

        public void ExportResourceStrings(string projectName, string invariantLocale, List<string> locales, List<StringResource> strings, ResourceStorageOperationResultDelegate resultDelegate)
        {
            string filename = GetFilename(projectName);
            var entries = strings.Select(s => new Entry
            {
                Name = s.Name,
                Notes = s.Notes,
                StorageLocation = s.StorageLocation,
                Texts = s.GetLocales().ToDictionary(l => l == ResourceItem.InvariantLocaleName ? "" : l, l => s.GetLocaleText(l))
            }).ToList();
            File.WriteAllText(filename, JsonConvert.SerializeObject(entries, Formatting.Indented));
            resultDelegate?.Invoke(new ResourceStorageOperationResultItem(filename) { ProjectName = projectName });
        }
    }
}
