using System.Windows.Forms;
using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A command the user gives an editor. Its button shows Text and the image
	/// resources:Images/Commands/&lt;class name&gt;.Image.bmp.
	/// </summary>
	public class Command
	{
		public Command(string text)
		{
			Text = text;
		}

		public string Text { get; private set; }

		/// <summary>The argument the command carries, such as the medium of EditSetMediumCommand.</summary>
		public object DefaultArgument { get; set; }

		/// <summary>
		/// Adds a button for this command to strip. A click runs the command on target; target's update pass
		/// sets the button's enabled, visible and checked state.
		/// </summary>
		public void AddTo(Editor target, ToolStrip strip)
		{
			ToolStripButton button = new ToolStripButton(Text, ExternalImageManager.Shared.GetImage(new Url("resources:Images/Commands/" + GetType().Name + ".Image.bmp")));
			button.ToolTipText = Text;
			button.Tag = this;
			button.Click += (sender, e) =>
			{
				bool handled = false;
				CommandRouter.TryInvoke(target, sender, this, null, ref handled);
			};
			strip.Items.Add(button);
			target.AddCommandItem(button);
		}

		public static void AddSeparatorTo(ToolStrip strip)
		{
			strip.Items.Add(new ToolStripSeparator());
		}
	}

	/// <summary>
	/// One pass of a command through its handler: the update pass (InUpdate) sets the state, the run pass runs it.
	/// </summary>
	public class CommandContext
	{
		public CommandContext(Command command, object argument, bool inUpdate)
		{
			Command = command;
			Argument = argument;
			InUpdate = inUpdate;
			Visible = true;
		}

		public Command Command { get; private set; }
		public bool InUpdate { get; internal set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public bool Checked { get; set; }
		public object Argument { get; set; }
		public bool Failed { get; set; }
	}
}
