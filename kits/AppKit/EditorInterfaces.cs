namespace TELTATRO.AppKit
{
	/// <summary>
	/// A control that lists content (such as the images of a skin) for a link or image picker.
	/// </summary>
	public interface IContentSelectorControl
	{
		/// <summary>The file pattern of the content shown.</summary>
		string Filter { get; set; }
		void LoadDefaultFilter(string filter);
	}
}
