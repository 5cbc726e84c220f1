using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MvvmCross.Core.ViewModels;

namespace TeltaTia.Mvvm.Core
{
	/// <summary>
	/// Base of the view models: an MvvmCross view model whose properties notify through SetField.
	/// </summary>
	public abstract class BaseViewModel : MvxViewModel
	{
		#region SetField

		/// <summary>
		/// Stores the value and raises PropertyChanged, only when it differs from the field's value.
		/// </summary>
		/// <returns><c>true</c> when the value changed; otherwise, <c>false</c>.</returns>
		protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return false;

			field = value;
			RaisePropertyChanged(propertyName);
			return true;
		}

		#endregion
	}
}
