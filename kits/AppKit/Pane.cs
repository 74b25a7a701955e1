using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// What a pane shows: an editor's view. Implemented by Controls.
	/// </summary>
	public interface IPaneView
	{
		bool Visible { get; set; }
	}

	/// <summary>
	/// The view of a properties editor: its pages.
	/// </summary>
	public interface IPropertiesPaneView : IPaneView
	{
	}

	/// <summary>
	/// The tabs of the host's panes.
	/// </summary>
	public class PaneContainer : TabControl
	{
		public Pane SelectedPane
		{
			get { return SelectedTab as Pane; }
		}
	}

	/// <summary>
	/// A tab of a PaneContainer that shows a view in its body.
	/// </summary>
	public class Pane : TabPage
	{
		public Pane()
		{
			PaneBody = new PaneBody() { Dock = DockStyle.Fill };
			Controls.Add(PaneBody);
		}

		public PaneContainer PaneContainer
		{
			get { return Parent as PaneContainer; }
		}

		public PaneBody PaneBody { get; private set; }

		public IPaneView View
		{
			get { return PaneBody.View; }
			set { PaneBody.View = value; }
		}
	}

	/// <summary>
	/// The client area of a pane; the view fills it.
	/// </summary>
	public class PaneBody : Panel
	{
		private IPaneView mView;

		public IPaneView View
		{
			get { return mView; }
			set
			{
				Controls.Clear();
				mView = value;
				Control view = (Control)value;
				view.Dock = DockStyle.Fill;
				Controls.Add(view);
			}
		}
	}
}
