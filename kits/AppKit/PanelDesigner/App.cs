namespace TELTATRO.AppKit.PanelDesigner.App
{
	/// <summary>
	/// WebHelpMobileSetupDialogPage imports the panel designer's namespace, which gives the skin editor no type;
	/// this placeholder only makes the namespace exist.
	/// </summary>
	internal static class NamespacePlaceholder
	{
	}
}
