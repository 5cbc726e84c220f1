using System;

namespace TeltaTia.Mvvm.Core
{
	/// <summary>
	/// A view model that loads in the background: it tells whether it is busy and hands work to the
	/// main thread.
	/// </summary>
	public abstract class UiBaseViewModel : BaseViewModel
	{
		private bool _isBusy;

		#region IsBusy property

		/// <summary>
		/// Gets or sets a value indicating whether a load is in progress.
		/// </summary>
		public bool IsBusy
		{
			get { return _isBusy; }
			set { SetField(ref _isBusy, value); }
		}

		#endregion

		#region OnUiThread

		/// <summary>
		/// Runs the action on the main thread through MvvmCross's dispatcher.
		/// </summary>
		protected void OnUiThread(Action action)
		{
			InvokeOnMainThread(action);
		}

		#endregion
	}
}
