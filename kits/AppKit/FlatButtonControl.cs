using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>A flat image and text button that takes no focus.</summary>
	public class FlatButtonControl : Button
	{
		public FlatButtonControl()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			SetStyle(ControlStyles.Selectable, false);
		}
	}
}
