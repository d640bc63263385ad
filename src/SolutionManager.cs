using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Preview;
using DevExpress.XtraEditors;

namespace Babylon
{
    /// <summary>
    /// Holds the open solution: creates, opens, saves and closes it.
    /// </summary>
    public class SolutionManager
    {
        private static readonly SolutionManager _instance = new SolutionManager();

        public static SolutionManager Instance
        {
            get { return _instance; }
        }

        public LocalizationSolution.LocalizationSolution ActiveSolution { get; private set; }

        public string SolutionFilename
        {
            get { return ActiveSolution?.Filename; }
        }

        /// <summary>
        /// The solution or package given on the command line, opened once the main window is shown.
        /// </summary>
        public string RequestedSolutionFilename { get; set; }

        public bool IsSolutionOpen()
        {
            return ActiveSolution != null;
        }

        public void CreateLocalizationSolution(string name, List<NewProjectParams> projectParams, string invariantLocale, bool autoDoNotTranslate, bool allowEditingInvariant)
        {
            var solution = new LocalizationSolution.LocalizationSolution(name, invariantLocale, autoDoNotTranslate, allowEditingInvariant);
            ActiveSolution = solution;
            foreach (NewProjectParams p in projectParams)
            {
                solution.AddProject(LocalizationProjectFactory.CreateLocalizationProject(p, invariantLocale, autoDoNotTranslate, allowEditingInvariant));
            }
        }

        public bool OpenSolution(string filename)
        {
            LocalizationSolution.LocalizationSolution solution;
            try
            {
                solution = LocalizationSolutionSerializer.DeserializeSolution(filename);
            }
            catch (FileNotFoundException ex)
            {
                return ShowError(Properties.Resources.txt_FileNotFound, ex);
            }
            catch (FileReadException ex)
            {
                return ShowError(Properties.Resources.txt_FileReadError, ex);
            }
            catch (FileException ex)
            {
                return ShowError(Properties.Resources.txt_ErrorReadingFile, ex);
            }

            if (solution.IsTranslationPackage)
            {
                if (solution.TranslationJobs.Count == 0)
                {
                    XtraMessageBox.Show(Properties.Resources.err_TranslationPackageContainsNoJobs, Properties.Resources.txt_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (PreviewDataManager.Instance.IsPreviewDataPackagePresent(filename))
                {
                    try
                    {
                        PreviewDataManager.Instance.ExtractPreviewData(filename);
                    }
                    catch (Exception)
                    {
                        XtraMessageBox.Show(Properties.Resources.txt_WarningExtracingPreviewData, Properties.Resources.txt_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            solution.Filename = filename;
            solution.ClearChanged();
            ActiveSolution = solution;
            return true;
        }

        public bool SaveSolution(string filename)
        {
            if (File.Exists(filename) && (File.GetAttributes(filename) & FileAttributes.ReadOnly) != 0)
            {
                XtraMessageBox.Show(ActiveSolution.IsTranslationPackage ? Properties.Resources.txt_TranslationPackageFileReadOnly : Properties.Resources.txt_SolutionFileReadOnly,
                    Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                ActiveSolution.Filename = filename;
                LocalizationSolutionSerializer.SerializeSolution(filename, ActiveSolution);
            }
            catch (FileException ex)
            {
                return ShowError(Properties.Resources.txt_ErrorWritingFile, ex);
            }

            ActiveSolution.ClearChanged();
            return true;
        }

        public void CloseSolution()
        {
            ActiveSolution = null;
        }

        private static bool ShowError(string text, FileException ex)
        {
            XtraMessageBox.Show(string.Format(text, ex.Filename, ex.Message), Properties.Resources.txt_Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
