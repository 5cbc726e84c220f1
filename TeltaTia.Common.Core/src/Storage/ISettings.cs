namespace TeltaTia.Storage.Interfaces
{
	/// <summary>
	/// Typed key/value settings kept by the platform.
	/// </summary>
	public interface ISettings
	{
		/// <summary>
		/// Saves the value under the key, replacing any earlier value.
		/// </summary>
		/// <returns><c>true</c> when the value was stored.</returns>
		bool SaveOrUpdate<T>(string key, T value);

		/// <summary>
		/// Loads the value of the key, or the type's default when the key is absent.
		/// </summary>
		T Load<T>(string key);

		/// <summary>
		/// Loads the value of the key, or the given default when the key is absent.
		/// </summary>
		T Load<T>(string key, T defaultValue);

		/// <summary>
		/// Removes the key.
		/// </summary>
		/// <returns><c>true</c> when the removal was stored.</returns>
		bool Remove(string key);
	}
}
