/*
 * Exposes a container-supplied IDeviceInformation through a lazily built shared instance.
 */
using TeltaTia.Common.Interfaces;
using MvvmCross.Platform;

namespace TeltaTia.Common.Core
{
	public class DeviceInformation
	{
		private static DeviceInformation _instance;

		public static DeviceInformation Instance
		{
		    // The first read builds it through MvvmCross IoC, which injects the constructor
		    // argument.
		    get { return _instance ?? (_instance = Mvx.IocConstruct<DeviceInformation>()); }
		}

		public DeviceInformation(IDeviceInformation deviceInfo)
		{
			Properties = deviceInfo;
		}

		public IDeviceInformation Properties { get; }
	}
}
