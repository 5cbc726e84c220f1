namespace TeltaTia.Common.Interfaces.Enums
{
	/// <summary>
	/// Platform-neutral font styles that converters hand to the views.
	/// </summary>
	public enum FontStyleAttributes
	{
		/// <summary>
		/// The regular style.
		/// </summary>
		Normal,

		/// <summary>
		/// The bold style.
		/// </summary>
		Bold,

		/// <summary>
		/// The italic style.
		/// </summary>
		Italic
	}
}
