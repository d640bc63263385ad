/*
 * Holds the settings for one export: the object to read, the target file path, the locales to
 * write and flags that pick which translation and quality statuses reach the file. FileExporter
 * reads these settings, and an empty string in the locale list asks for the invariant column.
 */
using System;
using System.Collections.Generic;
using Babylon.LocalizationSolution;

namespace Babylon.ImportExport
{
    /// <summary>
    /// FileExporter calls this after each item, including skipped ones, and always passes 0 for
    /// errors.
    /// </summary>
    delegate void ExportProgressDelegate(int processed, int total, int errors);

    class ExportDefinition
    {
        #region Constructors

        public ExportDefinition(string target, List<string> localesToExport, Object source)
        {
            this.Target = target;
            this.LocalesToExport = localesToExport;
            this.Source = source;
        }

        #endregion

        #region Properties

        public Object Source { get; set; }

        public String Target { get; set; }

        public List<string> LocalesToExport { get; set; }

        /// <summary>
        /// The status flags start false, and FileExporter tests them twice: against an item's
        /// combined status to skip rows, and against each locale's own status to fill cells.
        /// </summary>
        public bool ExportToBeTranslated { get; set; }

        public bool ExportPartiallyTranslated { get; set; }

        public bool ExportChanged { get; set; }

        public bool ExportTranslated { get; set; }

        public bool ExportDoNotTranslate { get; set; }

        public bool ExportAutoTranslated { get; set; }

        public bool ExportToReview { get; set; }

        public bool ExportError { get; set; }

        public bool ExportApproved { get; set; }

        #endregion
    }
}
