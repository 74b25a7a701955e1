using System;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	public class CustomSplitContainer : SplitContainer
	{
		/// <summary>Splits side by side when wider than high, else one above the other.</summary>
		public bool AutoChangeLayout { get; set; }

		/// <summary>The settings key the splitter position is kept under; null keeps none.</summary>
		public string RegistryName { get; set; }

		public CustomSplitContainer()
		{
			SplitterMoved += delegate
			{
				if (RegistryName != null && IsHandleCreated)
					Settings.Set(RegistryName, SplitterDistance);
			};
		}

		private static Registry Settings
		{
			get { return new Registry(null, "Splitters"); }
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (AutoChangeLayout)
				Orientation = Width > Height ? Orientation.Vertical : Orientation.Horizontal;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (RegistryName != null)
				SplitterDistance = Settings.GetInt(RegistryName, SplitterDistance);
		}
	}
}
