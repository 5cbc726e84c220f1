namespace TeltaTia.Common.Interfaces
{
	/// <summary>
	/// Platform facts about the device, supplied by each platform's implementation.
	/// </summary>
	public interface IDeviceInformation
	{
		/// <summary>
		/// Gets a value indicating whether a connected network is available.
		/// </summary>
		bool IsNetworkAvailable { get; }
	}
}
