// Stand-in for MvvmCross's view model core (MvvmCross is not served here): the application and its
// start, view models with change notification and main-thread dispatch, and the plain command.
using System;
using System.ComponentModel;
using System.Windows.Input;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    /// <summary>
    /// An application built by the platform's setup.
    /// </summary>
    public interface IMvxApplication
    {
    }

    /// <summary>
    /// Base of the portable application class.
    /// </summary>
    public abstract class MvxApplication : IMvxApplication
    {
    }

    /// <summary>
    /// The first screen of the application.
    /// </summary>
    public interface IMvxAppStart
    {
    }

    /// <summary>
    /// Makes TViewModel the first screen.
    /// </summary>
    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
    }

    /// <summary>
    /// A view model that views bind to.
    /// </summary>
    public interface IMvxViewModel : INotifyPropertyChanged
    {
    }

    /// <summary>
    /// Base view model: raises PropertyChanged and hands work to the main thread.
    /// </summary>
    public abstract class MvxViewModel : IMvxViewModel
    {
        /// <summary>
        /// Raised when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs the action through the registered main-thread dispatcher; without one it runs at once.
        /// </summary>
        protected void InvokeOnMainThread(Action action)
        {
            if (Mvx.TryResolve(out IMvxMainThreadDispatcher dispatcher))
                dispatcher.RequestMainThreadAction(action);
            else
                action();
        }
    }

    /// <summary>
    /// A command that runs an action and can always execute.
    /// </summary>
    public class MvxCommand : ICommand
    {
        private readonly Action _execute;

        /// <summary>
        /// Initializes a new instance of the <see cref="MvxCommand"/> class.
        /// </summary>
        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Never raised: the command can always execute.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Returns true.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Runs the action.
        /// </summary>
        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
