namespace TELTATRO.AppKit
{
	/// <summary>
	/// The program's shared state: the primary (project) editor that the host sets, and the factory of pane views.
	/// </summary>
	public class Application
	{
		private static Application mShared = new Application();

		public static Application Shared
		{
			get { return mShared; }
		}

		/// <summary>The host's project editor; its ProjectRootUrl is the project folder.</summary>
		public Editor PrimaryEditor { get; set; }

		public IPropertiesPaneView CreatePropertiesPaneView(PropertiesEditor editor)
		{
			return new PropertiesPaneView(editor);
		}
	}
}
