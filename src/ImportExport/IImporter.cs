using System;
using System.Collections.Generic;
using Babylon.LocalizationSolution;

namespace Babylon.ImportExport
{
    /// <summary>
    /// Defines methods to import resource string translations and notes into a solution
    /// </summary>
    public interface IImporter
    {
        /// <summary>
        /// Contains the number of processed rows after an import
        /// </summary>
        int ProcessedCount { get; }
        /// <summary>
        /// Contains the number of errors after an import
        /// A value of 0 indicates that no error occured during the import
        /// </summary>
        int ErrorCount { get; }
        /// <summary>
        /// Contains the number of strings to import
        /// </summary>
        int ItemCount { get; }

        /// <summary>
        /// Returns true if the file to import contains project information
        /// </summary>
        /// <returns></returns>
        bool ProjectInformationAvailable();

        /// <summary>
        /// Returns a list of locales contained in the file being imported
        /// </summary>
        /// <returns></returns>
        List<string> GetLocales();

        /// <summary>
        /// Imports the resource strings into the given localization solution using the given import definition and
        /// reports the result of each resource string to the given delegate
        /// </summary>
        /// <param name="definition">Import definition, must not be null</param>
        /// <param name="resultDelegate">Delegate object to report the result of each resource string, must not be null</param>
        /// <returns>Returns the number of processed rows</returns>
        int Import(
            LocalizationSolution.LocalizationSolution solution,
            LocalizationSolution.LocalizationProject project,
            ImportDefinition definition, 
            ImportResultDelegate resultDelegate);
    }
}
