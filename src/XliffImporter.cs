/*
 * Imports translations from one XLIFF file, loaded through XliffDocumentProvider as soon as the
 * importer is constructed, when its trans units are also counted. Import matches each trans unit
 * to the resource item whose project name and full name, joined by a backslash, equal the unit id,
 * and hands the unit's target text to FileImporter.ImportLocaleText. The locale of each file
 * element is its target-language attribute, or else one derived from the document file name.
 * Processed and error counters are reset at the start of every Import and read through properties,
 * and each unit, or each file skipped as a whole, is reported to the result delegate.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using XliffParser;

namespace Babylon
{
    using LocalizationSolution;

    namespace ImportExport
    {
        /// <summary>
        /// Imports xliff translation files.
        /// </summary>
        internal class XliffImporter : IImporter
        {
            private string _sourceFile;
            private int _projectColShift;
            private int _processedCount;
            private int _errorCount;
            private int _transUnitCount;
            private XliffDocumentProvider xliffDocumentProvider;

            public XliffImporter(string sourceFile)
            {
                if (string.IsNullOrEmpty(sourceFile))
                    throw new ArgumentNullException("sourceFile");

                _sourceFile = sourceFile;
                // Loading happens here, so read errors surface from the constructor and ItemCount
                // is valid before Import is called.
                OpenFile();
            }

            public int ProcessedCount
            {
                get { return _processedCount; }
            }

            public int ErrorCount
            {
                get { return _errorCount; }
            }

            /// <summary>
            /// Total trans units over all file elements, fixed when the file is opened and not
            /// changed by Import.
            /// </summary>
            public int ItemCount
            {
                get { return _transUnitCount; }
            }

            public bool ProjectInformationAvailable()
            {
                return false;
            }

            private void OpenFile()
            {
                // The provider gets an empty base directory, and the full source path is passed to
                // LoadXlfDocument.
                xliffDocumentProvider = new XliffDocumentProvider(string.Empty);
                xliffDocumentProvider.LoadXlfDocument(_sourceFile);

                int transUnitCount = 0;

                foreach (var xlifDoc in xliffDocumentProvider.XlfDocuments)
                {
                    foreach (var xlfFile in xlifDoc.Files)
                    {
                        transUnitCount += xlfFile.TransUnits.Count();
                    }
                }

                _transUnitCount = transUnitCount;
            }

            /// <summary>
            /// Collects one locale per file element and removes duplicates, so two file elements
            /// that both resolve to "de-DE" yield a single "de-DE".
            /// </summary>
            public List<string> GetLocales()
            {
                    List<string> processed = new List<string>();

                    foreach (var xlfDoc in xliffDocumentProvider.XlfDocuments)
                    {
                        foreach (var xlfFile in xlfDoc.Files)
                        {
                            var lang = GetLocale(xlfDoc.FileName, xlfFile);
                            processed.Add(lang);
                        }
                    }

                    return processed.Distinct().ToList();
            }

            public int Import(LocalizationSolution.LocalizationSolution solution, LocalizationProject project, ImportDefinition definition, ImportResultDelegate resultDelegate)
            {
                if (definition == null)
                    throw new ArgumentNullException("definition");

                if (resultDelegate == null)
                    throw new ArgumentNullException("progressDelegate");

                if (definition.LocalesToImport == null || definition.LocalesToImport.Count < 1)
                    throw new ArgumentException("At least one locale must be given");

                if (solution == null)
                    throw new ArgumentNullException("solution");

                _processedCount = 0;
                _errorCount = 0;
                // When the definition's source is a solution its items are used and the project
                // argument is ignored; otherwise the project must be given.
                ResourceItemList Items;

                //Get the target
                if (definition.Source is LocalizationSolution.LocalizationSolution)
                {
                    Items = (definition.Source as LocalizationSolution.LocalizationSolution).Items;
                }
                else if (project != null)
                {
                    Items = project.Items;
                }
                else throw new Exception("unkown export source type");



                foreach (var xlfDoc in xliffDocumentProvider.XlfDocuments)
                {
                    // Turned into a name relative to the folder of the source file.
                    var relativeFileName = XliffFileHelpers.GetPlainFileName(Path.GetDirectoryName(_sourceFile), xlfDoc.FileName);

                    foreach (var xlfFile in xlfDoc.Files)
                    {
                        var storageLocation = XliffFileHelpers.GetStorageLocation(relativeFileName, xlfFile.Original);
                        var locale = GetLocale(xlfDoc.FileName, xlfFile);
                        // Only a file element whose locale is requested but absent from the
                        // solution is skipped here; with 10 units for "it-IT" this adds 10 to the
                        // processed count, 1 to the error count and sends one LocaleNotFound
                        // result.
                        if (definition.LocalesToImport.Contains(locale) && !solution.Locales.Contains(locale))
                        {
                            _processedCount += xlfFile.TransUnits.Count();
                            _errorCount++;
                            resultDelegate(new ImportResultItem(null) { Result = ImportResult.LocaleNotFound, Locale = locale, Filename = _sourceFile });
                            continue;
                        }

                        foreach (XliffTransUnit transUnit in xlfFile.TransUnits)
                        {
                            // Scans every item for each unit; SingleOrDefault throws
                            // InvalidOperationException if two items produce the same id.
                            ResourceItem resItem = Items.SingleOrDefault(i => $"{i.ProjectName}\\{i.Fullname}" == transUnit.Id);
                            ImportResultItem importResult = new ImportResultItem(transUnit.Id);

                            if (resItem == null)
                            {
                                // An unmatched unit counts both as processed and as an error.
                                importResult.Result = ImportResult.ResourceStringNotFound;
                                _processedCount++;
                                _errorCount++;

                                if (resultDelegate != null)
                                {
                                    resultDelegate(importResult);
                                }

                                continue;
                            }

                            // A unit without a target is still counted as processed and reported
                            // with the default result, but nothing is written.
                            if (ShouldWriteTargetLanguage(locale, transUnit))
                                FileImporter.ImportLocaleText(definition, resItem, locale, transUnit.Target);

                            _processedCount++;

                            if (resultDelegate != null)
                            {
                                resultDelegate(importResult);
                            }
                        }
                    }
                }

                // The returned count includes units that ended in errors.
                return _processedCount;
            }

            private static bool ShouldWriteTargetLanguage(string locale, XliffTransUnit translationUnit)
            {
                // Only a null target blocks the write; an empty target string is still passed on.
                return translationUnit.Target != null && !String.IsNullOrWhiteSpace(locale);
            }

            private string GetLocale(string fileName, XlfFile xlfFile)
            {
                // A non-blank target-language attribute wins; otherwise the locale is derived from
                // the document file name by XliffFileHelpers.
                if (!String.IsNullOrWhiteSpace(xlfFile.Optional.TargetLang))
                    return xlfFile.Optional.TargetLang;

                return XliffFileHelpers.ExtractLocaleFromFileName(fileName);
            }
        }
    }
}
