namespace Babylon
{
	/// <summary>
	/// The view showing the active solution (LocalizationSolutionView); the dialogs refresh it after changing the solution.
	/// </summary>
	public interface IView
	{
		void Refresh(bool fullRefresh);
	}
}
