using System.ComponentModel;
using System.Windows.Forms;

namespace TELTATRO.ControlsKit
{
	/// <summary>A combo box that the designer initializes as a batch (ISupportInitialize).</summary>
	public class CustomComboBox : ComboBox, ISupportInitialize
	{
		/// <summary>Designer switches for an "As Is" and a "(default)" entry; the pages fill their own lists and leave them off.</summary>
		public bool EnableAsIsItem { get; set; }
		public bool EnableDefaultItem { get; set; }

		public void BeginInit()
		{
			BeginUpdate();
		}

		public void EndInit()
		{
			EndUpdate();
		}
	}
}
