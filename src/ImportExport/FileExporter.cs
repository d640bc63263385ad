/*
 * Writes the resource items of a solution or a project to one worksheet, in a format chosen by the
 * target file's extension. Export names the sheet after the source, writes the header row through
 * WriteHeader and saves once. It then writes one row per item that passes the status filters and
 * saves again. The column layout is five descriptive columns, then an optional Invariant column,
 * then one column per non-empty locale in list order, and WriteHeader and the row loop must keep
 * that same order. GetQualityStatus folds the per-locale quality of an item into one value for
 * filtering.
 */
using System;
using System.Linq;
using Babylon.LocalizationSolution;
using System.Drawing;
using GemBox.Spreadsheet;

namespace Babylon.ImportExport
{
    class FileExporter
    {
        #region public properties

        /// <summary>
        /// FileImporter reads the header text back and identifies the layout by it, so these values
        /// must stay as they are.
        /// </summary>
        public const string ProjectFilenameColumnHeader = "Project";
        public const string InvariantColumnHeader = "Invariant";
        public const string ResourceNameColumnHeader = "ResourceName";
        public const string FilenameColumnHeader = "File";
        public const string InvariantCommentColumnHeader = "InvariantNotes";
        public const string TranslationNotesColumnHeader = "Translation Notes";
        #endregion

        #region private const

        /// <summary>
        /// Each written column gets this value as its Width, with no scaling.
        /// </summary>
        const int ColumnWidth = 10000;

        #endregion

        #region private fields

        private ExportDefinition _def;
        /// <summary>
        /// True when LocalesToExport contains the empty string. It adds the Invariant column at
        /// index 5, which moves every locale column one place to the right.
        /// </summary>
        private bool _exportInvariant;
        Color HeaderFontColor = Color.Blue;
        #endregion

        #region constructors

        /// <summary>
        /// LocalesToExport must be non-null, because the constructor already calls Contains on it.
        /// </summary>
        public FileExporter(ExportDefinition def)
        {
            if (def == null)
            {
                throw new ArgumentNullException("def");
            }
            if (String.IsNullOrEmpty(def.Target))
            {
                throw new ArgumentNullException("Target file cannot be empty");
            }
            _def = def;
            _exportInvariant = def.LocalesToExport.Contains("");
        }

        #endregion

        #region public methods

