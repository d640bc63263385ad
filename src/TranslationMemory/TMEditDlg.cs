/*
 * Browses the units of the open translation memory, one source locale at a time: one row per unit,
 * one column per locale, the source column read-only. Edits and deletions change the store at once;
 * an emptied cell removes its segment. On close, changes are saved to the memory's file, or
 * discarded by reading that file again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Babylon.TranslationMemory
{
    public class TMEditDlg : XtraForm
    {
        private TranslationMemoryStore _store;
        private List<TranslationUnit> _units = new List<TranslationUnit>();
        private bool _changed;

        private LabelControl sourceLocaleLabelControl;
        private ComboBoxEdit sourceLocaleComboBoxEdit;
        private GridControl gridControl;
        private GridView gridView;
        private SimpleButton deleteButton;
        private SimpleButton closeButton;

        public TMEditDlg()
        {
            InitializeComponent();
        }

        private void TMEditDlg_Load(object sender, EventArgs e)
        {
            _store = TranslationMemoryManager.Instance.ActualTMStore;
            foreach (string locale in _store.GetSourceLocales())
            {
                sourceLocaleComboBoxEdit.Properties.Items.Add(locale);
            }
            if (sourceLocaleComboBoxEdit.Properties.Items.Count > 0)
                sourceLocaleComboBoxEdit.SelectedIndex = 0;
        }

        private void sourceLocaleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sourceLocale = (string)sourceLocaleComboBoxEdit.SelectedItem;
            _units = _store.TranslationUnits.Where(u => u.SourceLocale == sourceLocale).ToList();
            gridView.Columns.Clear();
            int index = 0;
            foreach (string locale in new[] { sourceLocale }.Concat(_store.GetTargetLocales(sourceLocale)))
            {
                GridColumn column = new GridColumn { FieldName = locale, Caption = locale, UnboundType = UnboundColumnType.String, VisibleIndex = index++, Width = 200 };
                column.OptionsColumn.AllowEdit = locale != sourceLocale;
                gridView.Columns.Add(column);
            }
            gridControl.DataSource = _units;
        }

        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            TranslationUnit unit = (TranslationUnit)e.Row;
            string locale = e.Column.FieldName;
            if (e.IsGetData)
            {
                string text;
                unit.Segments.TryGetValue(locale, out text);
                e.Value = text;
            }
            else
            {
                string text = e.Value as string;
                if (string.IsNullOrEmpty(text))
                    unit.Segments.Remove(locale);
                else
                    unit.Segments[locale] = text;
                _changed = true;
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            TranslationUnit unit = gridView.GetFocusedRow() as TranslationUnit;
            if (unit == null)
                return;
            _store.RemoveUnit(unit);
            _units.Remove(unit);
            gridControl.RefreshDataSource();
            _changed = true;
        }

        private void TMEditDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridView.PostEditor();
            if (!_changed)
                return;
            try
            {
                switch (XtraMessageBox.Show(this, Resources.txt_EditTMSaveChanges, Resources.txt_Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        TranslationMemoryManager.Instance.SaveTranslationMemory();
                        break;
                    case DialogResult.No:
                        TranslationMemoryManager.Instance.OpenTranslationMemory(TranslationMemoryManager.Instance.GetOpenFilename());
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
            catch (FileAccessException ex)
            {
                XtraMessageBox.Show(this, string.Format(Resources.txt_ErrorWritingFile, ex.Filename, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            catch (FileException ex)
            {
                XtraMessageBox.Show(this, string.Format(Resources.txt_FileReadError, ex.Filename, ex.Message), Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.sourceLocaleLabelControl = new LabelControl();
            this.sourceLocaleComboBoxEdit = new ComboBoxEdit();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.deleteButton = new SimpleButton();
            this.closeButton = new SimpleButton();
            this.SuspendLayout();
            this.sourceLocaleLabelControl.Location = new System.Drawing.Point(12, 15);
            this.sourceLocaleLabelControl.Name = "sourceLocaleLabelControl";
            this.sourceLocaleLabelControl.Text = "Source locale:";
            this.sourceLocaleComboBoxEdit.Location = new System.Drawing.Point(100, 12);
            this.sourceLocaleComboBoxEdit.Name = "sourceLocaleComboBoxEdit";
            this.sourceLocaleComboBoxEdit.Size = new System.Drawing.Size(150, 20);
            this.sourceLocaleComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sourceLocaleComboBoxEdit.SelectedIndexChanged += new EventHandler(this.sourceLocaleComboBoxEdit_SelectedIndexChanged);
            this.gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl.Location = new System.Drawing.Point(12, 40);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(660, 370);
            this.gridControl.MainView = this.gridView;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.deleteButton.Location = new System.Drawing.Point(12, 420);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(597, 420);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(684, 455);
            this.Controls.Add(this.sourceLocaleLabelControl);
            this.Controls.Add(this.sourceLocaleComboBoxEdit);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.closeButton);
            this.MinimizeBox = false;
            this.Name = "TMEditDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit translation memory";
            this.Load += new EventHandler(this.TMEditDlg_Load);
            this.FormClosing += new FormClosingEventHandler(this.TMEditDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
