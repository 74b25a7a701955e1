namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// The kind of output a skin is for, read from the skin's SkinType attribute.
	/// HTML5 and WebHelpResponsive are one skin type. Its name must come out as "WebHelpResponsive",
	/// the preview image folder (WebHelpSetupDialogPage.OnUpdateUI). For members of equal value the
	/// runtime's name lookup is a binary search over the members in value order, which tries the
	/// middle one first, so WebHelpResponsive stays the middle (ninth of seventeen) member.
	/// </summary>
	public enum SkinType
	{
		WebHelp,
		WebHelpMobile,
		WebHelpOnline,
		FlashHelp,
		Mobile,
		Standard,
		Tri_Pane,
		Widget,
		WebHelpResponsive,
		HTML5 = WebHelpResponsive,
		CustomWindow,
		Custom,
		CustomFullPage,
		HTMLXSLT,
		HTMLHelp,
		PDF,
		FeedbackSkinFile
	}

	/// <summary>
	/// The component an HTML5 skin defines, read from the skin's ComponentType attribute; None for a
	/// whole skin.
	/// </summary>
	public enum ComponentType
	{
		None,
		Toolbar,
		TopicToolbarComponent,
		GuidedHelpModule,
		GuidedHelpPauseButton,
		GuidedHelpLinkingPanel,
		StepsListPane,
		CarouselButton,
		AutomationRunner,
		FaviconGuidedHelpComponent,
		User
	}

	public enum MicroContentComponentViewMode
	{
		PlainText,
		DropDown,
		Truncated
	}

	public enum LmsTestResultsScoreType
	{
		Percentage,
		Number
	}
}
