using System;
using System.Windows.Forms;

namespace Babylon
{
	/// <summary>
	/// What the main window and its dialogs ask of the view that shows the open solution.
	/// </summary>
	public interface IView
	{
		event EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest;
		event EventHandler SelectionChanged;

		void Setup(LocalizationSolution.LocalizationSolution solution);
		void Teardown();
		void ReloadData();
		void Refresh(bool fullRefresh);
		bool SpellCheckingEnabled { get; set; }
		string StatusScope { set; }
		bool EnableHorizontalScrolling { get; set; }
		StatusBackcolor StatusBackcolor { get; set; }
		ProjectAndFilePath GetSelectedProjectAndResourceName();
		bool CanUndo();
		bool CanRedo();
		void Undo();
		void Redo();
		void IncreaseFontSize();
		void DecreaseFontSize();
		void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive);
	}

	/// <summary>
	/// Asks the main window for the control the view fills.
	/// </summary>
	public class ViewBaseControlRequestEventArgs : EventArgs
	{
		public Control Control { get; set; }
	}
}
