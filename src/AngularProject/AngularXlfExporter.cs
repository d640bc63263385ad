/*
 * Writes the project's strings into one XLIFF file per locale under the Angular locale folder. The
 * constructor fixes and creates the export path. Export builds an empty document per locale
 * through XliffDocumentProvider and fills it with a unit for each string that has text in that
 * locale. It then saves all documents in one call, registers new files and checks in with source
 * control, and reports results through the two callbacks. Invariant text is read under the "nn-nn"
 * identifier and becomes every unit's source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Babylon.ResourcesProvider;
using Babylon.SCMIntegration;
using XliffParser;

namespace Babylon.AngularProject
{
    /// <summary>
    /// Export String resources to standard xliff (*.xlf).
    /// </summary>
    internal class AngularXlfExporter
    {
        /// <summary>
        /// The locale name under which invariant text is read; the empty locale is mapped to it.
        /// </summary>
        private const string InvariantIdentifier = "nn-nn";
        private readonly string InvariantLanguage = string.Empty;
    
        private readonly string baseDirectory;
        private readonly string projectLocale;
        private readonly ICollection<StringResource> resourceStrings;
        private readonly IReadOnlyCollection<string> localesToExport;
        private readonly XliffDocumentProvider xliffDocumentProvider;
        private readonly Action<string> fileSavedSuccessfulAction;
        private readonly Action<XliffFileError> fileErrorAction;
        private readonly string originalFileName;
        private readonly string exportPath;
        private readonly ISCMIntegration scmInterface;
        private readonly List<string> updateFileList;

        public AngularXlfExporter(string baseDirectory, string projectLocale, IReadOnlyCollection<string> localesToExport, ICollection<StringResource> resourceStrings, Action<string> fileSavedSuccessfulAction, Action<XliffFileError> fileSaveErrorAction, string originalFileName, ISCMIntegration scmInterface, List<string> updateFileList)
        {
            this.baseDirectory = baseDirectory;
            this.projectLocale = projectLocale;
            this.localesToExport = localesToExport;
            this.resourceStrings = resourceStrings;
            this.fileSavedSuccessfulAction = fileSavedSuccessfulAction;
            this.fileErrorAction = fileSaveErrorAction;
            this.originalFileName = originalFileName;
            this.scmInterface = scmInterface;
            this.updateFileList = updateFileList;
            var pluginDirectory = "locale"; // directory for the standard xliff plugin in angular
            // Example: "C:\app\src\locale\" trims to a folder named "locale" and is used as is,
            // while "C:\app\src" becomes "C:\app\src\locale".
            this.exportPath = Path.GetFileName(baseDirectory.TrimEnd('\\', '/')) == pluginDirectory ? baseDirectory : Path.Combine(baseDirectory, pluginDirectory);
            if (!Directory.Exists(exportPath))
            {
                Directory.CreateDirectory(exportPath);
            }
            // This provider is rooted at exportPath and tracks the documents created, saved and
            // failed over the whole export.
            xliffDocumentProvider= new XliffDocumentProvider(exportPath);
        }

        public void Export()
        {
            var translationsPerLocale = new Dictionary<string, XliffTranslationFiles>();
            var newFiles = new List<string>();
            foreach (var locale in localesToExport)
            {
                var translationFilesForLocale = new XliffTranslationFiles(locale);
                translationsPerLocale.Add(locale, translationFilesForLocale);

                // With "messages" and locale "de" this gives exportPath\messages.de.xlf; the empty
                // locale gives exportPath\messages.xlf.
                string targetFileName = GetTargetFileNameForStringResource(originalFileName, locale, originalFileName);

                bool shouldCreate = false;
                // Existing files are checked out before being rewritten; missing ones are
                // remembered so they can be created in source control after saving.
                if (File.Exists(targetFileName))
                {
                    scmInterface?.CheckOut(baseDirectory, targetFileName);
                }
                else
                {
                    shouldCreate = true;
                }

                // Create an empty XlfFile for *this* resource string and locale
                var translationFile = CreateXliffFile(locale, locale, originalFileName, "plaintext", projectLocale);

                translationFilesForLocale.AddXliffFile(locale, translationFile);

                // Write translation strings for *this* resource string into existing file (or a previously created, empty file)
                foreach (var stringResource in resourceStrings)
                {
                    // A string is written only if it has text for this locale and, when
                    // updateFileList is given, its storage location is listed; a null list lets
                    // all strings through.
                    var localeConsiderInvariant = locale == string.Empty ? InvariantIdentifier : locale;
                    bool localeIsSupported = stringResource.GetLocales().Any(l => l == localeConsiderInvariant);
                    if (localeIsSupported)
                    {
                        if (updateFileList == null || updateFileList.Contains(stringResource.StorageLocation))
                        {
                            translationFile.AddTransUnit(stringResource.Name, stringResource.GetLocaleText(InvariantIdentifier), stringResource.GetLocaleText(localeConsiderInvariant), XlfFile.AddMode.Overwrite, XliffDialect.Unknown);
                        }
                    }
                }
                if (shouldCreate)
                {
                    newFiles.Add(targetFileName);
                }
            }

            // Saving happens once, after every locale is filled; source control Create and CheckIn
            // only run after the files exist.
            xliffDocumentProvider.SaveDocuments(localesToExport);
            newFiles.ForEach(f => scmInterface?.Create(baseDirectory, f));
            scmInterface?.CheckIn();

            ReportFileSaveStatus();
        }

        private XlfFile CreateXliffFile(string storageLocation, string locale, string originalFileName, string dataType, string sourceLang)
        {
            // Throws a plain Exception when this path is already a recorded save error or the
            // provider returns no document; otherwise returns the new document's single file.
            string targetFileName = GetTargetFileNameForStringResource(originalFileName, locale, originalFileName);
            if (IsXliffFileAKnownFileSaveError(targetFileName))
            {
                throw new Exception();
            }

            XlfDocument xlfDocument = xliffDocumentProvider.CreateEmptyXlfDocument(targetFileName, originalFileName, dataType, sourceLang, locale);

            if (xlfDocument == null)
                throw new Exception();
            else
                return xlfDocument.Files.Single();

        }

        private void ReportFileLoadErrors()
        {
            // Forwards each load error recorded by the provider to the error callback.
            foreach (var errorFile in xliffDocumentProvider.FileLoadErrors)
            {
                fileErrorAction.Invoke(errorFile);
            }
        }


        private void ReportFileSaveStatus()
    {
        // Reports every saved document to the success callback, then every save error to the error
        // callback. Neither callback is null-checked, so both must be supplied.
        foreach (var xliffDocument in xliffDocumentProvider.SavedXlfDocuments)
        {
            fileSavedSuccessfulAction.Invoke(xliffDocument.FileName);
        }

        foreach (var errorFile in xliffDocumentProvider.FileSaveErrors)
        {
            fileErrorAction.Invoke(errorFile);
        }
    }

    private bool IsXliffFileAKnownFileSaveError(string location)
    {
        return xliffDocumentProvider.FileSaveErrors.Any(t => t.XliffFilePath == location);
    }

    private string GetTargetFileNameForStringResource(string storageLocation, string targetLocale, string originalFileName)
    {
        string xliffTargetFileName = storageLocation;

        // Removes "\" plus the name only where it appears; "messages" has no backslash, so it
        // stays as is.
        if (storageLocation.EndsWith(originalFileName))
        {
            xliffTargetFileName = xliffTargetFileName.Replace($"\\{originalFileName}", "");
        }

        // A blank locale yields the plain name plus ".xlf", which is the file of the source
        // language.
        if (!string.IsNullOrWhiteSpace(targetLocale))
        {
            xliffTargetFileName = xliffTargetFileName + "." + targetLocale + ".xlf";
        }
        else
        {
            xliffTargetFileName += ".xlf";
        }

        xliffTargetFileName = Path.Combine(exportPath, xliffTargetFileName);

        return xliffTargetFileName;
    }
    }
}
