// Stand-in for MvvmCross's main-thread dispatcher contract (MvvmCross is not served here); the
// platform registers the implementation.
using System;

namespace MvvmCross.Platform.Core
{
    /// <summary>
    /// Runs actions on the platform's main thread.
    /// </summary>
    public interface IMvxMainThreadDispatcher
    {
        /// <summary>
        /// Runs the action on the main thread: at once when already on it, otherwise queued.
        /// </summary>
        bool RequestMainThreadAction(Action action);
    }
}
