using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Babylon.ResourcesProvider;

namespace XliffParser
{
    /// <summary>
    /// Reads the string resources of an Angular project: the source texts from messages.xlf (written by
    /// "ng extract-i18n") and the translations from every messages.&lt;locale&gt;.xlf, in the base directory
    /// and in its "locale" folder (where the xlf export writes them; these win).
    /// </summary>
    public class XliffResourceImporter
    {
        private const string MessagesFileName = "messages";
        private const string LocaleDirectory = "locale";

        private readonly string _projectLocale;
        private readonly string _baseDirectory;

        public XliffResourceImporter(string projectLocale, string baseDirectory)
        {
            _projectLocale = projectLocale ?? string.Empty;
            _baseDirectory = baseDirectory ?? throw new ArgumentNullException(nameof(baseDirectory));
        }

        /// <summary>
        /// One resource per trans-unit of messages.xlf: Name = id, Notes = its notes, StorageLocation = "messages",
        /// the source as invariant ("") text and each non-empty target as the text of its file's locale.
        /// </summary>
        public ICollection<StringResource> Import()
        {
            var directories = new[] { _baseDirectory, Path.Combine(_baseDirectory, LocaleDirectory) }.Where(Directory.Exists).ToList();
            var sourceFile = directories.Select(d => Path.Combine(d, MessagesFileName + ".xlf")).FirstOrDefault(File.Exists);
            if (sourceFile == null)
            {
                throw new FileNotFoundException($"{MessagesFileName}.xlf not found in {_baseDirectory}", Path.Combine(_baseDirectory, MessagesFileName + ".xlf"));
            }

            var provider = new XliffDocumentProvider(string.Empty);
            provider.LoadXlfDocument(sourceFile);

            var resources = new List<StringResource>();
            var resourcesById = new Dictionary<string, StringResource>();
            foreach (var unit in provider.XlfDocuments.Single().Files.SelectMany(f => f.TransUnits))
            {
                if (unit.Id == null || resourcesById.ContainsKey(unit.Id))
                {
                    continue;
                }

                var resource = new StringResource(unit.Id, unit.Notes) { StorageLocation = MessagesFileName };
                resource.SetLocaleText(string.Empty, unit.Source ?? string.Empty);
                resources.Add(resource);
                resourcesById.Add(unit.Id, resource);
            }

            var translationFiles = directories
                .SelectMany(d => Directory.GetFiles(d, MessagesFileName + ".*.xlf"))
                .Where(f => f.EndsWith(".xlf", StringComparison.OrdinalIgnoreCase) && XliffFileHelpers.ExtractLocaleFromFileName(f).Length > 0);
            foreach (var file in translationFiles)
            {
                provider.LoadXlfDocument(file);
            }

            foreach (var document in provider.XlfDocuments.Skip(1))
            {
                var locale = document.Locale;
                if (locale.Length == 0 || string.Equals(locale, _projectLocale, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                foreach (var unit in document.Files.SelectMany(f => f.TransUnits))
                {
                    if (unit.Id != null && !string.IsNullOrEmpty(unit.Target) && resourcesById.TryGetValue(unit.Id, out var resource))
                    {
                        resource.SetLocaleText(locale, unit.Target);
                    }
                }
            }

            return resources;
        }
    }
}
