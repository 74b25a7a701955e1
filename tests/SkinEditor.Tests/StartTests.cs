/*
 * Opens sample skins of several kinds and checks the editor as it first appears. One test checks
 * which property pages each kind loads and in what order. The other checks that a Ctrl+S keystroke
 * commits a caption still being typed, and that a save with nothing changed leaves the file alone.
 * Each sample sits in a using block, so its editor is disposed when the test ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.CatapultSkinEditorKit;
using Xunit;
using static TELTATRO.Tests.UI;

namespace TELTATRO.Tests
{
	public class StartTests
	{
		/// <summary>Each skin kind opens, as the start opens it, with the pages LoadPropertyPages gives that kind.</summary>
		[Theory]
		[InlineData("Mobile.skin", "AppearanceDialogPage AboutDialogPage WebHelpMobileSetupDialogPage ToolbarDialogPage StylesDialogPage")]
		[InlineData("WebHelp.skin", "AppearanceDialogPage SizeDialogPage AboutDialogPage WebHelpSetupDialogPage ToolbarDialogPage ToolbarDialogPage FeedbackUserProfileDialogPage HtmlHelpSetupDialogPage StylesDialogPage")]
		[InlineData("HTML5.skin", "AppearanceDialogPage SizeDialogPage WebHelpSetupDialogPage ToolbarDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage")]
		[InlineData("AutomationRunner.skin", "TestResultsDialogPage WebHelpSetupDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage")]
		[InlineData("CarouselButton.skin", "WebHelpSetupDialogPage SearchResultsComponentSetupDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage")]
		[InlineData("LinkingPanel.skin", "WebHelpSetupDialogPage MicroContentComponentSetupDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage")]
		[InlineData("StepsListPane.skin", "WebHelpSetupDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage MenuComponentSetupDialogPage")]
		[InlineData("TopicToolbar.skin", "WebHelpSetupDialogPage ToolbarDialogPage FeedbackUserProfileDialogPage Dialog LocalizationDialogPage")]
		public void OpensWithThePagesOfItsKind(string skin, string pages)
		{
			using (SampleSkin sample = new SampleSkin(skin))
			{
				// The page type names are joined with single spaces and compared as one string, so
				// both the set of pages and their order must match. A page type that appears
				// twice, such as ToolbarDialogPage for WebHelp.skin, must be listed twice.
				Assert.Equal(pages, string.Join(" ", sample.Editor.PropertiesDialog.Pages.Select(p => p.GetType().Name)));
			}
		}

		/// <summary>Ctrl+S in the window stores the caption being typed and saves; with nothing changed it writes nothing.</summary>
		[Fact]
		public void CtrlSSavesWhatIsBeingTyped()
		{
			using (SampleSkin s = new SampleSkin("WebHelp.skin"))
			{
				ComboBox title = Find<ComboBox>(s.ShowPage<AppearanceDialogPage>("Basic"), "sync_attribute_Title");
				// The caption is set through the Edit helper rather than stored directly, so the
				// assertion below shows that the keystroke itself carries the typed text into the
				// saved file.
				Edit(title, () => title.Text = "Typed");
				Send(title, 0x0100, (int)(Keys.Control | Keys.S));
				Assert.Equal("Typed", s.Saved().GetAttribute("Title"));
				// Saving brings the modification count back to zero, which is the state the second
				// keystroke is tested in.
				Assert.Equal(0, s.Editor.Modified);

				// Backdating the file and setting the editor's OpenTime to match it gives the next
				// keystroke a marker: any write would move the file's write time past the
				// backdated value.
				File.SetLastWriteTime(s.SkinPath, new DateTime(2000, 1, 1));
				s.Editor.OpenTime = File.GetLastWriteTime(s.SkinPath);
				Send(title, 0x0100, (int)(Keys.Control | Keys.S));
				// The write time is unchanged, so the second Ctrl+S, made with Modified at zero,
				// wrote nothing.
				Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTime(s.SkinPath));
			}
		}
	}
}
