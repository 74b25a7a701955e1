using System;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.AppKit;
using WinApp = System.Windows.Forms.Application;

namespace TELTATRO.Tests
{
	/// <summary>What the tests do to the editor's controls and forms, as a user does it.</summary>
	public static class UI
	{
		[ThreadStatic]
		private static Exception sError;

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>A change the user makes: in the focused control.</summary>
		public static void Edit(Control c, Action change)
		{
			c.Focus();
			change();
			WinApp.DoEvents();
		}

		/// <summary>A window message to the control, as the system sends it.</summary>
		public static void Send(Control c, int msg, int wParam, int lParam = 0)
		{
			Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
			c.WindowTarget.OnMessage(ref m);
			WinApp.DoEvents();
		}

		/// <summary>The editor's tool-strip button of command T.</summary>
		public static ToolStripButton Button<T>(Editor editor) where T : Command
		{
			return editor.ToolStrip.Items.OfType<ToolStripButton>().First(b => b.Tag is T);
		}

		/// <summary>A click on the editor's tool-strip button of command T.</summary>
		public static void Tool<T>(SampleSkin s) where T : Command
		{
			Button<T>(s.Editor).PerformClick();
			WinApp.DoEvents();
		}

		public static void WhenShown<T>(Action<T> answer) where T : Form
		{
			WhenShown(f => true, answer);
		}

		/// <summary>
		/// Runs answer on the first shown form of type T that matches, from the modal loop that shows it.
		/// If answer throws, the form is closed and Check throws the error again.
		/// </summary>
		public static void WhenShown<T>(Func<T, bool> match, Action<T> answer) where T : Form
		{
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += delegate
			{
				// Only this thread's form: other test classes may run at once.
				T form = WinApp.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && match(f));
				if (form == null)
					return;
				timer.Dispose();
				try
				{
					answer(form);
				}
				catch (Exception ex)
				{
					sError = ex;
					if (form.Visible)
						form.Close();
				}
			};
			timer.Start();
		}

		/// <summary>Throws again what the last answer of WhenShown threw.</summary>
		public static void Check()
		{
			Exception ex = sError;
			sError = null;
			if (ex != null)
				throw new Exception("in the dialog", ex);
		}
	}
}
