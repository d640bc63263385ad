/*
 * A read-only grid that lists ErrorEventArgs messages, one row each, with an icon column derived
 * from the level and a word-wrapped description column bound to Message.
 */
using System;
using System.Drawing;

namespace Babylon.Preview
{
	public class PreviewResultControl : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn levelGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;
		private System.Windows.Forms.BindingSource errorsBindingSource;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;

		public PreviewResultControl()
		{
			InitializeComponent();
		}

		public void Add(ErrorEventArgs e)
		{
			// Add and Clear may be called from a worker thread; Invoke blocks until the UI thread
			// has applied the change.
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<ErrorEventArgs>(Add), e);
			}
			else
			{
				this.errorsBindingSource.Add(e);
			}
		}

		public void Clear()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(Clear));
			}
			else
			{
				this.errorsBindingSource.Clear();
			}
		}
		private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			// LEVEL COLUMN
			if (e.Column == this.levelGridColumn)
			{
				ErrorEventArgs er = e.Row as ErrorEventArgs;
				// The level's numeric value is used as an index into imageList1, so a level beyond
				// the five images added in InitializeComponent would throw here.
				e.Value = this.imageList1.Images[(int)er.Level];
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewResultControl));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.errorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.levelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridControl.DataSource = this.errorsBindingSource;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemPictureEdit,
			this.repositoryItemMemoEdit});
			this.gridControl.Size = new System.Drawing.Size(841, 332);
			this.gridControl.TabIndex = 7;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// errorsBindingSource
			// 
			this.errorsBindingSource.DataSource = typeof(ErrorEventArgs);
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.levelGridColumn,
			this.descriptionGridColumn});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsHint.ShowCellHints = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView.OptionsSelection.UseIndicatorForSelection = false;
			this.gridView.OptionsView.RowAutoHeight = true;
			this.gridView.OptionsView.ShowColumnHeaders = false;
			this.gridView.OptionsView.ShowDetailButtons = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
			// 
			// levelGridColumn
			// 
			this.levelGridColumn.ColumnEdit = this.repositoryItemPictureEdit;
			this.levelGridColumn.FieldName = "Icon";
			this.levelGridColumn.Name = "levelGridColumn";
			this.levelGridColumn.OptionsColumn.AllowEdit = false;
			this.levelGridColumn.OptionsColumn.AllowMove = false;
			this.levelGridColumn.OptionsColumn.AllowShowHide = false;
			this.levelGridColumn.OptionsColumn.AllowSize = false;
			this.levelGridColumn.OptionsColumn.FixedWidth = true;
			this.levelGridColumn.OptionsColumn.ShowCaption = false;
			this.levelGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			this.levelGridColumn.Visible = true;
			this.levelGridColumn.VisibleIndex = 0;
			this.levelGridColumn.Width = 20;
			// 
			// repositoryItemPictureEdit
			// 
			this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
			// 
			// descriptionGridColumn
			// 
			this.descriptionGridColumn.AppearanceCell.Options.UseTextOptions = true;
			this.descriptionGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.descriptionGridColumn.Caption = "Description";
			this.descriptionGridColumn.ColumnEdit = this.repositoryItemMemoEdit;
			this.descriptionGridColumn.FieldName = "Message";
			this.descriptionGridColumn.Name = "descriptionGridColumn";
			this.descriptionGridColumn.OptionsColumn.AllowEdit = false;
			this.descriptionGridColumn.OptionsColumn.AllowFocus = false;
			this.descriptionGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.descriptionGridColumn.OptionsColumn.AllowMove = false;
			this.descriptionGridColumn.Visible = true;
			this.descriptionGridColumn.VisibleIndex = 1;
			this.descriptionGridColumn.Width = 819;
			// 
			// repositoryItemMemoEdit
			// 
			this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			// the level icons, in ErrorLevel order (the resx carries no image stream)
			this.imageList1.Images.AddRange(new System.Drawing.Image[] { SystemIcons.Question.ToBitmap(), SystemIcons.Information.ToBitmap(), SystemIcons.Warning.ToBitmap(), SystemIcons.Error.ToBitmap(), SystemIcons.Shield.ToBitmap() });
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "unknown.png");
			this.imageList1.Images.SetKeyName(1, "information2.png");
			this.imageList1.Images.SetKeyName(2, "warning.png");
			this.imageList1.Images.SetKeyName(3, "error.png");
			this.imageList1.Images.SetKeyName(4, "check.png");
			// 
			// PreviewResultControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Name = "PreviewResultControl";
			this.Size = new System.Drawing.Size(841, 332);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
