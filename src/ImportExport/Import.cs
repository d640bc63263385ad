using System;
using System.Collections.Generic;

namespace Babylon.ImportExport
{
    public delegate void ImportResultDelegate(ImportResultItem item);

    public interface IImporter
    {
        /// <summary>
        /// Get the number of Items that will be imported.
        /// </summary>
        int ItemCount { get; }
        /// <summary>
        /// Get the number of Errors in Import.
        /// </summary>
        int ErrorCount { get; }
        /// <summary>
        /// Get the number of processed items.
        /// </summary>
        int ProcessedCount { get; }

        bool ProjectInformationAvailable();

        /// <summary>
        /// Get all available Locales.
        /// </summary>
        /// <returns></returns>
        List<string> GetLocales();

        /// <summary>
        /// Import the Excel file to the open solution.
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="project"></param>
        /// <param name="definition"></param>
        /// <param name="resultDelegate"></param>
        /// <returns>Number of changed String Resources in the project.</returns>
        int Import(LocalizationSolution.LocalizationSolution solution, LocalizationSolution.LocalizationProject project, ImportDefinition definition, ImportResultDelegate resultDelegate);
    }

}