        /// <summary>
        /// Exports the source in a file in xlsx, xls or csv format.
        /// </summary>
        /// <param name="progressDelegate"></param>
        public void Export(ExportProgressDelegate progressDelegate)
        {
            if (progressDelegate == null)
            {
                throw new ArgumentNullException("progressDelegate");
            }

            ExcelFile file = new ExcelFile();

            string filename;
            if (_def.Source is LocalizationSolution.LocalizationSolution)
            {
                filename = (_def.Source as LocalizationSolution.LocalizationSolution).Name;
            }
            else if (_def.Source is LocalizationProject)
            {
                filename = (_def.Source as LocalizationProject).Name;
            }
            else
            {
                throw new Exception("unkown export source type");
            }
            // Excel allows at most 31 characters in a sheet name. Math.Min keeps Substring in
            // range for shorter names, so a 40-character name keeps its first 31 characters and a
            // 10-character name is kept whole.
            var worksheet = file.Worksheets.Add(filename.Substring(0, Math.Min(31, filename.Length)));
            WriteHeader(worksheet, _def);
            // Saving right after the header creates the target file before any rows are written.
            // An unsupported extension therefore fails here, before any item is processed.
            Save(file);

            // The source type is checked a second time here, in the same way as for the sheet
            // name.
            ResourceItemList items;
            if (_def.Source is LocalizationSolution.LocalizationSolution)
            {
                items = (_def.Source as LocalizationSolution.LocalizationSolution).Items;
            }
            else if (_def.Source is LocalizationProject)
            {
                items = (_def.Source as LocalizationProject).Items;
            }
            else
            {
                throw new Exception("unkown export source type");
            }

            // processed is the 1-based count given to the progress callback. exported is the
            // worksheet row to write, because row 0 holds the header.
            int processed = 1, exported = 1;

            // write the translation units.
            foreach (ResourceItem item in items)
            {
                // The translation status covers the item across all chosen locales, while qstatus
                // is the quality value the locales share, or NotApplicable when they differ.
                var status = item.GetTranslationStatus(_def.LocalesToExport);
                var qstatus = GetQualityStatus(item);

                // Test the 'do not translate' property and export
                if (!_def.ExportDoNotTranslate && item.DoNotTranslate)
                {
                    // Skipped items still report progress and advance processed, so the callback
                    // ends with processed equal to items.Count.
                    progressDelegate(processed, items.Count, 0);
                    processed++;
                    continue;
                }

                // Test the translation status and export
                if (!_def.ExportToBeTranslated && status == TranslationStatus.ToBeTranslated ||
                    !_def.ExportPartiallyTranslated && status == TranslationStatus.PartiallyTranslated ||
                    !_def.ExportChanged && status == TranslationStatus.Changed ||
                    !_def.ExportTranslated && status == TranslationStatus.Translated ||
                    !_def.ExportToReview && qstatus == QualityStatus.ToReview ||
                    !_def.ExportApproved && qstatus == QualityStatus.Approved ||
                    !_def.ExportAutoTranslated && qstatus == QualityStatus.AutoTranslated ||
                    !_def.ExportError && (qstatus == QualityStatus.Error || qstatus == QualityStatus.ErrorVerifier || qstatus == QualityStatus.Warning)
                    )
                {
                    // An item is dropped when any of its statuses matches an unticked flag, even
                    // if another of its statuses matches a ticked one. For example, with
                    // Translated ticked and ToReview unticked, an item that is Translated and
                    // ToReview is dropped.
                    progressDelegate(processed, items.Count, 0);
                    processed++;
                    continue;
                }

                // columnIndex walks the columns in the order WriteHeader labelled them: project
                // file, resource name, name, notes, translation notes.
                int columnIndex = 0;

                worksheet.Columns[columnIndex++].Cells[exported].Value = item.Project.Filename;
                worksheet.Columns[columnIndex++].Cells[exported].Value = item.ResourceName;
                // Invariant name
                worksheet.Columns[columnIndex++].Cells[exported].Value = item.Name;
                // Invariant note
                worksheet.Columns[columnIndex++].Cells[exported].Value = item.Notes;
                // Trans note
                worksheet.Columns[columnIndex++].Cells[exported].Value = item.TranslationNotes;

                // The invariant text is read from the locale item with the key "nn-nn".
                if (_exportInvariant)
                {
                    //Invariant text
                    var locItem = item.GetLocaleItem("nn-nn");
                    if (locItem != null)
                    {
                        worksheet.Columns[columnIndex].Cells[exported].Value = locItem.Text;
                    }
                    // The index moves even when no invariant item exists, so the locale columns
                    // stay under their headers.
                    columnIndex++;
                }

                // The empty locale is skipped here because the invariant column was handled above.
                foreach (string locale in _def.LocalesToExport)
                {
                    if (locale != "")
                    {
                        var locItem = item.GetLocaleItem(locale);
                        // This per-locale filter is the reverse of the row filter. A cell is
                        // filled only when the locale's own status matches a ticked flag, so a
                        // written row can leave blanks for locales whose status was not selected.
                        if (locItem != null)
                        {
                            // Test the translation status and export
                            if (_def.ExportToBeTranslated && locItem.TranslationStatus == TranslationStatus.ToBeTranslated ||
                                _def.ExportPartiallyTranslated && locItem.TranslationStatus == TranslationStatus.PartiallyTranslated ||
                                _def.ExportChanged && locItem.TranslationStatus == TranslationStatus.Changed ||
                                _def.ExportTranslated && locItem.TranslationStatus == TranslationStatus.Translated ||
                                _def.ExportToReview && locItem.QualityStatus == QualityStatus.ToReview ||
                                _def.ExportApproved && locItem.QualityStatus == QualityStatus.Approved ||
                                _def.ExportAutoTranslated && locItem.QualityStatus == QualityStatus.AutoTranslated ||
                                _def.ExportError && (locItem.QualityStatus == QualityStatus.Error || locItem.QualityStatus == QualityStatus.ErrorVerifier || locItem.QualityStatus == QualityStatus.Warning)
                                )
                            {
                                worksheet.Columns[columnIndex].Cells[exported].Value = locItem.Text;
                            }
                        }
                        // The column advances for every non-empty locale, filled or not, to keep
                        // the layout aligned with the header.
                        columnIndex++;
                    }

                }

                progressDelegate(processed, items.Count, 0);
                processed++;
                exported++;
            }

            // The second save writes the complete sheet over the header-only file saved earlier.
            Save(file);
        }

