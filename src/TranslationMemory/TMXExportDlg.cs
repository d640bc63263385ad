/*
 * Exports the translation memory to a TMX 1.4 XML file that the user chooses. On load, the
 * source-locale list is filled from the store. Each change to the checked sources rebuilds the
 * target list as the union of those sources' valid target locales, which also drops any target
 * checks. UpdateControls runs after every check or file change. Export writes a header, then, for
 * each checked source, one tu element per row with non-blank source text, and finally reports how
 * many tu elements were written or the error message.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Babylon.TranslationMemory
{
    public partial class TMXExportDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only while DoExport runs; while set, UpdateControls disables both locale lists and
        /// the close button.
        /// </summary>
        private bool _exporting;
        Babylon.LocalizationSolution.LocalizationSolution _solution = null;

        public TMXExportDlg()
        {
            InitializeComponent();
        }

        private void TMXExportDlg_Load(object sender, EventArgs e)
        {
            _solution = SolutionManager.Instance.ActiveSolution;
            Setup();
            UpdateControls();
        }

        /// <summary>
        /// Export needs at least one checked source, one checked target and a file value. With two
        /// sources checked but no target, for example, the export button stays disabled.
        /// </summary>
        private void UpdateControls()
        {
            sourceLocalesCheckedListBoxControl.Enabled = !_exporting;
            exportLocalesCheckedListBoxControl.Enabled = !_exporting;
            exportButton.Enabled = sourceLocalesCheckedListBoxControl.CheckedItems.Count > 0 && exportLocalesCheckedListBoxControl.CheckedItems.Count > 0 && selectFileButtonEdit.EditValue != null;
            closeButton.Enabled = !_exporting;
        }

        #region PopulateLocales

        /// <summary>
        /// Fills the source list and then refreshes button states. The target list starts empty
        /// until a source is checked.
        /// </summary>
        void Setup()
        {
            PopulateLocales();
            UpdateControls();
        }

        /// <summary>
        /// Clearing first means repeated calls replace the source list rather than appending
        /// duplicates.
        /// </summary>
        void PopulateLocales()
        {
            sourceLocalesCheckedListBoxControl.Items.Clear();
            var locales = TranslationMemoryManager.Instance.ActualTMStore.GetSourceLocales();
            foreach (var locale in locales)
            {
                sourceLocalesCheckedListBoxControl.Items.Add(new LItem(locale));
            }

        }

        /// <summary>
        /// Always clears the target list first, so changing the sources discards earlier target
        /// checks. Targets are merged in first-seen order without duplicates. For example, sources
        /// en mapping to {de, fr} and fr mapping to {de, es} give de, fr, es.
        /// </summary>
        void PopulateTargetLocales()
        {
            exportLocalesCheckedListBoxControl.Items.Clear();
            if (sourceLocalesCheckedListBoxControl.CheckedItems.Count == 0)
                return;

            var sourceLocales = GetSourceLocales();
            IList<string> targetLocalesTotal = new List<string>();
            foreach (var sourceLocale in sourceLocales)
            {
                foreach (var tl in GetTargetLocales(sourceLocale))
                {
                    if (!targetLocalesTotal.Contains(tl))
                        targetLocalesTotal.Add(tl);
                }
            }
            SetupTargetLocalesDataSource(targetLocalesTotal);
        }

        void SetupTargetLocalesDataSource(IList<string> targetLocales)
        {
            foreach (string locale in targetLocales)
            {
                exportLocalesCheckedListBoxControl.Items.Add(new LItem(locale));
            }

        }

        /// <summary>
        /// Drops empty locale names and any name that GlobalizationTools rejects, so only
        /// displayable locales reach the target list.
        /// </summary>
        IList<string> GetTargetLocales(string sourceLocale)
        {
            IList<string> targetLocales = new List<string>();
            var locales = TranslationMemoryManager.Instance.ActualTMStore.GetTargetLocales(sourceLocale);
            foreach (var locale in locales)
            {
                if (locale == ""
                    || !GlobalizationTools.Instance.IsValidLocale(locale))
                    continue;
                targetLocales.Add(locale);
            }
            return targetLocales;
        }

        /// <summary>
        /// List item value; Name is the locale code that the export reads back, and EnglishName is
        /// only for display.
        /// </summary>
        struct LItem
        {
            public string Name;
            public string EnglishName;

            public LItem(string name)
            {
                Name = name;
                EnglishName = GlobalizationTools.Instance.GetLocaleDescription(Name);
            }

            /// <summary>
            /// Shows the description followed by the code in brackets. The "export all" resource
            /// text is shown as it is, because it has no locale description.
            /// </summary>
            public override string ToString()
            {
                if (Name == Properties.Resources.txt_TMXExportAll)
                    return Name;
                return EnglishName + "[" + Name + "]";
            }

        }
        #endregion

        private void exportLocalesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// If the flag is already set, it is cleared and the controls are refreshed without
        /// exporting.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            if (_exporting)
            {
                _exporting = false;
                UpdateControls();
                return;
            }

            _exporting = true;
            UpdateControls();

            // The finally block re-enables the controls even if DoExport throws.
            try
            {
                DoExport();
            }
            finally
            {
                _exporting = false;
                UpdateControls();
            }

        }

        /// <summary>
        /// Returns the codes of the checked target items in list order; these are matched against
        /// the DataTable column names in WriteBodyContent.
        /// </summary>
        IList<string> GetTargetLocales()
        {
            IList<string> strings = new List<string>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem entry in exportLocalesCheckedListBoxControl.CheckedItems)
            {
                strings.Add(((LItem)entry.Value).Name);
            }
            return strings;
        }

        /// <summary>
        /// Returns the codes of the checked source items; each one becomes a separate pass over the
        /// store in DoExport.
        /// </summary>
        IList<string> GetSourceLocales()
        {
            IList<string> strings = new List<string>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem entry in sourceLocalesCheckedListBoxControl.CheckedItems)
            {
                strings.Add(((LItem)entry.Value).Name);
            }
            return strings;
        }

        /// <summary>
        /// Every exception raised while writing is caught below and shown in an error box, so
        /// nothing propagates to the click handler.
        /// </summary>
        void DoExport()
        {
            try
            {
                IList<string> sourceLocales = GetSourceLocales();
                IList<string> targetLocales = GetTargetLocales();
                // Returning here skips creating the file.
                if (sourceLocales.Count == 0
                    || targetLocales.Count == 0)
                {
                    return;
                }
                int translationSegmentsWritten = WriteTmx(selectFileButtonEdit.Text, sourceLocales, targetLocales);

                XtraMessageBox.Show(string.Format(Properties.Resources.txt_TMXSegmentsWritten, translationSegmentsWritten), Properties.Resources.txt_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.IO.IOException ioe)
            {
                XtraMessageBox.Show(string.Format(Properties.Resources.txt_TMXExportError, ioe.Message), Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentNullException ane)
            {
                XtraMessageBox.Show(string.Format(Properties.Resources.txt_TMXExportError, ane.Message), Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e2)
            {
                XtraMessageBox.Show(string.Format(Properties.Resources.txt_TMXExportError, e2.Message), Properties.Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the TMX file of the given source and target locales; returns the number of tu elements.
        /// </summary>
        internal int WriteTmx(string filename, IList<string> sourceLocales, IList<string> targetLocales)
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            int translationSegmentsWritten = 0;
            // XmlWriter.Create with a path creates the file or overwrites an existing one at
            // the chosen location.
            using (var writer = XmlWriter.Create(filename, settings))
            {
                writer.WriteStartElement("tmx");
                writer.WriteAttributeString("version", "1.4");
                writer.WriteStartElement("header");
                writer.WriteAttributeString("creationtool", "Babylon.NET");
                writer.WriteAttributeString("creationtoolversion", string.Format("{0}.{1}.{2}", v.Major, v.Minor, v.Build));
                writer.WriteAttributeString("datatype", "PlainText");
                writer.WriteAttributeString("segtype", "sentence");
                writer.WriteAttributeString("adminlang", "en-us");
                // With two or more sources the header cannot name one language, so it uses the
                // same "export all" text that LItem displays. With one source, such as en-US,
                // that code is written.
                if (sourceLocales.Count >= 2)
                    writer.WriteAttributeString("srclang", Properties.Resources.txt_TMXExportAll);
                else
                    writer.WriteAttributeString("srclang", sourceLocales.First());

                writer.WriteAttributeString("o-tmf", "Babylon.NET");
                writer.WriteEndElement(); //header

                writer.WriteStartElement("body");
                foreach (var sourceLocale in sourceLocales)
                {
                    // The total counts tu elements (entries) across all sources, not
                    // individual tuv translations.
                    translationSegmentsWritten += WriteBodyContent(sourceLocale, writer, targetLocales);
                }

                writer.WriteEndElement(); //body
                writer.WriteEndElement(); //tmx
            }
            return translationSegmentsWritten;
        }

        /// <summary>
        /// Writes one tu per row whose source-locale column has non-blank text and returns how many
        /// were written. For each row, the tuv elements are written in column order for the source
        /// column and for every checked target column with text.
        /// </summary>
        int WriteBodyContent(string sourceLocale, XmlWriter writer, IList<string> targetLocales)
        {
            int translationSegmentsWritten = 0;
            DataTable translationTable = TranslationMemoryManager.Instance.ActualTMStore.GetTranslations(sourceLocale);
            foreach (DataRow row in translationTable.Rows)
            {
                // This loop only sets hasData when a column named after the source exists and its
                // text is not blank. A row without such a column is skipped.
                bool hasData = false;
                foreach (DataColumn column in translationTable.Columns)
                {
                    if (column.ColumnName == sourceLocale
                        && (row[column] == null || string.IsNullOrWhiteSpace(row[column].ToString())))
                        continue;
                    if (column.ColumnName == sourceLocale)
                        hasData = true;
                }
                if (!hasData)
                    continue;

                writer.WriteStartElement("tu");
                writer.WriteAttributeString("srclang", sourceLocale);
                int tuvWritten = 0;
                foreach (DataColumn column in translationTable.Columns)
                {
                    // Columns that are neither the source nor a checked target are ignored. With
                    // source en and targets {de}, a row en=Save, de=Speichern, fr=Enregistrer
                    // yields tuv en and tuv de only.
                    if (column.ColumnName != sourceLocale && !targetLocales.Contains(column.ColumnName))
                        continue;

                    // DBNull renders as an empty string, so missing cells are skipped here as
                    // well.
                    if (row[column] == null || string.IsNullOrWhiteSpace(row[column].ToString()))
                        continue;


                    writer.WriteStartElement("tuv");
                    // The xml prefix maps to the reserved XML namespace, producing the xml:lang
                    // attribute that identifies the tuv language.
                    writer.WriteAttributeString("xml", "lang", string.Empty, column.ColumnName);
                    writer.WriteElementString("seg", row[column].ToString());
                    writer.WriteEndElement();
                    tuvWritten++;
                }
                if (tuvWritten == 0)
                    throw new ArgumentException();
                
                writer.WriteEndElement();
                translationSegmentsWritten++;
            }
            return translationSegmentsWritten;
        }

        /// <summary>
        /// Rebuilds only the source list; the target list and its checks stay as they are.
        /// </summary>
        private void filterImageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateLocales();
        }

        /// <summary>
        /// Checks every target locale and refreshes the export button state.
        /// </summary>
        private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportLocalesCheckedListBoxControl.CheckAll();
            UpdateControls();
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportLocalesCheckedListBoxControl.UnCheckAll();
            UpdateControls();
        }

        private void selectAllSimpleButton_Click(object sender, EventArgs e)
        {
            exportLocalesCheckedListBoxControl.CheckAll();
            UpdateControls();
        }

        private void deselectAllSimpleButton_Click(object sender, EventArgs e)
        {
            exportLocalesCheckedListBoxControl.UnCheckAll();
            UpdateControls();
        }

        /// <summary>
        /// Cancelling the dialog keeps the previous path; UpdateControls runs either way.
        /// </summary>
        private void selectFileButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                selectFileButtonEdit.Text = saveFileDialog.FileName;
            }
            UpdateControls();
        }

        /// <summary>
        /// The targets are rebuilt from the current source checks before the button states are
        /// refreshed.
        /// </summary>
        private void sourceLocalesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            PopulateTargetLocales();
            UpdateControls();
        }

        private void sourceSelectAllSimpleButton_Click(object sender, EventArgs e)
        {
            sourceLocalesCheckedListBoxControl.ItemCheck -= sourceLocalesCheckedListBoxControl_ItemCheck; // stop filling target is called
            sourceLocalesCheckedListBoxControl.CheckAll();
            // The target list is rebuilt once, after all items are checked, and the handler is
            // then reattached.
            PopulateTargetLocales();
            sourceLocalesCheckedListBoxControl.ItemCheck += sourceLocalesCheckedListBoxControl_ItemCheck;
            UpdateControls();
        }

        private void sourceDeselectAllSimpleButton_Click(object sender, EventArgs e)
        {
            sourceLocalesCheckedListBoxControl.ItemCheck -= sourceLocalesCheckedListBoxControl_ItemCheck; // stop filling target is called
            sourceLocalesCheckedListBoxControl.UnCheckAll();
            // With nothing checked, PopulateTargetLocales leaves the target list empty, so the
            // export button becomes disabled.
            PopulateTargetLocales();
            sourceLocalesCheckedListBoxControl.ItemCheck += sourceLocalesCheckedListBoxControl_ItemCheck;
            UpdateControls();
        }
    }
}
