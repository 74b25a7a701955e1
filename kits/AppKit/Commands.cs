namespace TELTATRO.AppKit
{
	// The commands of the editors. Editor handles save, undo, redo and F1 help; the skin editor and the file
	// browser handle the others in their OnCommand, OnUpdateCommand and OnCommandAsync.

	public class FileSaveCommand : Command
	{
		public FileSaveCommand() : base("Save")
		{
		}
	}

	public class EditUndoCommand : Command
	{
		public EditUndoCommand() : base("Undo")
		{
		}
	}

	public class EditRedoCommand : Command
	{
		public EditRedoCommand() : base("Redo")
		{
		}
	}

	/// <summary>F1: help on the focused part.</summary>
	public class HelpContextSensitiveCommand : Command
	{
		public HelpContextSensitiveCommand() : base("Help")
		{
		}
	}

	public class MiscSkinPreviewAsWebHelpCommand : Command
	{
		public MiscSkinPreviewAsWebHelpCommand() : base("Preview as WebHelp")
		{
		}
	}

	public class MiscSkinPreviewAsWebHelp2Command : Command
	{
		public MiscSkinPreviewAsWebHelp2Command() : base("Preview as HTML5")
		{
		}
	}

	public class MiscSkinPreviewAsWebHelpMobileCommand : Command
	{
		public MiscSkinPreviewAsWebHelpMobileCommand() : base("Preview as WebHelp Mobile")
		{
		}
	}

	public class MiscSkinPreviewAsHtmlHelpCommand : Command
	{
		public MiscSkinPreviewAsHtmlHelpCommand() : base("Preview as HTML Help")
		{
		}
	}

	public class EditNewStyleCommand : Command
	{
		public EditNewStyleCommand() : base("New Style")
		{
		}
	}

	public class EditDeleteStyleCommand : Command
	{
		public EditDeleteStyleCommand() : base("Delete Style")
		{
		}
	}

	/// <summary>Switches the styles view to the medium that is its DefaultArgument.</summary>
	public class EditSetMediumCommand : Command
	{
		public EditSetMediumCommand() : base("Set Medium")
		{
		}
	}

	public class ToggleHighlightElementCommand : Command
	{
		public ToggleHighlightElementCommand() : base("Highlight Element")
		{
		}
	}

	public class ToggleDebugXmlStylesCommand : Command
	{
		public ToggleDebugXmlStylesCommand() : base("Debug XML Styles")
		{
		}
	}

	public class MiscCurrentWarningCommand : Command
	{
		public MiscCurrentWarningCommand() : base("Current Warning")
		{
		}
	}
}