        /// <summary>
        /// The extension is lower-cased, so ".XLSX" and ".xlsx" behave the same. Only .xlsx, .xls
        /// and .csv are accepted, and CSV output is comma-delimited.
        /// </summary>
        private void Save(ExcelFile file)
        {
            string extension = System.IO.Path.GetExtension(_def.Target).ToLower();
            if (extension == ".xlsx") { file.SaveXlsx(_def.Target); }
            else if (extension == ".xls") { file.SaveXls(_def.Target); }
            else if (extension == ".csv") { file.SaveCsv(_def.Target, CsvType.CommaDelimited); }
            else { throw new Exception("Unknown file format!"); }
        }

        #endregion

        /// <summary>
        /// Returns the quality status shared by every exported locale that has a locale item. Mixed
        /// values, or no locale items at all, give NotApplicable. For example, de Approved and fr
        /// Approved give Approved, while de Approved and fr ToReview give NotApplicable. The
        /// invariant entry "" is not considered.
        /// </summary>
        private QualityStatus GetQualityStatus(ResourceItem item)
        {
            QualityStatus status = QualityStatus.NotApplicable;
            foreach (string locale in _def.LocalesToExport)
            {
                if (locale != "")
                {
                    if (status == QualityStatus.NotApplicable)
                    {
                        if (item.GetLocaleItem(locale) != null)
                        {
                            status = item.GetLocaleItem(locale).QualityStatus;
                        }
                    }
                    else if (item.GetLocaleItem(locale) != null)
                    {
                        if (item.GetLocaleItem(locale).QualityStatus != status)
                        {
                            return QualityStatus.NotApplicable;
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Writes row 0. The five fixed headers take columns 0 to 4, the optional Invariant header
        /// takes column 5, and locale headers follow. localeIndex grows only for non-empty locales,
        /// so an empty entry anywhere in the list leaves no gap.
        /// </summary>
        private void WriteHeader(ExcelWorksheet ws, ExportDefinition definition)
        {
            // Locale headers start after the five fixed columns. With the invariant column this
            // value becomes 6, matching the row loop in Export.
            int columnIndex = 5;
            ws.Columns[0].Cells[0].Value = ProjectFilenameColumnHeader;
            ws.Columns[0].Width = ColumnWidth;
            ws.Columns[0].Cells[0].Style.Font.Color = HeaderFontColor;

            ws.Columns[1].Cells[0].Value = FilenameColumnHeader;
            ws.Columns[1].Width = ColumnWidth;
            ws.Columns[1].Cells[0].Style.Font.Color = HeaderFontColor;

            ws.Columns[2].Cells[0].Value = ResourceNameColumnHeader;
            ws.Columns[2].Width = ColumnWidth;
            ws.Columns[2].Cells[0].Style.Font.Color = HeaderFontColor;

            ws.Columns[3].Cells[0].Value = InvariantCommentColumnHeader;
            ws.Columns[3].Width = ColumnWidth;
            ws.Columns[3].Cells[0].Style.Font.Color = HeaderFontColor;

            ws.Columns[4].Cells[0].Value = TranslationNotesColumnHeader;
            ws.Columns[4].Width = ColumnWidth;
            ws.Columns[4].Cells[0].Style.Font.Color = HeaderFontColor;

            if (_exportInvariant)
            {
                ws.Columns[5].Cells[0].Value = InvariantColumnHeader;
                ws.Columns[5].Width = ColumnWidth;
                ws.Columns[5].Cells[0].Style.Font.Color = HeaderFontColor;
                columnIndex++;
            }

            int localeIndex = 0;
            foreach (string locale in definition.LocalesToExport)
            {
                if (locale != "")
                {
                    // The header has the form "<description> [code]", for example "... [de-DE]".
                    // FileImporter finds locales by the bracketed code, so the brackets must stay.
                    ws.Columns[localeIndex + columnIndex].Cells[0].Value = string.Format("{0} [{1}]", GlobalizationTools.Instance.GetLocaleDescription(locale), locale);
                    ws.Columns[localeIndex + columnIndex].Width = ColumnWidth;
                    ws.Columns[localeIndex + columnIndex].Cells[0].Style.Font.Color = HeaderFontColor;
                    localeIndex++;
                }
            }
        }

    }
}
