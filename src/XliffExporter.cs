/*
 * Exports the resource items of a solution or a single project into one XLIFF file per selected
 * locale, named "<locale>.xliff" and placed inside the export target. Each item becomes a trans
 * unit whose id is its project name and full name joined by a backslash, with the text of the
 * "nn-nn" locale item as source and the current locale's text as target. An item is left out when
 * its do-not-translate flag, its translation status or its combined quality status falls in a
 * category the ExportDefinition excludes. All files are built in memory through one
 * XliffDocumentProvider, the progress delegate is called once per item, and the documents are
 * saved together at the end; the empty locale name is skipped throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Babylon;
using Babylon.LocalizationSolution;

using XliffParser;

namespace Babylon
{
    namespace ImportExport
    {
        internal class XliffExporter
        {
            private readonly XliffDocumentProvider xliffDocumentProvider;
            private ExportDefinition _def;
            private bool _exportInvariant;

            public XliffExporter(ExportDefinition def)
            {
                if (def == null) throw new ArgumentNullException("def");
                if (String.IsNullOrEmpty(def.Target)) throw new ArgumentNullException("Target file cannot be empty");

                _def = def;
                _exportInvariant = def.LocalesToExport.Contains("");

                // The document provider is created with the parent directory of the target path.
                xliffDocumentProvider = new XliffDocumentProvider(Path.GetDirectoryName(_def.Target));
            }

            public void Export(ExportProgressDelegate progressDelegate)
            {
                if (progressDelegate == null) throw new ArgumentNullException("progressDelegate");

                string SolutionName;
                string invariantLocale;

                //Get the source
                if (_def.Source is LocalizationSolution.LocalizationSolution)
                {
                    // The invariant locale becomes the source language of every generated file;
                    // any source other than a solution or a project is rejected.
                    SolutionName = (_def.Source as LocalizationSolution.LocalizationSolution).Name;
                    invariantLocale = (_def.Source as LocalizationSolution.LocalizationSolution).InvariantLocale;
                }
                else if (_def.Source is LocalizationProject)
                {
                    SolutionName = (_def.Source as LocalizationProject).Name;
                    invariantLocale = (_def.Source as LocalizationProject).InvariantLocale;
                }
                else throw new Exception("unkown export source type");

                //Get list of items to export
                ResourceItemList Items;
                // The same type test is repeated to pick the item list, with the same rejection
                // for unknown sources.
                if (_def.Source is LocalizationSolution.LocalizationSolution)
                {
                    Items = (_def.Source as LocalizationSolution.LocalizationSolution).Items;
                }
                else if (_def.Source is LocalizationProject)
                {
                    Items = (_def.Source as LocalizationProject).Items;
                }
                else throw new Exception("unkown export source type");


                // Starts at 1 so the first report after the first item reads (1, Items.Count) and
                // the last reads (Items.Count, Items.Count).
                int progress = 1;
                // Keyed by locale; Add throws ArgumentException if LocalesToExport names the same
                // locale twice.
                var xlfFileLookUp = new Dictionary<string, XlfFile>();

                //Create the XLIFF file
                foreach (var locale in _def.LocalesToExport)
                {
                    if (locale == "")
                        continue;

                    // For a target of "C:\out" and locale "de-DE" this creates
                    // "C:\out\de-DE.xliff" with the invariant locale as source language, "de-DE"
                    // as target language, an empty original and data type "plaintext".
                    var xlfFile = CreateEmptyXlfDocument(Path.Combine(_def.Target, $"{locale}.xliff"), "", "plaintext", invariantLocale, locale);

                    xlfFileLookUp.Add(locale, xlfFile);
                }
                //Write items to export into file
                foreach (var resItem in Items)
                {
                    foreach (var locale in _def.LocalesToExport)
                    {
                        if (locale == "")
                            continue;

                        var xlfFile = xlfFileLookUp[locale];



                        // Both statuses depend only on the item and the full locale list, never on
                        // the current locale, so every exclusion test below gives the same answer
                        // for each locale and an item lands either in all files or in none.
                        TranslationStatus status = resItem.GetTranslationStatus(_def.LocalesToExport);
                        QualityStatus qualityStatus = GetQualityStatus(resItem);

                        //Progress
                        if (((!_def.ExportDoNotTranslate) && (resItem.DoNotTranslate)) ||
                            ((!_def.ExportToBeTranslated) && (status == TranslationStatus.ToBeTranslated)) ||
                            ((!_def.ExportPartiallyTranslated) && (status == TranslationStatus.PartiallyTranslated)) ||
                            ((!_def.ExportChanged) && (status == TranslationStatus.Changed)) ||
                            ((!_def.ExportTranslated) && (status == TranslationStatus.Translated)) ||
                            ((!_def.ExportToReview) && (qualityStatus == QualityStatus.ToReview)) ||
                            ((!_def.ExportApproved) && (qualityStatus == QualityStatus.Approved)) ||
                            ((!_def.ExportAutoTranslated) && (qualityStatus == QualityStatus.AutoTranslated)) ||
                            ((!_def.ExportError) && ((qualityStatus == QualityStatus.Error) || (qualityStatus == QualityStatus.ErrorVerifier) || (qualityStatus == QualityStatus.Warning))))
                        {
                            // For example, with ExportTranslated off an item whose status is
                            // Translated is skipped; Error, ErrorVerifier and Warning are all
                            // governed by the single ExportError flag.
                            continue;
                        }


                        // For project "Web" and full name "Strings.Title" the id is
                        // "Web\Strings.Title"; a missing locale item gives a null source or target
                        // text through the null-conditional operator.
                        xlfFile.AddTransUnit($"{resItem.ProjectName}\\{resItem.Fullname}",
                                             resItem.GetLocaleItem("nn-nn")?.Text,
                                             resItem.GetLocaleItem(locale)?.Text,
                                             XlfFile.AddMode.DontCheck);
                    }
                    // Reported once per item after all its locales, whether or not the item was
                    // written.
                    progressDelegate(progress, Items.Count, 0);
                    progress++;
                }

                xliffDocumentProvider.SaveDocuments(_def.LocalesToExport);
            }


            /// <summary>
            /// A null document from the provider becomes a plain Exception, and Single throws if
            /// the new document holds zero or several file elements.
            /// </summary>
            private XlfFile CreateEmptyXlfDocument(string location, string original, string dataType, string sourceLang, string targetLang)
            {
                var xlfDoc = xliffDocumentProvider.CreateEmptyXlfDocument(location, original, dataType, sourceLang, targetLang);

                if (xlfDoc == null)
                    throw new Exception();

                //Retrieve the only file
                return xlfDoc.Files.Single();
            }

            /// <summary>
            /// Returns the quality status shared by all exported locales that have a locale item,
            /// or NotApplicable when they differ or none has one; for locales de and fr, ToReview
            /// and ToReview give ToReview, while ToReview and Approved give NotApplicable.
            /// </summary>
            private QualityStatus GetQualityStatus(ResourceItem item)
            {
                QualityStatus status = QualityStatus.NotApplicable;

                //Go through all languages and check the status
                foreach (var locale in _def.LocalesToExport)
                {
                    if (locale == "")
                        continue;

                    if (status == QualityStatus.NotApplicable)
                    {
                        // Locales without a locale item are passed over, so the first locale that
                        // has one sets the status to compare against.
                        if (item.GetLocaleItem(locale) != null)
                            status = item.GetLocaleItem(locale).QualityStatus;
                    }
                    else
                    {
                        // The first mismatch ends the search early, since no single status can
                        // describe the item any more.
                        if ((item.GetLocaleItem(locale) != null) &&
                            (item.GetLocaleItem(locale).QualityStatus != status))
                        {
                            //Multiple status -> Result is not applicable, as the status of a languages may differ
                            return QualityStatus.NotApplicable;
                        }
                    }
                }

                return status;
            }
        }
    }
}
