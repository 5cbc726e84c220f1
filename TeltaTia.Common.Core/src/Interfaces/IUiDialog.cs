using System.Threading.Tasks;

namespace TeltaTia.Common.Interfaces
{
	/// <summary>
	/// Shows platform dialogs; each task completes when the user closes the dialog.
	/// </summary>
	public interface IUiDialog
	{
		/// <summary>
		/// Shows an alert with an OK button.
		/// </summary>
		Task Alert(string title, string message);

		/// <summary>
		/// Shows an alert with the given buttons.
		/// </summary>
		Task Alert(string title, string message, UiDialogButtons buttons);
	}
}
