/*
 * Exposes a container-supplied IUiDialog through a lazily built shared instance.
 */
using TeltaTia.Common.Interfaces;
using MvvmCross.Platform;

namespace TeltaTia.Common.Core
{
	public class UiDialog
	{
		private static UiDialog _instance;

		public static UiDialog Instance
		{
		    // Built once, on the first read, via MvvmCross IoC.
		    get { return _instance ?? (_instance = Mvx.IocConstruct<UiDialog>()); }
		}

		public UiDialog(IUiDialog uiDialog)
		{
			Dialogs = uiDialog;
		}

		public IUiDialog Dialogs { get; }
	}
}
