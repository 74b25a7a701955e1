using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>The grid the pages use; double-buffered so that refilling it does not flicker.</summary>
	public class DataGridViewEx : DataGridView
	{
		public DataGridViewEx()
		{
			DoubleBuffered = true;
		}
	}
}
