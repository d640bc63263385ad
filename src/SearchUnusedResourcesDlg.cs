/*
 * A modal dialog lets the user pick a localization project and one of its neutral resource files,
 * asks that project to search the file for unused resource items, lists the results in a grid and
 * deletes the rows the user selects. Loading fills the project combo. Picking a project loads its
 * resource files, and picking a file clears old results. Search then fills the shared _unusedItems
 * list the grid is bound to, and Delete removes the selected entries from the project and from
 * that list. The _searching flag gates every control through UpdateControls and blocks closing
 * while a search runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Babylon.VSProject;
using Babylon.Properties;

namespace Babylon
{
	public partial class SearchUnusedResourcesDlg : XtraForm
	{
		#region Fields
		/// <summary>
		/// Shared result list: bound to the grid by the search, filled through the project's search
		/// call, and trimmed after deletion; selected grid rows are mapped back into it by data
		/// source index.
		/// </summary>
		private ResourceItemList _unusedItems = new ResourceItemList();
		/// <summary>
		/// True only while SearchUnused runs; it disables the controls and cancels FormClosing,
		/// since Application.DoEvents keeps the form responsive mid-search.
		/// </summary>
		private bool _searching;
		/// <summary>
		/// Set as soon as a delete is attempted, even if that delete then fails, and never reset;
		/// callers read it through DeletePerformed.
		/// </summary>
		private bool _deletePerformed;
		#endregion

		#region Constructor
		public SearchUnusedResourcesDlg()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		public bool DeletePerformed { get { return _deletePerformed; } }
		#endregion

		#region Methods
		/// <summary>
		/// Adds one item per VSLocalizationProject in the active solution, using image index 1,
		/// then selects the first item so its selection handler loads that project's resource
		/// files.
		/// </summary>
		private void SetupForm()
		{
			foreach (Project p in SolutionManager.Instance.ActiveSolution.Projects)
				if (p is Babylon.VSProject.VSLocalizationProject)
				{
					ImageComboBoxItem item = new ImageComboBoxItem(p, 1);
					filterImageComboBoxEdit.Properties.Items.Add(item);
				}

			filterImageComboBoxEdit.SelectedIndex = 0;

			UpdateControls();
		}

		/// <summary>
		/// Rebuilds the file list for project p, listing only files whose Locale is the empty
		/// string. A relative project path is resolved against the solution's folder, so
		/// "App\App.csproj" next to C:\Src\My.sln becomes C:\Src\App\App.csproj. Read errors are
		/// reported in a message box and leave the list as far as it got.
		/// </summary>
		private void LoadResourceFiles(Project p)
		{
			resourceFilesComboBoxEdit.Properties.Items.Clear();
			// No file is selected afterwards, so Search stays disabled until the user picks one.
			resourceFilesComboBoxEdit.SelectedIndex = -1;

			if (!(p is Babylon.VSProject.VSLocalizationProject))
				throw new Exception("Unknown project type");

			string visualStudioProjectFilename = (p as Babylon.VSProject.VSLocalizationProject).VisualStudioProjectFilename;
			if (!string.IsNullOrEmpty(visualStudioProjectFilename) &&
				!System.IO.Path.IsPathRooted(visualStudioProjectFilename))
				visualStudioProjectFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(
					SolutionManager.Instance.SolutionFilename), visualStudioProjectFilename);
			try
			{
				List<ResourceFile> resourceFiles = VisualStudioProjectIO.GetProjectResourceFiles(visualStudioProjectFilename,
					(p as Babylon.VSProject.VSLocalizationProject).InvariantLocale);
				foreach (ResourceFile f in resourceFiles)
					if (f.Locale == "")
						resourceFilesComboBoxEdit.Properties.Items.Add(f.Filename);
			}
			catch (FileException e)
			{
				XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingProjectFile, e.Filename, e.Message), Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingProjectFile, visualStudioProjectFilename, e.Message), Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			UpdateControls();
		}

		/// <summary>
		/// Every control is disabled while searching; Search also needs a selected file, and Delete
		/// needs at least one selected row.
		/// </summary>
		private void UpdateControls()
		{
			searchButton.Enabled = !_searching && (resourceFilesComboBoxEdit.SelectedIndex >= 0);
			selectAllSimpleButton.Enabled = !_searching;
			selectNoneSimpleButton.Enabled = !_searching;
			deleteSimpleButton.Enabled = !_searching && (gridView.SelectedRowsCount > 0);
			cancelButton.Enabled = !_searching;
			filterImageComboBoxEdit.Enabled = !_searching;
			resourceFilesComboBoxEdit.Enabled = !_searching;
		}
		#endregion

		#region Event Handlers
		private void SearchUnusedResourcesDlg_Load(object sender, EventArgs e)
		{
			SetupForm();
		}

		private void searchButton_Click(object sender, EventArgs e)
		{
			SearchUnused();
		}

		/// <summary>
		/// Results belong to the previous file, so they are dropped before a new search.
		/// </summary>
		private void resourceFilesComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			_unusedItems.Clear();
			gridControl.RefreshDataSource();

			UpdateControls();
		}

		/// <summary>
		/// The column's FieldName is used as the locale key, so the neutral column ("nn-nn") shows
		/// that locale item's text, or nothing when the item has no such locale.
		/// </summary>
		private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			if (e.IsGetData)
			{
				ResourceItemList items = (sender as DevExpress.XtraGrid.Views.Grid.GridView).DataSource as ResourceItemList;

				LocaleItem localeItem = items[e.ListSourceRowIndex].GetLocaleItem(e.Column.FieldName);
				if (localeItem != null)
					e.Value = localeItem.Text;
				else
					e.Value = null;
			}
		}

		private void SearchUnusedResourcesDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_searching)
				e.Cancel = true;
		}

		private void selectAllSimpleButton_Click(object sender, EventArgs e)
		{
			gridView.SelectRows(0, _unusedItems.Count - 1);
		}

		private void selectNoneSimpleButton_Click(object sender, EventArgs e)
		{
			gridView.ClearSelection();
		}

		private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			UpdateControls();
		}

		private void deleteSimpleButton_Click(object sender, EventArgs e)
		{
			if (XtraMessageBox.Show(string.Format(Resources.txt_UnusedStringsDeleteWarning, gridView.SelectedRowsCount), Resources.txt_Warning,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
				return;

			DeleteSelectedItems();
		}

		/// <summary>
		/// Marks the search busy and pumps messages once so the disabled controls and wait cursor
		/// paint, then binds the grid to the emptied list and lets the selected project search the
		/// chosen file. Each progress callback moves the bar, refreshes the grid and pumps
		/// messages, so rows appear as they are found. The finally block restores the controls and
		/// reports the count even after an error.
		/// </summary>
		private void SearchUnused()
		{
			try
			{
				_searching = true;
				Cursor = Cursors.WaitCursor;
				UpdateControls();

				Application.DoEvents();

				try
				{
					_unusedItems.Clear();
					gridControl.DataSource = _unusedItems;
					(filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex].Value as Babylon.VSProject.VSLocalizationProject).
						SearchUnusedResourceItems(resourceFilesComboBoxEdit.SelectedItem.ToString(), ref _unusedItems,
						new ProgressDelegate(
						delegate(int progress)
						{
							progressBarControl.Position = progress;
							gridControl.RefreshDataSource();
							Application.DoEvents();
						}));
				}
				catch (FileAccessException e)
				{
					XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, e.Filename, e.Message), Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (FileNotFoundException e)
				{
					XtraMessageBox.Show(string.Format(Resources.txt_FileNotFound, e.Filename, e.Message), Resources.txt_Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				_searching = false;
				UpdateControls();
				Cursor = Cursors.Default;

				gridControl.RefreshDataSource();

				XtraMessageBox.Show(string.Format(Resources.txt_UnusedSearchResult,
					_unusedItems.Count), Resources.txt_Information,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Selected view rows are converted to data source indices because the grid sorts by the
		/// neutral column, so the view order differs from the list order.
		/// </summary>
		private void DeleteSelectedItems()
		{
			_deletePerformed = true;  // the list will be updated
			ResourceItemList deletedItems = new ResourceItemList();
			int[] selectedRows = gridView.GetSelectedRows();
			for (int index = 0; index < selectedRows.Length; index++)
				deletedItems.Add(_unusedItems[gridView.GetDataSourceRowIndex(selectedRows[index])]);

			try
			{
				Cursor = Cursors.WaitCursor;

				(filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex].Value as Babylon.VSProject.VSLocalizationProject).
					DeleteResourceItems(deletedItems, resourceFilesComboBoxEdit.SelectedItem.ToString());

				// perform this afterwards in case any exception occurs
				foreach (ResourceItem ri in deletedItems)
					_unusedItems.Remove(ri);

				// list has changed so clear the selections
				gridView.ClearSelection();
				gridControl.RefreshDataSource();
				gridView.ClearSelection();
			}
			catch (FileAccessException e)
			{
				XtraMessageBox.Show(string.Format(Resources.txt_ErrorReadingFile, e.Filename, e.Message), Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (FileNotFoundException e)
			{
				XtraMessageBox.Show(string.Format(Resources.txt_FileNotFound, e.Filename, e.Message), Resources.txt_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shown fires after Load, so this warning appears over the dialog once its project and
		/// file lists are filled.
		/// </summary>
		private void SearchUnusedResourcesDlg_Shown(object sender, EventArgs e)
		{
			XtraMessageBox.Show(string.Format(Resources.txt_UnusedStringSearchWarning), Resources.txt_Warning,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void filterImageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the selection is cleared, and in that case there is no
			// project to load.
			if (filterImageComboBoxEdit.SelectedItem != null)
			{
				_unusedItems.Clear();
				gridControl.RefreshDataSource();

				LoadResourceFiles(filterImageComboBoxEdit.Properties.Items[filterImageComboBoxEdit.SelectedIndex].Value as Project);
			}
		}
		#endregion
	}
}
