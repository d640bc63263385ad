/*
 * Builds and reads a preview package, a zip archive named after a solution file with the extension
 * ".bpp". SaveToFile writes each resource file and its designer file under their logical paths,
 * then the required assemblies under an "Assemblies" folder. When a file cannot be read, it raises
 * PreviewDataErrorOccured and lets the handler's answer choose whether to retry, skip or abort. An
 * aborted save deletes the partly written package. ExtractPreviewData unpacks the package into a
 * fixed temporary folder and sets PreviewDataAvailable, which the two directory getters check
 * before they return a path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Babylon.Properties;

namespace Babylon.Preview
{
    public class PreviewDataManager
    {
        public const string AssembliesFolderName = "Assemblies";
        public const string PreviewDataTempDir = "BabylonNETPreviewData";
        private static PreviewDataManager _instance;

        public bool PreviewDataAvailable { get; private set; }
        private PreviewDataManager()
        {
        }

        /// <summary>
        /// Created lazily on first access, so every caller shares one instance and its
        /// PreviewDataAvailable state.
        /// </summary>
        public static PreviewDataManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PreviewDataManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Handlers put their choice in the event args' Result, and that value drives the retry,
        /// skip or abort logic in AddFileToArchive.
        /// </summary>
        public event EventHandler<PreviewDataErrorEventArgs> PreviewDataErrorOccured;

        public void SaveToFile(IList<PreviewDataItem> data, string path)
        {
            // Set only on abort, so the finally block removes the unfinished package and leaves a
            // successful one in place.
            bool fail = false;
            try
            {
                var requiredAssemblies = ResourceParser.GetRequiredAssemblies(data);
                // FileMode.Create overwrites an existing package, so a save always starts from an
                // empty archive.
                using (FileStream zipToOpen = new FileStream(path, FileMode.Create))
                {
                    using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Update))
                    {
                        foreach (var dataItem in data)
                        {
                            string designerExtension = "";
                            switch (dataItem.Language)
                            {
                                case ProjectProgrammingLanguage.C_Sharp:
                                    designerExtension = "designer.cs";
                                    break;
                                case ProjectProgrammingLanguage.VisualBasic:
                                    designerExtension = "designer.vb";
                                    break;
                                case ProjectProgrammingLanguage.Unknown:
                                default:
                                    throw new Exception("Unsupported programming language");
                            }
                            // ChangeExtension swaps the last extension, so "Strings.resx" with
                            // "designer.cs" becomes "Strings.designer.cs" as the entry name; on disk
                            // Visual Studio's "Strings.Designer.cs" is taken when the other is absent.
                            string designerPath = Path.ChangeExtension(dataItem.PhysicalPath, designerExtension);
                            if (!File.Exists(designerPath))
                            {
                                designerPath = Path.ChangeExtension(dataItem.PhysicalPath, "D" + designerExtension.Substring(1));
                            }
                            if (!AddFileToArchive(dataItem.PhysicalPath, dataItem.LogicalPath, archive) ||
                                !AddFileToArchive(designerPath, Path.ChangeExtension(dataItem.LogicalPath, designerExtension), archive))
                            {
                                fail = true;
                                // The return leaves both using blocks first, which closes the
                                // archive and stream before the finally block tries to delete the
                                // file.
                                return;
                            }
                        }
                        foreach (var assembly in requiredAssemblies)
                        {
                            // Assemblies are stored flat by file name under the Assemblies folder,
                            // whatever folder they came from.
                            if (!AddFileToArchive(assembly, Path.Combine(AssembliesFolderName, Path.GetFileName(assembly)), archive))
                            {
                                fail = true;
                                return;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (fail && File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                        // We tried...
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the user chooses Abort. A skipped file returns true and is left
        /// out of the archive.
        /// </summary>
        private bool AddFileToArchive(string sourceFileName, string entryName, ZipArchive archive)
        {
            try
            {
                archive.CreateEntryFromFile(sourceFileName, entryName);
            }
            catch (Exception exception) when (exception is DirectoryNotFoundException || exception is IOException || exception is UnauthorizedAccessException || exception is FileNotFoundException)
            {
                // DirectoryNotFoundException and FileNotFoundException derive from IOException,
                // and all four of these types get a message that names the file.
                switch (FirePreviewDataErrorOccured(string.Format(Resources.txt_ErrorReadingFile, sourceFileName, exception.Message)))
                {
                    case DialogResult.Abort:
                        return false;

                    case DialogResult.Retry:
                        // Retrying calls this method again, so the prompt repeats until the copy
                        // succeeds or the user picks another option.
                        return AddFileToArchive(sourceFileName, entryName, archive);

                    case DialogResult.Ignore:
                    default:
                        return true;
                }
            }
            catch (Exception e)
            {
                switch (FirePreviewDataErrorOccured(e.Message))
                {
                    case DialogResult.Abort:
                        return false;

                    case DialogResult.Retry:
                        return AddFileToArchive(sourceFileName, entryName, archive);

                    case DialogResult.Ignore:
                    default:
                        return true;
                }
            }
            return true;
        }

        private DialogResult FirePreviewDataErrorOccured(string message)
        {
            if (PreviewDataErrorOccured != null)
            {
                PreviewDataErrorEventArgs args = new PreviewDataErrorEventArgs(message);
                this.PreviewDataErrorOccured(this, args);
                return args.Result;
            }
            // With no subscribers, every failing file is skipped without a prompt.
            return DialogResult.Ignore;
        }

        public bool IsPreviewDataPackagePresent(string solutionFilename)
        {
            if (string.IsNullOrWhiteSpace(solutionFilename))
            {
                throw new ArgumentNullException(nameof(solutionFilename));
            }
            return File.Exists(GetPreviewPackageFilename(solutionFilename));
        }

        public void ExtractPreviewData(string solutionFilename)
        {
            // Cleared before any work, so a failed or thrown extraction leaves the data marked
            // unavailable.
            PreviewDataAvailable = false;
            if (string.IsNullOrWhiteSpace(solutionFilename))
            {
                throw new ArgumentNullException(nameof(solutionFilename));
            }
            using (FileStream zipToOpen = new FileStream(GetPreviewPackageFilename(solutionFilename), FileMode.Open))
            {
                using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Read))
                {
                    string targetDir = Path.Combine(Path.GetTempPath(), PreviewDataTempDir);
                    if (Directory.Exists(targetDir))
                    {
                        // ExtractToDirectory throws if a file it writes already exists, so the
                        // earlier extraction is removed first.
                        Directory.Delete(targetDir, true);
                    }
                    archive.ExtractToDirectory(targetDir);
                }
            }
            PreviewDataAvailable = true;
        }

        /// <summary>
        /// Returns null until ExtractPreviewData has completed in this process.
        /// </summary>
        public string GetPreviewDataDir()
        {
            if (!PreviewDataAvailable)
            {
                return null;
            }
            return Path.Combine(Path.GetTempPath(), PreviewDataTempDir);
        }

        public string GetPreviewAssembliesDir()
        {
            if (!PreviewDataAvailable)
            {
                return null;
            }
            return Path.Combine(Path.Combine(Path.GetTempPath(), PreviewDataTempDir), AssembliesFolderName);
        }

        private static string GetPreviewPackageFilename(string solutionFilename)
        {
            // For "C:\Src\App.sln" this gives "C:\Src\App.bpp", beside the solution file.
            return Path.Combine(Path.GetDirectoryName(solutionFilename), Path.GetFileNameWithoutExtension(solutionFilename)) + ".bpp";
        }
    }
}
