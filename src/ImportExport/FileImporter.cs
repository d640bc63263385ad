/*
 * Reads a spreadsheet laid out as FileExporter writes it and applies its texts to resource items
 * that already exist in a solution. The constructor loads the first worksheet, choosing xlsx or
 * xls by extension. It then checks the top-left header to learn whether a leading Project column
 * is present, and that 0 or 1 shift offsets every fixed column. GetLocales takes locale codes from
 * the column headers. Import walks the data rows, finds each matching item by binary search,
 * copies the notes and passes each locale cell to ImportLocaleText, reporting one ImportResultItem
 * per row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Babylon.LocalizationSolution;
using System.IO;
using System.Text.RegularExpressions;
using GemBox.Spreadsheet;

namespace Babylon.ImportExport
{
    class FileImporter : IImporter
    {
        private ExcelFile _file = new ExcelFile();
        private string _sourceFile;
        /// <summary>
        /// This is 1 when column 0 is headed "Project" and 0 when it is headed "File". It is added
        /// to the index of every fixed column: file, resource name, notes and translation notes.
        /// </summary>
        int _projectColShift = 0;
        /// <summary>
        /// Both counters are reset at the start of each Import and can be read afterwards through
        /// the properties.
        /// </summary>
        private int _processedCount;
        private int _errorCount;

        /// <summary>
        /// The file is loaded and validated here. A bad extension or an unexpected first header
        /// throws from the constructor.
        /// </summary>
        public FileImporter(string sourceFile)
        {
            if (string.IsNullOrEmpty(sourceFile))
            {
                throw new ArgumentNullException("sourceFile");
            }
            _sourceFile = sourceFile;
            OpenFile();
        }

        public int ProcessedCount
        {
            get
            {
                return _processedCount;
            }
        }

        public int ErrorCount
        {
            get
            {
                return _errorCount;
            }
        }

        public int ItemCount
        {
            get
            {
                // The row count minus the header row.
                return _file != null ? _file.Worksheets[0].Rows.Count - 1 : 0;
            }
        }

        private void OpenFile()
        {
            string extension = System.IO.Path.GetExtension(_sourceFile).ToLower();
            if (extension == ".xlsx")
            {
                _file.LoadXlsx(_sourceFile, XlsxOptions.None);
            }
            else if (extension == ".xls")
            {
                _file.LoadXls(_sourceFile, XlsOptions.None);
            }
            else
            {
                throw new Exception("Unknown file format!");
            }

            // Convert.ToInt32 maps true to 1 and false to 0, which gives the column shift
            // directly.
            _projectColShift = Convert.ToInt32(ContainsProjectInformation());
        }

        public bool ProjectInformationAvailable()
        {
            return _projectColShift == 1;
        }

        /// <summary>
        /// Only "Project" or "File" is accepted in the top-left cell. A blank cell, a non-string
        /// value or any other text throws the invalid-file message.
        /// </summary>
        private bool ContainsProjectInformation()
        {
            string s = _file.Worksheets[0].Columns[0].Cells[0].Value as string;
            if ((s == null) || ((s != "Project") && (s != "File")))
            {
                throw new Exception(Properties.Resources.txt_InvalidExcelFile);
            }
            return s == "Project";
        }

        /// <summary>
        /// Checks that the File and ResourceName headers sit at their shifted positions. It then
        /// scans headers from column 3 plus the shift. Headers without a bracketed code, such as
        /// notes headers, are ignored.
        /// </summary>
        public List<string> GetLocales()
        {
            var locales = new List<string>();
            var worksheet = _file.Worksheets[0];
            // Matches the first bracketed run of word characters and hyphens in a header.
            var regEx = new Regex(@"\[[\w-]*\]", RegexOptions.IgnoreCase);
            String s = worksheet.Columns[_projectColShift].Cells[0].Value as string;
            String s2 = worksheet.Columns[1 + _projectColShift].Cells[0].Value as string;
            if ((s == null) || (s != "File"))
            {
                throw new Exception(Properties.Resources.txt_InvalidExcelFile);
            }
            if ((s2 == null) || (s2 != "ResourceName"))
            {
                throw new Exception(Properties.Resources.txt_InvalidExcelFile);
            }
            for (int column = 3 + _projectColShift; column < worksheet.Columns.Count; column++)
            {
                var currentColumn = worksheet.Columns[column];
                if ((currentColumn.Cells[0].Value != null) && (currentColumn.Cells[0].Value.ToString().Trim().Length > 0))
                {
                    string columnHeader = currentColumn.Cells[0].Value.ToString();
                    // Patch to support CSV with others file than invariant format
                    if (columnHeader == "Invariant" && !locales.Contains(""))
                    {
                        locales.Add("");
                    }
                    else
                    {
                        Match m = regEx.Match(columnHeader);
                        if (m.Success)
                        {
                            // For "German [de-DE]" the match "[de-DE]" is trimmed to "de-DE". It
                            // is kept only if GlobalizationTools accepts it and it is not already
                            // listed, so a locale is listed once, in column order.
                            string locale = m.Value.Trim(new char[] { '[', ']' });
                            if (GlobalizationTools.Instance.IsValidLocale(locale) && !locales.Contains(locale))
                            {
                                locales.Add(locale);
                            }
                        }
                    }

                }
            }
            return locales;
        }

        /// <summary>
        /// Rows with errors count toward the returned total as well, so the result equals the
        /// number of data rows handled. A project may be passed only when the file has no Project
        /// column.
        /// </summary>
        public int Import(LocalizationSolution.LocalizationSolution solution, LocalizationSolution.LocalizationProject project, ImportDefinition definition, ImportResultDelegate resultDelegate)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }
            if (resultDelegate == null)
            {
                throw new ArgumentNullException("progressDelegate");
            }
            if ((definition.LocalesToImport == null) || (definition.LocalesToImport.Count < 1))
            {
                throw new ArgumentException("At least one locale must be given");
            }
            if (solution == null)
            {
                throw new ArgumentNullException("solution");
            }
            if ((project != null) && (ProjectInformationAvailable()))
            {
                throw new ArgumentException("A project cannot be given if the file contains project information");
            }
            _processedCount = 0;
            _errorCount = 0;
            try
            {
                // Undo recording is off during the bulk update. The finally block turns it back on
                // and clears the history even when a row throws.
                solution.UndoActive = false;
                var worksheet = _file.Worksheets[0];
                var comparer = new ResourceItemComparerByProjectAndFilenameAndName();
                // Row 0 is the header, so data starts at row 1.
                for (int row = 1; row < worksheet.Rows.Count; row++)
                {
                    string projectFilename = null;
                    string filename = null;
                    string resourceName = null;
                    if (ProjectInformationAvailable())
                    {
                        if (worksheet.Rows[row].Cells[0].Value != null)
                        {
                            projectFilename = worksheet.Rows[row].Cells[0].Value.ToString();
                        }
                    }
                    if (worksheet.Rows[row].Cells[_projectColShift].Value != null)
                    {
                        filename = worksheet.Rows[row].Cells[_projectColShift].Value.ToString();
                    }
                    if (worksheet.Rows[row].Cells[1 + _projectColShift].Value != null)
                    {
                        resourceName = worksheet.Rows[row].Cells[1 + _projectColShift].Value.ToString();
                    }

                    var importResult = new ImportResultItem(resourceName);
                    importResult.ProjectFilename = projectFilename;
                    importResult.Filename = filename;

                    // Checks the resource name and filename 
                    if ((ProjectInformationAvailable() && string.IsNullOrEmpty(projectFilename)) || string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(resourceName))
                    {
                        // A row missing its file name or resource name, or its project file name
                        // when that column exists, is counted as an error, reported and skipped.
                        importResult.Result = ImportResult.InvalidOrMissingNames;

                        _processedCount++;
                        _errorCount++;
                        if (resultDelegate != null)
                        {
                            resultDelegate(importResult);
                        }
                        continue;
                    }

                    // This item only serves as a search key built from the row. The changes are
                    // applied to the matching item found in the project.
                    var resourceItem = new ResourceItem(filename, resourceName);
                    if (projectFilename != null)
                    {
                        // The Project cell is matched to a solution project by file name. If no
                        // project matches, the row is reported as UnknownProject.
                        resourceItem.Project = solution.GetProjectByFilename(projectFilename);
                        if (resourceItem.Project == null)
                        {
                            importResult.Result = ImportResult.UnknownProject;
                            _processedCount++;
                            _errorCount++;
                            if (resultDelegate != null)
                            {
                                resultDelegate(importResult);
                            }
                            continue;
                        }
                    }
                    else
                    {
                        // Without a Project column, the project passed by the caller wins.
                        // Otherwise FindProject searches the solution's projects.
                        resourceItem.Project = project ?? FindProject(solution, resourceItem, comparer);
                    }

                    // Checks the notes
                    if (worksheet.Rows[row].Cells[2 + _projectColShift].Value != null)
                    {
                        string notes = worksheet.Rows[row].Cells[2 + _projectColShift].Value.ToString();
                        resourceItem.Notes = notes;
                    }
                    if (worksheet.Rows[row].Cells[3 + _projectColShift].Value != null)
                    {
                        string transNotes = worksheet.Rows[row].Cells[3 + _projectColShift].Value.ToString();
                        resourceItem.TranslationNotes = transNotes;
                    }

                    // BinarySearch with this comparer assumes Items is sorted in the same order. A
                    // negative result means no item matches the project, file name and resource
                    // name.
                    int pos = resourceItem.Project.Items.BinarySearch(resourceItem, comparer);
                    if (pos < 0)
                    {
                        importResult.Result = ImportResult.ResourceStringNotFound;
                        _processedCount++;
                        _errorCount++;
                        if (resultDelegate != null)
                        {
                            resultDelegate(importResult);
                        }
                    }
                    else
                    {
                        var newResourceItem = resourceItem.Project.Items[pos];
                        // Invariant notes are copied only when the definition asks for them and
                        // the text is not blank. Translation notes need no flag and are not
                        // checked for blank text.
                        if (definition.ImportInvariantComment)
                        {
                            if (resourceItem.Notes != null && resourceItem.Notes.Trim().Length > 0)
                            {
                                newResourceItem.Notes = resourceItem.Notes;
                            }
                        }
                        if (resourceItem.TranslationNotes != null)
                        {
                            newResourceItem.TranslationNotes = resourceItem.TranslationNotes;
                        }
                        // The locale list is read from the headers again for every row. Locales
                        // missing from definition.LocalesToImport are then turned away inside
                        // ImportLocaleText.
                        var localesToImport = GetLocales();
                        foreach (var locale in localesToImport)
                        {
                            int colIndex = GetColumnIndexOfLocale(locale);
                            if (colIndex >= 0 && worksheet.Columns[colIndex].Cells[row].Value != null)
                            {
                                string text = worksheet.Columns[colIndex].Cells[row].Value.ToString();
                                bool imported = ImportLocaleText(definition, newResourceItem, locale, text);
                                // Add locale if newResourceItem was added for locale
                                if (imported && !solution.Locales.Contains(locale))
                                {
                                    solution.AddLocale(locale);
                                }
                            }
                        }
                        // A row that matched an item counts as processed but not as an error, and
                        // its Result stays None.
                        _processedCount++;
                        if (resultDelegate != null)
                        {
                            resultDelegate(importResult);
                        }
                    }
                }
            }
            finally
            {
                solution.UndoActive = true;
                solution.Items.ClearUndoHistory();
            }
            return _processedCount;
        }

        // Without a project column and a chosen project, the string is looked for in every project of the solution.
        private static LocalizationProject FindProject(LocalizationSolution.LocalizationSolution solution, ResourceItem item, IComparer<ResourceItem> comparer)
        {
            // The comparer also compares projects, so the search key's Project is set to each
            // candidate before searching. The first project that holds the string is returned. If
            // no project holds it, the last project tried is returned, and the search in Import
            // then reports ResourceStringNotFound.
            foreach (LocalizationProject p in solution.Projects)
            {
                item.Project = p;
                if (p.Items.BinarySearch(item, comparer) >= 0)
                {
                    return p;
                }
            }
            return item.Project;
        }

        /// <summary>
        /// Returns the first column whose header contains "[code]". Because the brackets are part
        /// of the search, "[de]" does not match "[de-DE]". The empty locale matches only a header
        /// equal to "Invariant", and the method returns -1 when nothing matches.
        /// </summary>
        int GetColumnIndexOfLocale(string locale)
        {
            var worksheet = _file.Worksheets[0];
            for (int column = 0; column < worksheet.Columns.Count; column++)
            {
                string header = worksheet.Columns[column].Cells[0].Value as string;
                if (locale != "")
                {
                    if (header != null && header.Contains(string.Format("[{0}]", locale)))
                    {
                        return column;
                    }
                }
                else if (header == "Invariant")
                {
                    return column;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns true when the text was written. Locales not listed for import are refused. A
        /// missing locale item is created. An existing one is overwritten only if its quality
        /// status is enabled for overwriting or is NotApplicable. For example, an Approved text
        /// with OverwriteApproved false is kept, and the method returns false.
        /// </summary>
        internal static bool ImportLocaleText(ImportDefinition definition, ResourceItem targetItem, string locale, string text)
        {
            if (!definition.LocalesToImport.Contains(locale))
            {
                return false;
            }
            var targetLocaleItem = targetItem.GetLocaleItem(locale);
            if (targetLocaleItem == null)
            {
                targetItem.SetLocaleText(locale, text, false);
                if (!String.IsNullOrEmpty(locale)) //Avoid assignment to Invariant QualityStatus NotApplicable 
                {
                    var item = targetItem.GetLocaleItem(locale);
                    if (item != null)
                    {
                        // A newly created non-invariant text takes the quality status chosen in
                        // the definition.
                        item.QualityStatus = definition.ImportQualityStatus;
                    }
                }
                return true;
            }
            else
            {
                var qs = targetLocaleItem.QualityStatus;
                if ((qs == QualityStatus.Approved && definition.OverwriteApproved) ||
                     (qs == QualityStatus.ToReview && definition.OverwriteToReview) ||
                     ((qs == QualityStatus.Error || qs == QualityStatus.ErrorVerifier || qs == QualityStatus.Warning) && definition.OverwriteError) ||
                     (qs == QualityStatus.AutoTranslated && definition.OverwriteAutoTranslated) ||
                    qs == QualityStatus.NotApplicable //Overwrite Invariant for CSV files
                    )
                {
                    // Any quality status not listed above, for example one without an overwrite
                    // flag set, leaves the existing text unchanged.
                    targetLocaleItem.Text = text;
                    if (!String.IsNullOrEmpty(locale)) //Avoid assignment to Invariant QualityStatus NotApplicable 
                    {
                        targetLocaleItem.QualityStatus = definition.ImportQualityStatus;
                    }
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One result is reported per imported row. Result starts as None, which Import leaves
    /// unchanged for rows that matched an item.
    /// </summary>
    public class ImportResultItem
    {

        public ImportResult Result { get; set; }
        public string Message { get; set; }
        public string Filename { get; set; }
        public string ResourceName { get; set; }
        public string ProjectFilename { get; set; }
        public string Locale { get; set; }

        public ImportResultItem(string resourceName)
        {
            ResourceName = resourceName;
            Result = ImportResult.None;
            Message = "";
        }
    }

    /// <summary>
    /// LocalesToImport must hold at least one locale, including "" for the invariant.
    /// ImportQualityStatus is assigned to every non-invariant text that gets created or
    /// overwritten.
    /// </summary>
    public class ImportDefinition
    {
        #region Properties
        public Object Source { get; set; }
        public List<string> LocalesToImport { get; set; }
        public bool OverwriteApproved { get; set; }
        public bool OverwriteToReview { get; set; }
        public bool OverwriteError { get; set; }
        public bool OverwriteAutoTranslated { get; set; }
        public bool ImportInvariantComment { get; set; }
        public QualityStatus ImportQualityStatus { get; set; }
        #endregion
    }
}
