using System.Linq;
using Xunit;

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
				Assert.Equal(pages, string.Join(" ", sample.Editor.PropertiesDialog.Pages.Select(p => p.GetType().Name)));
			}
		}
	}
}
