/*
 * Edits the HTML Help window options for a skin: which toolbar buttons appear, their captions, the
 * navigation pane and a few window flags, and draws a live preview of the toolbar. OnDialogInit
 * fills the button checklist before the base init runs, OnDialogVisible draws the first preview,
 * and OnUpdateUI redraws it when one of four controls changes. The Jump, TOC and Index buttons
 * open sub-dialogs that read the root dialog's property bag and, on OK, run an operation with
 * whatever they saved. Each Preview call rebuilds the panel's children, while one image list is
 * built once, kept for later strips and disposed with the page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;
using SBS = TELTATRO.CatapultSkinEditorKit.S;

namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class HtmlHelpSetupDialogPage : Dialog
    {
        public HtmlHelpSetupDialogPage()
        {
            // InitializeComponent must run first, since mPreview is null until it builds the
            // controls.
            InitializeComponent();

            mPreview.BorderStyle = BorderStyle.FixedSingle;
            mPreview.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Replaces the designer text with strings looked up by numeric id, each paired with the
        /// same English text the designer sets. S and SBS name the same class here, because SBS is
        /// an alias for this namespace's S.
        /// </summary>
        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();

            sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Text = SBS.Get(73, "Display button captions");
            mJumpOptions.Text = SBS.Get(74, "Jump Button Options...");
            sync_attribute_HtmlHelpOptions_HideNavigationOnStartup.Text = SBS.Get(52, "Hide Navigation Pane on Startup");
            sync_attribute_HtmlHelpOptions_AutoShowNavigationPane.Text = SBS.Get(76, "Automatically show/hide Navigation Pane");
            sync_attribute_HtmlHelpOptions_ShowMenuBar.Text = SBS.Get(77, "Show Menu Bar");
            sync_attribute_HtmlHelpOptions_TopmostWindowStyle.Text = SBS.Get(78, "Use Topmost Window Style");
            label12.Text = SBS.Get(79, "Navigation Pane Width:");
            mTocOptions.Text = SBS.Get(80, "TOC Options...");
            mIndexOptions.Text = SBS.Get(81, "Index Options...");

            groupBox1.Text = S.Get(82, "Misc Options");
            sync_attribute_ToolbarInTopic.Text = SBS.Get(164, "Display toolbar in each topic");
            sync_attribute_HtmlHelpOptions_AdvancedSearch.Text = SBS.Get(86, "Show Advanced Search");
            groupBox2.Text = S.Get(83, "Navigation Pane Options");
            label7.Text = SBS.Get(205, "px");
            groupBox3.Text = S.Get(84, "Button Options");
            groupBox4.Text = SBS.Get(85, "Html Help Buttons");
            this.Text = SBS.Get(87, "HTML Help Setup");
            sync_attribute_HtmlHelpOptions_SaveUserWindowPosition.Text = SBS.Get(107, "Save user defined window position after first use");
        }

        /// <summary>
        /// Maps a button's fixed value to its tile in the 20x20 image strip. The indexes are not in
        /// list order, and any unknown name falls back to 0, the Back image. Example: "Jump2" gives
        /// 18, the tile starting at x = 360 in the strip bitmap.
        /// </summary>
        private int LookupImageIndex(string name)
        {
            if (name == "Back")
                return 0;
            if (name == "Forward")
                return 1;
            if (name == "Stop")
                return 2;
            if (name == "Refresh")
                return 3;
            if (name == "Home")
                return 4;
            if (name == "Print")
                return 7;
            if (name == "Locate")
                return 9;
            if (name == "Options")
                return 10;
            if (name == "Hide")
                return 13;
            if (name == "Font")
                return 16;
            if (name == "Jump1")
                return 17;
            if (name == "Jump2")
                return 18;
            if (name == "Next")
                return 8;
            if (name == "Previous")
                return 14;
            if (name == "History")
                return 19;

            return 0;
        }

        protected override void OnAcceptInput(EventArgs e)
        {
            base.OnAcceptInput(e);
        }

        /// <summary>
        /// Each of the three option buttons follows the same pattern and returns true whether the
        /// sub-dialog was accepted or cancelled; any other control goes to the base class.
        /// </summary>
        protected override bool OnControlClicked(Control c)
        {
            if (c == mJumpOptions)
            {
                var dlg = new HtmlHelpJumpOptionsDialog();
                // The sub-dialog starts from the root dialog's bag, so it sees the current values
                // of the whole dialog tree, not just this page.
                dlg.PropertyBag = RootDialog.PropertyBag;

                if (dlg.Run(this) == DialogResult.OK)
                {
                    // A fresh bag with the same path delimiter collects only what the sub-dialog
                    // saves; when it is empty, no operation runs.
                    var pb = new PropertyBag(DialogPropertyPath.Delimiter);
                    dlg.SaveToPropertyBag(pb);

                    if (pb.Count > 0)
                        RunOperation(pb, SBS.Get(55, "Set Jump Options"));
                }
                return true;
            }
            else if (c == mTocOptions)
            {
                var dlg = new HtmlHelpTocOptionsDialog();
                dlg.PropertyBag = RootDialog.PropertyBag;

                if (dlg.Run(this) == DialogResult.OK)
                {
                    var pb = new PropertyBag(DialogPropertyPath.Delimiter);
                    dlg.SaveToPropertyBag(pb);

                    if (pb.Count > 0)
                        RunOperation(pb, SBS.Get(56, "Set HTML Help TOC Options"));
                }
                return true;
            }
            else if (c == mIndexOptions)
            {
                var dlg = new HtmlHelpIndexOptionsDialog();
                dlg.PropertyBag = RootDialog.PropertyBag;

                if (dlg.Run(this) == DialogResult.OK)
                {
                    var pb = new PropertyBag(DialogPropertyPath.Delimiter);
                    dlg.SaveToPropertyBag(pb);

                    if (pb.Count > 0)
                        RunOperation(pb, SBS.Get(57, "Set HTML Help Index Options"));
                }
                return true;
            }

            return base.OnControlClicked(c);
        }

        protected override void OnDialogInit(EventArgs e)
        {
            // Clearing first keeps a repeated init from adding the buttons twice. The order of the
            // AddList calls is the order of the list and of the preview strip, and each value must
            // match a name in LookupImageIndex. The list is filled before base.OnDialogInit, so
            // the items already exist when the base init runs.
            ClearList(sync_attribute_HtmlHelpOptions_Buttons);
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Hide", SBS.Get(58, "Hide"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Locate", SBS.Get(59, "Locate"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Back", SBS.Get(60, "Back"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Forward", SBS.Get(61, "Forward"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Stop", SBS.Get(62, "Stop"));
            // Refresh takes its caption from the shared strings rather than from an id here.
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Refresh", SharedStrings.Refresh);
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Home", SBS.Get(64, "Home"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Font", SBS.Get(65, "Font"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Print", SBS.Get(66, "Print"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Next", SBS.Get(67, "Next"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Previous", SBS.Get(68, "Previous"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Options", SBS.Get(47, "Options"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Jump1", SBS.Get(71, "Jump1"));
            AddList(sync_attribute_HtmlHelpOptions_Buttons, "Jump2", SBS.Get(72, "Jump2"));

            base.OnDialogInit(e);
        }

		protected override void OnDialogVisible(EventArgs e)
		{
			base.OnDialogVisible(e);
			// Runs after the base call, so the preview reflects the control states as the base
			// leaves them.
			Preview();
		}

        protected override void OnUpdateUI(Control c)
        {
            // Only these four controls change what the preview shows, so other edits, such as the
            // pane width, do not rebuild it.
            if ( c == sync_attribute_HtmlHelpOptions_ShowMenuBar ||
                 c == sync_attribute_HtmlHelpOptions_Buttons ||
                 c == sync_attribute_HtmlHelpOptions_EnableButtonCaptions ||
                 c == sync_attribute_HtmlHelpOptions_AdvancedSearch)
            {
                Preview();
            }

            base.OnUpdateUI(c);
        }

		protected void Preview()
		{
			// Sum of the button widths, later used to size the strip so it fits the docked buttons
			// exactly.
			int width = 0;

            // The previous menu bar and strip are disposed, which also takes them off the panel.
            while (mPreview.Controls.Count > 0)
                mPreview.Controls[0].Dispose();

            // Y position for the next piece. With the menu bar shown, the strip sits 4 px below
            // it; for a 20 px tall bitmap, top becomes 24.
            int top = 0;

			if ( sync_attribute_HtmlHelpOptions_ShowMenuBar.Checked )
			{
				// The menu bar is shown as a disabled flat button holding a bitmap of a menu bar.
				var c = new FlatButtonControl();
                // In preview mode Image is null, and the bar keeps the button's own size.
                c.Image = PreviewMode ? null : ExternalImageManager.Shared.GetImage(new Url("resources:Images/SkinEditor/HtmlHelpMenuBar.bmp"));
				if (c.Image != null) c.Size = c.Image.Size;
				c.Dock = DockStyle.None;
				c.Enabled = false;
				c.Visible = true;
				c.Top = top;
				c.Left = 0;
                top += c.Height + 4;
				mPreview.Controls.Add(c);
			}
		
			// A new strip is created on every call. The previous strip and its buttons were
			// disposed above.
			mButtons = new UserControl();
			mButtons.Height = 48;
			mButtons.Visible = true;
			mButtons.Top = top;
			mButtons.Left = 0;			
			mPreview.Controls.Add(mButtons);

			// The image list is built only on the first non-preview call. The strip is cut into
			// 20x20 tiles with lime as transparent. In preview mode it stays null, so the buttons
			// show no images.
			if (mImageList == null && !PreviewMode)
			{
                var image = ExternalImageManager.Shared.GetImage(new Url("resources:Images/SkinEditor/HtmlHelpButtonImageList.bmp"));
				mImageList = new ImageList();
				mImageList.ColorDepth = ColorDepth.Depth32Bit;
				mImageList.TransparentColor = Color.Lime;
				mImageList.ImageSize = new Size(20, 20);
				mImageList.Images.AddStrip(image);
			}
			
			var l = new List<DialogItem>();

			foreach (object o in sync_attribute_HtmlHelpOptions_Buttons.CheckedItems)
			{
				var item = o as DialogItem;
				l.Add(item);
			}
			
			// With Dock = Left, WinForms docks the last added control first, placing it leftmost;
			// reversing makes the buttons read left to right in list order.
			l.Reverse();

			var show_text = sync_attribute_HtmlHelpOptions_EnableButtonCaptions.Checked;

			foreach (var item in l)
			{
				var c = new FlatButtonControl();
				c.BackColor = Color.LightGray;
				c.Height = 56;

				c.ImageIndex = LookupImageIndex((string)item.Value);
				c.ImageList = mImageList;
				
				// With captions each button is 56 px wide with the image above the text, otherwise
				// 32 px; three buttons give a strip 168 or 96 px wide.
				if (show_text)
				{
					c.Width = 56;
					c.TextImageRelation = TextImageRelation.ImageAboveText;
					c.Text = item.Label;
				}
				else
				{
					c.Width = 32;
				}

				c.Dock = DockStyle.Left;
				width += c.Width;
				
				mButtons.Controls.Add(c);
			}

			mButtons.Width = width;
		}

        /// <summary>
        /// The strip built by the latest Preview call; each call replaces it with a new one.
        /// </summary>
        UserControl mButtons;
		/// <summary>
		/// Built on the first non-preview Preview call, shared by all later strips, and disposed
		/// and nulled in Dispose.
		/// </summary>
		private ImageList mImageList = null;
	}
}
