using System;

namespace TeltaTia.Common.Interfaces
{
	/// <summary>
	/// The buttons a dialog shows.
	/// </summary>
	[Flags]
	public enum UiDialogButtons
	{
		/// <summary>
		/// An OK button that closes the dialog.
		/// </summary>
		Ok = 1
	}
}
