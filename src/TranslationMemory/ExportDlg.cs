/*
 * A dialog that writes finished translations into the translation memory, for the whole active
 * solution or for one of its projects. On load it captures the active solution, fills a scope
 * combo with the solution and its projects, and fills the source and target locale lists from the
 * solution's locales. Export collects the checked target locales and resolves the scope to a
 * project, or to null for the whole solution. For each target it filters the items by translation
 * state and the user's flags, then hands them to TranslationMemoryManager. The number of segments
 * written is summed over all targets and shown in one message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Babylon.TranslationMemory
{
  /// <summary>
  /// Dialog to export translations to the translation memory
  /// </summary>
  public class ExportDlg : XtraForm
  {
    /// <summary>
    /// List entry for a locale: Name is the locale code used for lookups and export, and ToString
    /// supplies the text the combo and checked list display.
    /// </summary>
    struct LItem
    {
      public string Name;
      public string EnglishName;

      public LItem(string name)
      {
        this.Name = name;
        // The description is looked up once here, so the lists never query GlobalizationTools
        // again while drawing.
        this.EnglishName = GlobalizationTools.Instance.GetLocaleDescription(this.Name);
      }

      public override string ToString()
      {
        // For a name "fr" the entry shows the description followed by "[fr]".
        return EnglishName + "[" + Name + "]";
      }
    }

    /// <summary>
    /// True while DoExport runs; UpdateControls reads it to disable the input controls and the
    /// close button.
    /// </summary>
    bool _exporting = false;

    // the localization solution to work with
    private LocalizationSolution.LocalizationSolution _solution;

    private System.ComponentModel.IContainer components;
    private SimpleButton closeButton;
    private ComboBoxEdit sourceLocaleComboBoxEdit;
    private LabelControl labelControl3;
    private GroupControl groupControl1;
    private GroupControl groupControl2;
    private CheckEdit exportToReviewCheckEdit;
    private CheckEdit replaceDuplicatesCheckEdit;
    private LabelControl labelControl1;
    private CheckedListBoxControl exportLocalesCheckedListBoxControl;
    private SimpleButton exportButton;
    private CheckEdit exportAutoTranslatedCheckEdit;
    private DevExpress.Utils.ImageCollection filterImageCollection;
    private LabelControl labelControl7;
    private ImageComboBoxEdit filterImageComboBoxEdit;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem checkAllToolStripMenuItem;
    private ToolStripMenuItem uncheckAllToolStripMenuItem;
    private SimpleButton deselectAllSimpleButton;
    private SimpleButton selectAllSimpleButton;

    /// <summary>
    /// Constructor
    /// </summary>
    public ExportDlg()
    {
      InitializeComponent();
    }

    /// <summary>
    /// [Event] form loaded
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ExportDlg_Load(object sender, EventArgs e)
    {
      // Everything the dialog lists comes from this solution, so it must be set before Setup runs.
      this._solution = SolutionManager.Instance.ActiveSolution;
      Setup();
      UpdateControls();
    }

    /// <summary>
    /// Update controls state
    /// </summary>
    private void UpdateControls()
    {
      this.filterImageComboBoxEdit.Enabled = !_exporting;
      this.sourceLocaleComboBoxEdit.Enabled = !_exporting;
      this.exportLocalesCheckedListBoxControl.Enabled = !_exporting;
      this.replaceDuplicatesCheckEdit.Enabled = !_exporting;
      this.exportToReviewCheckEdit.Enabled = !_exporting;
      this.exportAutoTranslatedCheckEdit.Enabled = !_exporting;
      // Export needs a chosen source and at least one checked target; this does not depend on
      // _exporting.
      this.exportButton.Enabled = (this.sourceLocaleComboBoxEdit.SelectedIndex >= 0)  &&
        (this.exportLocalesCheckedListBoxControl.CheckedItems.Count > 0) ;
      this.closeButton.Enabled = !_exporting;
    }

    /// <summary>
    /// Init the form
    /// </summary>
    private void Setup()
    {

      // add the source solution and its projects to the item combo box
      ImageComboBoxItem item = new ImageComboBoxItem(_solution, 0);
      // Image index 0 (solution) and 1 (project) point into filterImageCollection, which is bound
      // as SmallImages of this combo.
      this.filterImageComboBoxEdit.Properties.Items.Add(item);
      foreach (var project in _solution.Projects)
      {
        item = new ImageComboBoxItem(project, 1);
        this.filterImageComboBoxEdit.Properties.Items.Add(item);
      }
      // The scope starts at the whole solution, so DoExport always finds a selected item.
      this.filterImageComboBoxEdit.SelectedIndex = 0;

      // populate the locale controls. The rest will happen at events
      this.PopulateLocales();

      // update the UI control states
      this.UpdateControls();
    }


    /// <summary>
    /// Add the locales (target and export) to the combo boxes
    /// </summary>
    private void PopulateLocales()
    {
      // populate the source and target locales
      this.sourceLocaleComboBoxEdit.Properties.Items.Clear();
      // Every solution locale, the empty name included, can be chosen as source.
      foreach (string locale in this._solution.Locales)
      {
        this.sourceLocaleComboBoxEdit.Properties.Items.Add(new LItem(locale));
      }

      // now add the target locales to the checkbox
      this.exportLocalesCheckedListBoxControl.Items.Clear();
      foreach (var locale in this._solution.Locales)
      {
        // The empty locale name is never offered as an export target.
        if (locale == "") continue;
        this.exportLocalesCheckedListBoxControl.Items.Add(new LItem(locale));
      }
    }

    /// <summary>
    /// [Event] User has selected another invariant language
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void invariantLanguageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UpdateControls();
    }

    /// <summary>
    /// [Event] User has selected another source locale
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void sourceLocaleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UpdateControls();
    }

    /// <summary>
    /// [Event] User has selected another target locale
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void targetLocaleComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UpdateControls();
    }


    /// <summary>
    /// [Event] User has selected a target locale with a checkbox
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void exportLocalesCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      this.UpdateControls();
    }



    /// <summary>
    /// [Event] Export button clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void exportButton_Click(object sender, EventArgs e)
    {
      // reentrancy check
      if (_exporting) {
        // When the flag is already set, the click only clears it and refreshes the controls;
        // nothing is exported.
        _exporting = false;
        UpdateControls();
        return;
      }

      _exporting = true;
      UpdateControls();

      // The finally block clears the flag and re-enables the controls even when DoExport throws or
      // returns early after its error message.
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

    private void DoExport()
    {
      // The export button is only enabled when a source is selected, so SelectedItem holds an
      // LItem here.
      string sourceLocale = ((LItem)this.sourceLocaleComboBoxEdit.SelectedItem).Name;
      List<string> targetLocales = new List<string>();
      foreach (CheckedListBoxItem item in this.exportLocalesCheckedListBoxControl.Items)
      {
        if (item.CheckState == System.Windows.Forms.CheckState.Checked)
        {
          // All checked targets are validated before any export starts, so this error returns with
          // nothing written.
          if (((LItem)item.Value).Name == sourceLocale)
          {
            DevExpress.XtraEditors.XtraMessageBox.Show(Resources.err_SourceLocaleCannotBeIncludedAsTarget, Resources.txt_Error,
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
          }
          targetLocales.Add(((LItem)item.Value).Name);
        }
      }

      // The scope item's Value decides the data set: the solution gives a null project, meaning
      // all solution items, and a project restricts export to its items.
      object value = filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex].Value;
      LocalizationProject project;
      if (value is Solution)
      {
        project = null;
      }
      else if (value is LocalizationSolution.LocalizationProject)
      {
        project = value as LocalizationSolution.LocalizationProject;
      }
      else
      {
        throw new Exception("unkown item type");
      }

      int count = 0;
      // now export for each target locale
      foreach (string targetLocale in targetLocales)
      {
        List<ResourceItem> items = this.GetItemsToBeExported(project, sourceLocale, targetLocale,
          this.exportToReviewCheckEdit.Checked, this.exportAutoTranslatedCheckEdit.Checked);

        // The item list is rebuilt per target because the filter reads each item's status in that
        // target locale; for example, two targets writing 10 and 5 segments report 15.
        count+= TranslationMemoryManager.Instance.ExportToTranslationMemory(items, sourceLocale, targetLocale,
          this.replaceDuplicatesCheckEdit.Checked);
      }

      DevExpress.XtraEditors.XtraMessageBox.Show(
        string.Format(Resources.txt_TMSegmentsWritten, count), Resources.txt_Information,
        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }


    /// <summary>
    /// Get items that should be export to TMX
    /// </summary>
    /// <param name="project"></param>
    /// <param name="sourceLocale"></param>
    /// <param name="targetLocale"></param>
    /// <param name="includeToReview"></param>
    /// <param name="includeAutoTranslated"></param>
    /// <returns></returns>
    internal List<ResourceItem> GetItemsToBeExported(LocalizationProject project,
      string sourceLocale, string targetLocale, bool includeToReview, bool includeAutoTranslated)
    {
      List<ResourceItem> result = new List<ResourceItem>();

      List<ResourceItem> items;
      // We export either all translations from any project, or from a given project
      if (project == null)
      {
        // A null project means the whole solution's item list is used.
        items = this._solution.Items; // all
      }
      else
      {
        items =  project.Items; // only the giveen project
      }

      foreach(var item in items) {
        // Items lacking a source locale entry have nothing to pair a translation with and are
        // skipped.
        if (item.GetLocaleItem(sourceLocale) == null)
          continue; // no source text here!

        LocaleItem localeItem = item.GetLocaleItem(targetLocale);
        LocaleItem sourceLocaleItem = item.GetLocaleItem(sourceLocale);

        // we skip the ones that should not be translated
        if (item.DoNotTranslate)
          continue;

        // we skip items that do not have text in source language
        if (sourceLocaleItem.Text == "")
          continue;

        // if no locale, we export
        if (localeItem == null ||
          (
            // otherwise we skip items that are:
            // * untranslated
            // * changed
            // * auto translated, unless export flagged
            // * to review, unless export flagged
            // * erroneous or with warnings
            localeItem.TranslationStatus != TranslationStatus.ToBeTranslated &&
            localeItem.TranslationStatus != TranslationStatus.Changed &&
            (includeAutoTranslated || localeItem.QualityStatus != QualityStatus.AutoTranslated) &&
            (includeToReview || localeItem.QualityStatus != QualityStatus.ToReview) &&
            localeItem.QualityStatus != QualityStatus.Error &&
            localeItem.QualityStatus != QualityStatus.ErrorVerifier &&
            localeItem.QualityStatus != QualityStatus.Warning)
          )
        {
          // Items with a source text that are not marked DoNotTranslate are added when the target
          // entry is missing, or when it is neither Untranslated, Changed, Error, ErrorVerifier
          // nor Warning; AutoTranslated and ToReview pass only if their flag is set. For example,
          // an AutoTranslated target with includeAutoTranslated false is skipped, and with it true
          // is exported unless its TranslationStatus is Changed.
          result.Add(item);
        }
      }

      return result;
    }

    /// <summary>
    /// Source item selected
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void filterImageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Changing the scope rebuilds both locale lists, so the source selection and all target
      // checks are cleared.
      this.PopulateLocales();
      this.UpdateControls();
    }


    private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.exportLocalesCheckedListBoxControl.CheckAll();

      UpdateControls();
    }

    private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.exportLocalesCheckedListBoxControl.UnCheckAll();

      UpdateControls();
    }

    private void selectAllSimpleButton_Click(object sender, EventArgs e)
    {
      // UpdateControls is called after the bulk check so the export button reflects the new number
      // of checked targets.
      this.exportLocalesCheckedListBoxControl.CheckAll();

      UpdateControls();
    }

    private void deselectAllSimpleButton_Click(object sender, EventArgs e)
    {
      this.exportLocalesCheckedListBoxControl.UnCheckAll();

      UpdateControls();
    }

    #region component designer
    /// <summary>
    /// The components container owns the context menu and the image collection, which were created
    /// with it, so disposing it releases them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Designer-generated layout: captions and positions come from the form's resources, and the
    /// event handlers, including the Load handler that starts Setup, are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDlg));
      this.closeButton = new DevExpress.XtraEditors.SimpleButton();
      this.sourceLocaleComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.deselectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.selectAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.exportLocalesCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.exportAutoTranslatedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.exportToReviewCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.replaceDuplicatesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.exportButton = new DevExpress.XtraEditors.SimpleButton();
      this.filterImageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.filterImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.sourceLocaleComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exportLocalesCheckedListBoxControl)).BeginInit();
      this.contextMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exportAutoTranslatedCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.exportToReviewCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.replaceDuplicatesCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // closeButton
      // 
      this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.closeButton, "closeButton");
      this.closeButton.Name = "closeButton";
      // 
      // sourceLocaleComboBoxEdit
      // 
      resources.ApplyResources(this.sourceLocaleComboBoxEdit, "sourceLocaleComboBoxEdit");
      this.sourceLocaleComboBoxEdit.Name = "sourceLocaleComboBoxEdit";
      this.sourceLocaleComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sourceLocaleComboBoxEdit.Properties.Buttons"))))});
      this.sourceLocaleComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.sourceLocaleComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.sourceLocaleComboBoxEdit_SelectedIndexChanged);
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.deselectAllSimpleButton);
      this.groupControl1.Controls.Add(this.selectAllSimpleButton);
      this.groupControl1.Controls.Add(this.exportLocalesCheckedListBoxControl);
      this.groupControl1.Controls.Add(this.groupControl2);
      this.groupControl1.Controls.Add(this.labelControl1);
      this.groupControl1.Controls.Add(this.labelControl3);
      this.groupControl1.Controls.Add(this.sourceLocaleComboBoxEdit);
      resources.ApplyResources(this.groupControl1, "groupControl1");
      this.groupControl1.Name = "groupControl1";
      // 
      // deselectAllSimpleButton
      // 
      resources.ApplyResources(this.deselectAllSimpleButton, "deselectAllSimpleButton");
      this.deselectAllSimpleButton.Name = "deselectAllSimpleButton";
      this.deselectAllSimpleButton.Click += new System.EventHandler(this.deselectAllSimpleButton_Click);
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
      // 
      // checkAllToolStripMenuItem
      // 
      this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
      resources.ApplyResources(this.checkAllToolStripMenuItem, "checkAllToolStripMenuItem");
      this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
      // 
      // uncheckAllToolStripMenuItem
      // 
      this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
      resources.ApplyResources(this.uncheckAllToolStripMenuItem, "uncheckAllToolStripMenuItem");
      this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
      // 
      // selectAllSimpleButton
      // 
      resources.ApplyResources(this.selectAllSimpleButton, "selectAllSimpleButton");
      this.selectAllSimpleButton.Name = "selectAllSimpleButton";
      this.selectAllSimpleButton.Click += new System.EventHandler(this.selectAllSimpleButton_Click);
      // 
      // exportLocalesCheckedListBoxControl
      // 
      this.exportLocalesCheckedListBoxControl.ContextMenuStrip = this.contextMenuStrip;
      resources.ApplyResources(this.exportLocalesCheckedListBoxControl, "exportLocalesCheckedListBoxControl");
      this.exportLocalesCheckedListBoxControl.Name = "exportLocalesCheckedListBoxControl";
      this.exportLocalesCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.exportLocalesCheckedListBoxControl_ItemCheck);
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.exportAutoTranslatedCheckEdit);
      this.groupControl2.Controls.Add(this.exportToReviewCheckEdit);
      this.groupControl2.Controls.Add(this.replaceDuplicatesCheckEdit);
      resources.ApplyResources(this.groupControl2, "groupControl2");
      this.groupControl2.Name = "groupControl2";
      // 
      // exportAutoTranslatedCheckEdit
      // 
      resources.ApplyResources(this.exportAutoTranslatedCheckEdit, "exportAutoTranslatedCheckEdit");
      this.exportAutoTranslatedCheckEdit.Name = "exportAutoTranslatedCheckEdit";
      this.exportAutoTranslatedCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.exportAutoTranslatedCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.exportAutoTranslatedCheckEdit.Properties.Caption = resources.GetString("exportAutoTranslatedCheckEdit.Properties.Caption");
      // 
      // exportToReviewCheckEdit
      // 
      resources.ApplyResources(this.exportToReviewCheckEdit, "exportToReviewCheckEdit");
      this.exportToReviewCheckEdit.Name = "exportToReviewCheckEdit";
      this.exportToReviewCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.exportToReviewCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.exportToReviewCheckEdit.Properties.Caption = resources.GetString("exportToReviewCheckEdit.Properties.Caption");
      // 
      // replaceDuplicatesCheckEdit
      // 
      resources.ApplyResources(this.replaceDuplicatesCheckEdit, "replaceDuplicatesCheckEdit");
      this.replaceDuplicatesCheckEdit.Name = "replaceDuplicatesCheckEdit";
      this.replaceDuplicatesCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.replaceDuplicatesCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.replaceDuplicatesCheckEdit.Properties.Caption = resources.GetString("replaceDuplicatesCheckEdit.Properties.Caption");
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // exportButton
      // 
      resources.ApplyResources(this.exportButton, "exportButton");
      this.exportButton.Name = "exportButton";
      this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
      // 
      // filterImageCollection
      // 
      this.filterImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("filterImageCollection.ImageStream")));
      this.filterImageCollection.Images.SetKeyName(0, "node.png");
      this.filterImageCollection.Images.SetKeyName(1, "folder2_blue.png");
      // 
      // labelControl7
      // 
      resources.ApplyResources(this.labelControl7, "labelControl7");
      this.labelControl7.Name = "labelControl7";
      // 
      // filterImageComboBoxEdit
      // 
      resources.ApplyResources(this.filterImageComboBoxEdit, "filterImageComboBoxEdit");
      this.filterImageComboBoxEdit.Name = "filterImageComboBoxEdit";
      this.filterImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterImageComboBoxEdit.Properties.Buttons"))))});
      this.filterImageComboBoxEdit.Properties.SmallImages = this.filterImageCollection;
      this.filterImageComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.filterImageComboBoxEdit_SelectedIndexChanged);
      // 
      // ExportDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.closeButton;
      this.Controls.Add(this.labelControl7);
      this.Controls.Add(this.filterImageComboBoxEdit);
      this.Controls.Add(this.exportButton);
      this.Controls.Add(this.groupControl1);
      this.Controls.Add(this.closeButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExportDlg";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.ExportDlg_Load);
      ((System.ComponentModel.ISupportInitialize)(this.sourceLocaleComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exportLocalesCheckedListBoxControl)).EndInit();
      this.contextMenuStrip.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.exportAutoTranslatedCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.exportToReviewCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.replaceDuplicatesCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterImageCollection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.filterImageComboBoxEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
