/*
 * Shows an Android alert dialog and returns a task that completes only after the dialog is
 * dismissed, so callers can await the user's answer. CurrentContext must be set before any call,
 * since the dialog builder uses it.
 */
using System;
using Android.Content;
using Android.Support.V7.App;
using System.Threading.Tasks;
using TeltaTia.Common.Interfaces;

namespace TeltaTia.App.FenbeBex.Droid.Common
{
    public class UiDialog : IUiDialog
    {
        public async Task Alert(string title, string message)
        {
            await Alert(title, message, UiDialogButtons.Ok);
        }

        public static Context CurrentContext { get; set; }

        public async Task Alert(string title, string message, UiDialogButtons buttons)
        {
            var builder = new AlertDialog.Builder(CurrentContext);
            builder.SetTitle(title);
            builder.SetMessage(message);

            if (buttons.HasFlag(UiDialogButtons.Ok))
            {
                // With a null handler, a click on OK just closes the dialog, which fires
                // DismissEvent.
                builder.SetPositiveButton(Android.Resource.String.Ok, (EventHandler<DialogClickEventArgs>)null);
            }

            // Completed from the dismiss handler; a cancel, such as the back button, dismisses
            // first, so both ways out finish the task.
            var tcs = new TaskCompletionSource<object>();
            var dialog = builder.Create();
            dialog.CancelEvent += delegate
            {
                dialog.Dismiss();
            };
            dialog.DismissEvent += delegate
            {
                dialog.Dispose();
                tcs.SetResult(null);
            };

            dialog.Show();
            await tcs.Task;
        }
    }
}
