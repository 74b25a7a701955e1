using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// What takes commands: an editor.
	/// </summary>
	public interface IResponder
	{
	}

	/// <summary>
	/// What has a context-sensitive help id.
	/// </summary>
	public interface ICSHSupplier
	{
		string HelpSystemCSHID { get; }
	}

	/// <summary>
	/// Finds the editor that the focused control belongs to and runs commands on it.
	/// </summary>
	public static class CommandRouter
	{
		/// <summary>The editor of the focused control, or null.</summary>
		public static IResponder FindResponder()
		{
			foreach (Control c in FocusedControls())
			{
				Editor editor = EditorOf(c);
				if (editor != null)
					return editor;
			}
			return null;
		}

		/// <summary>The nearest part around the focused control that has a help id, or null.</summary>
		public static ICSHSupplier FindCSHSupplier()
		{
			foreach (Control c in FocusedControls())
			{
				ICSHSupplier supplier = EditorOf(c) ?? c as ICSHSupplier;
				if (supplier != null && supplier.HelpSystemCSHID != null)
					return supplier;
			}
			return null;
		}

		/// <summary>
		/// Runs the update pass of command on the responder and, when that enables it, the run pass: OnCommand, or
		/// else OnCommandAsync, which may go on after this returns. True when the command ran and did not fail.
		/// </summary>
		public static bool TryInvoke(IResponder responder, object sender, Command command, object argument, ref bool handled)
		{
			Editor editor = responder as Editor;
			if (editor == null)
				return false;
			CommandContext cc = new CommandContext(command, argument, true);
			if (!editor.OnUpdateCommand(cc) || !cc.Enabled)
				return false;

			cc.InUpdate = false;
			handled = editor.OnCommand(cc);
			if (!handled)
			{
				Task<bool> task = editor.OnCommandAsync(cc);
				handled = !task.IsCompleted || task.Result;
				if (!task.IsCompleted)
					UpdateWhenDone(editor, task);
			}
			editor.UpdateUI();
			return handled && !cc.Failed;
		}

		private static async void UpdateWhenDone(Editor editor, Task<bool> task)
		{
			await task;
			editor.UpdateUI();
		}

		private static Editor EditorOf(Control c)
		{
			PropertiesPaneView view = c as PropertiesPaneView;
			return view != null ? view.Editor : c as Editor;
		}

		/// <summary>
		/// The focused control of the active window, then its parents. Where the system names no active window (an X
		/// server without a window manager), the window that holds the focus stands for it.
		/// </summary>
		private static IEnumerable<Control> FocusedControls()
		{
			Control c = Form.ActiveForm ?? System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
			ContainerControl container;
			while ((container = c as ContainerControl) != null && container.ActiveControl != null)
				c = container.ActiveControl;
			for (; c != null; c = c.Parent)
				yield return c;
		}
	}
}
