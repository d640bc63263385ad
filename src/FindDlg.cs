using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon
{
	/// <summary>
	/// The modeless find window: one instance, kept with its last text; it searches the view it was last opened for.
	/// "Find next" continues after the focused row while the text is unchanged; "Select all" selects every matching row.
	/// </summary>
	public class FindDlg : XtraForm
	{
		private static FindDlg _instance;
		internal readonly TextEdit _textEdit = new TextEdit { Left = 12, Top = 12, Width = 300 };
		internal readonly CheckEdit _exactMatchCheckEdit = new CheckEdit { Text = "Match whole text", Left = 12, Top = 40, AutoSize = true };
		internal readonly CheckEdit _caseSensitiveCheckEdit = new CheckEdit { Text = "Match case", Left = 160, Top = 40, AutoSize = true };
		private IView _view;
		private string _lastSearched;

		private FindDlg()
		{
			SimpleButton findButton = new SimpleButton { Text = "Find next", Left = 12, Top = 70, Width = 95 };
			SimpleButton selectAllButton = new SimpleButton { Text = "Select all", Left = 115, Top = 70, Width = 95 };
			SimpleButton closeButton = new SimpleButton { Text = "Close", Left = 218, Top = 70, Width = 95 };
			findButton.Click += (s, e) => Find(false);
			selectAllButton.Click += (s, e) => Find(true);
			closeButton.Click += (s, e) => Hide();
			Controls.AddRange(new Control[] { _textEdit, _exactMatchCheckEdit, _caseSensitiveCheckEdit, findButton, selectAllButton, closeButton });
			Text = "Find";
			ClientSize = new System.Drawing.Size(326, 104);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			AcceptButton = findButton;
			CancelButton = closeButton;
			FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
		}

		public static void ShowFindDlg(IWin32Window owner, IView view)
		{
			if (_instance == null || _instance.IsDisposed)
				_instance = new FindDlg();
			_instance._view = view;
			if (!_instance.Visible)
				_instance.Show(owner);
			_instance.Activate();
			_instance._textEdit.SelectAll();
			_instance._textEdit.Focus();
		}

		internal void Find(bool selectAll)
		{
			string text = _textEdit.Text;
			if (_view == null || text.Length == 0)
				return;
			_view.FindText(text, text == _lastSearched, selectAll, _exactMatchCheckEdit.Checked, _caseSensitiveCheckEdit.Checked);
			_lastSearched = text;
		}
	}
}
