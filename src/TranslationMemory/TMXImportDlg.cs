/*
 * Imports a TMX 1.4 file, as TMXExportDlg writes it, into the open translation memory. The whole
 * file is read and checked before anything is merged: plain text sentence segments only, and each
 * tu's source locale must match the header's unless the header names all locales. Units are merged
 * by source locale and text, their non-empty segments replacing the stored ones; the memory is then
 * saved and the number of imported units shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Babylon.Properties;
using DevExpress.XtraEditors;

namespace Babylon.TranslationMemory
{
    public class TMXImportDlg : XtraForm
    {
        private LabelControl fileLabelControl;
        private ButtonEdit selectFileButtonEdit;
        private SimpleButton importButton;
        private SimpleButton closeButton;
        private OpenFileDialog openFileDialog;

        public TMXImportDlg()
        {
            InitializeComponent();
            UpdateControls();
        }

        private void UpdateControls()
        {
            importButton.Enabled = selectFileButtonEdit.Text != "";
        }

        private void selectFileButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                selectFileButtonEdit.Text = openFileDialog.FileName;
            }
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            try
            {
                int count = ImportTmx(selectFileButtonEdit.Text, TranslationMemoryManager.Instance.ActualTMStore);
                TranslationMemoryManager.Instance.SaveTranslationMemory();
                XtraMessageBox.Show(this, string.Format(Resources.txt_TMXSegmentsImported, count), Resources.txt_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (FileAccessException ex)
            {
                XtraMessageBox.Show(this, string.Format(Resources.txt_ErrorWritingFile, ex.Filename, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileReadException ex)
            {
                XtraMessageBox.Show(this, ex.Message, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex) when (ex is XmlException || ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                XtraMessageBox.Show(this, string.Format(Resources.err_ReadingTMXFile, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Merges the units of the TMX file into the store; returns the number of units read.
        /// Throws FileReadException with the message to show when the file's content is not supported.
        /// </summary>
        internal static int ImportTmx(string filename, TranslationMemoryStore store)
        {
            XElement tmx = XDocument.Load(filename, LoadOptions.PreserveWhitespace).Root;
            XElement header = tmx.Element("header");
            if (tmx.Name != "tmx" || header == null || tmx.Element("body") == null)
                throw new FileReadException(Resources.err_InvalidTMXFile, filename);
            if (!string.Equals((string)header.Attribute("datatype"), "plaintext", StringComparison.OrdinalIgnoreCase))
                throw new FileReadException(Resources.txt_TMXOnlyPlainTextSupported, filename);
            if (!string.Equals((string)header.Attribute("segtype"), "sentence", StringComparison.OrdinalIgnoreCase))
                throw new FileReadException(Resources.txt_TMXOnlySentenceSupported, filename);
            string headerSourceLocale = (string)header.Attribute("srclang");

            List<TranslationUnit> units = new List<TranslationUnit>();
            foreach (XElement tu in tmx.Element("body").Elements("tu"))
            {
                string sourceLocale = (string)tu.Attribute("srclang") ?? headerSourceLocale;
                if (headerSourceLocale != Resources.txt_TMXExportAll && sourceLocale != headerSourceLocale)
                    throw new FileReadException(string.Format(Resources.errTMXInvalidSrcLangAttribute, sourceLocale, headerSourceLocale), filename);
                var segments = tu.Elements("tuv").Select(t => new { Locale = (string)t.Attribute(XNamespace.Xml + "lang"), Text = (string)t.Element("seg") })
                    .Where(s => s.Locale != null && !string.IsNullOrEmpty(s.Text)).ToList();
                var source = segments.FirstOrDefault(s => s.Locale == sourceLocale);
                // A unit without its source text cannot be found again.
                if (source == null)
                    continue;
                TranslationUnit unit = new TranslationUnit(sourceLocale, source.Text);
                foreach (var segment in segments)
                    unit.Segments[segment.Locale] = segment.Text;
                units.Add(unit);
            }

            foreach (TranslationUnit unit in units)
            {
                TranslationUnit tunit = store.GetUnit(unit.SourceLocale, unit.SourceText) ?? store.CreateUnit(unit.SourceLocale, unit.SourceText);
                foreach (var segment in unit.Segments)
                    tunit.Segments[segment.Key] = segment.Value;
            }
            return units.Count;
        }

        private void InitializeComponent()
        {
            this.fileLabelControl = new LabelControl();
            this.selectFileButtonEdit = new ButtonEdit();
            this.importButton = new SimpleButton();
            this.closeButton = new SimpleButton();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            this.fileLabelControl.Location = new System.Drawing.Point(12, 15);
            this.fileLabelControl.Name = "fileLabelControl";
            this.fileLabelControl.Text = "TMX file:";
            this.selectFileButtonEdit.Location = new System.Drawing.Point(80, 12);
            this.selectFileButtonEdit.Name = "selectFileButtonEdit";
            this.selectFileButtonEdit.Size = new System.Drawing.Size(380, 20);
            this.selectFileButtonEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.selectFileButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.selectFileButtonEdit_ButtonClick);
            this.selectFileButtonEdit.TextChanged += (s, e) => UpdateControls();
            this.importButton.Location = new System.Drawing.Point(304, 48);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.Text = "Import";
            this.importButton.Click += new EventHandler(this.importButton_Click);
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(385, 48);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.openFileDialog.DefaultExt = "tmx";
            this.openFileDialog.Filter = "TMX files (*.tmx)|*.tmx|All files (*.*)|*.*";
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(472, 83);
            this.Controls.Add(this.fileLabelControl);
            this.Controls.Add(this.selectFileButtonEdit);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TMXImportDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import TMX";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
