using TELTATRO.AppKit;

namespace TELTATRO.CatapultMdiEditorApi
{
	/// <summary>
	/// A view hosted in an editor's page that is not a WinForms control (the HTML5 styles view is WPF).
	/// </summary>
	public interface IEditorView
	{
		Editor Editor { set; }
		object ViewModel { set; }
	}

	/// <summary>
	/// A hosted toolbar, bound to its data context the way WPF binds.
	/// </summary>
	public interface IDataContextProvider
	{
	}

	/// <summary>
	/// Loads the hosted WPF styles view and its toolbar. They are not part of this program (WPF does not run
	/// here), so neither is found and both loaders return null; the skin editor then has no view model.
	/// </summary>
	public static class ComponentLoader
	{
		public static IEditorView TryLoadSkinEditor()
		{
			return null;
		}

		public static IDataContextProvider TryLoadSkinEditorToolBar()
		{
			return null;
		}
	}
}
