/*
 * Builds an options page, derived from Dialog, holding three check boxes that the designer part
 * lays out. This part overwrites their captions and the window title with S.Get results, each call
 * given a number and the same English text the designer set. The other overrides only forward to
 * the base class.
 */
using System;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.AppKit.PanelDesigner.App;

namespace TELTATRO.CatapultSkinEditorKit
{
	public partial class WebHelpMobileSetupDialogPage : Dialog
	{
		public WebHelpMobileSetupDialogPage()
		{
			InitializeComponent();
		}

#region Overrides
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();

			sync_attribute_EnableSubItemsIndex.Text = S.Get( 43, "Display number of linked topics next to Index entries" );
			sync_attribute_EnableSubItemsToc.Text = S.Get( 44, "Display number of sub-items next to TOC entries" );
			sync_attribute_EnableSubItemsBrowseSequence.Text = S.Get( 45, "Display number of sub-items next to Browse Sequence entries" );
			this.Text = S.Get( 47, "Options");
		} //InitLocalizedStrings

		protected override void OnDialogInit( EventArgs e )
		{
			base.OnDialogInit( e );
		} //OnDialogInit

		protected override void OnDialogVisible( EventArgs e )
		{
			base.OnDialogVisible( e );
		} //OnDialogVisible

		protected override void OnAcceptInput( EventArgs e )
		{
			base.OnAcceptInput( e );
		} //OnAcceptInput

		protected override void OnUpdateUI( Control c )
		{
			base.OnUpdateUI( c );
		} //OnUpdateUI

		/// <summary>
		/// Returns the base result unchanged, so no click on these check boxes gets handling here.
		/// </summary>
		protected override bool OnControlClicked( Control e )
		{
			return base.OnControlClicked( e );
		}
#endregion
	}
}
