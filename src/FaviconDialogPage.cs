/*
 * Implements a skin-editor page where the user picks one main favicon image and uses it to fill
 * the browser, touch and Windows tile image slots, each of which holds a skin resource name, the
 * Generated marker or None. Images are read back from compressed Base64 resource data in the
 * skin's stylesheet or from a file path, and the main image is cached in Master and shared by
 * every Generated slot and preview. The constructor lays out the previews and expanders.
 * OnDialogInit fills the drop-downs and attaches their handler, and LoadFromPropertyBag reloads
 * Master before rebuilding the lists and previews. User choices flow through OnControlClicked and
 * OnDropDownSelectionChangeComitted into SetAndRunOperation, while TrySetAllToGenerated groups
 * many slot changes into one operation with previews suspended, and each slot's required size
 * decides whether Generated is offered and whether a warning icon is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Xml;
using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;
using TELTATRO.CssKit;
using TELTATRO.ReplicatedFileSystemKit;
using TELTATRO.XmlKit;
using Image = System.Drawing.Image;

namespace TELTATRO.CatapultSkinEditorKit
{
	/// <summary>
	/// Holds the combo boxes, text boxes and size labels whose names start with sync_attribute_;
	/// the code changes their values through SetAndRunOperation or RunOperation, and the remaining
	/// controls serve layout, previews, pickers and warnings.
	/// </summary>
	public class FaviconDialogPage : Dialog
	{
		/// <summary>
		///     Hold the master favicon.
		/// </summary>
		private Image _master;

		/// <summary>
		/// Container for designer components; the tooltip is created with it, so disposing the
		/// container in Dispose also releases the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button mChooseMediumFaviconButton;
		private CustomComboBox sync_attribute_Browser_MediumFavicon_Image;
		private Button mChooseSmallFaviconButton;
		private Label mMediumSizeLabel;
		private Button mChooseLargeTileButton;
		private CustomComboBox sync_attribute_Windows_MicrosoftLargeTile_Image;
		private Button mChooseWideTileButton;
		private CustomComboBox sync_attribute_Windows_MicrosoftWideTile_Image;
		private Button mChooseMediumTileButton;
		private CustomComboBox sync_attribute_Windows_MicrosoftMediumTile_Image;
		private Button mChooseSmallTileButton;
		private CustomComboBox sync_attribute_Windows_MicrosoftSmallTile_Image;
		private Button mChooseLargeFaviconButton;
		private CustomComboBox sync_attribute_Browser_LargeFavicon_Image;
		private Label mTileColorLabel;
		private TextBox sync_attribute_Windows_TileColor;
		private Label mSmallTileLabel;
		private Label mLargeTileLabel;
		private Label mWideTileLabel;
		private Label mMediumTileLabel;
		private Label mSmallSizeLabel;
		private Label mTouchSizeLabel;
		private Button mChooseTouchIcon;
		private CustomComboBox sync_attribute_Touch_TouchIcon_Image;
		private GroupBox mMasterGroupBox;
		private Button mChooseMasterFaviconButton;
		/// <summary>
		/// Main favicon selector; Master loads the image named by its selected label, and it is
		/// configured without a Generated entry and without ICO resources.
		/// </summary>
		private CustomComboBox sync_attribute_Master_Image;
		private GroupBox mBrowserGroupBox;
		private GroupBox mWindowsGroupBox;
		private GroupBox miOSAndroidGroupBox;
		private PictureBox mBrowserBackgroundImage;
		private PictureBox miOSBackgroundImage;
		private PictureBox mWindowsBackgroundImage;
		private CustomComboBox sync_attribute_Browser_SmallFavicon_Image;
		private FlowLayoutPanel mLeftFlowLayoutPanel;
		private Panel mBrowserOptionsPanel;
		private Panel mWindowsOptionsPanel;
		private Panel miOSAndroidOptionsPanel;
		/// <summary>
		/// Size labels show an image height followed by FaviconDataModel.SizeUnit, or stay empty
		/// for None; the Windows tiles have no such labels.
		/// </summary>
		private Label sync_attribute_Browser_SmallFavicon_SizePx;
		private Label sync_attribute_Browser_LargeFavicon_SizePx;
		private Label sync_attribute_Browser_MediumFavicon_SizePx;
		private Label sync_attribute_Touch_TouchIcon_SizePx;
		/// <summary>
		/// Each host carries one WPF Expander whose mouse and key events toggle the matching
		/// options panel.
		/// </summary>
		private ElementHost browserElementHost;
		private ElementHost windowsElementHost;
		private ElementHost touchElementHost;
		private FlowLayoutPanel mRightFlowLayoutPanel;
		private Label mWebUrlLabel;
		private TextBox sync_attribute_Windows_WebURL;
		/// <summary>
		/// Colour picker kept in step with the tile colour text box in both directions; its As Is
		/// entry is ignored.
		/// </summary>
		private ColorToolStripDropDownButtonToolStrip colorDropDown;
		private Label mShortcutIconLabel;
		private Label mIconLabel3;
		private Label mIconLabel2;
		private Label mIconLabel1;
		private Button mChooseShortcutIconButton;
		private CustomComboBox sync_attribute_ShortcutIcon_Image;
		private Label mAppIconLabel;
		private Label mLargeSizeLabel;
		/// <summary>
		/// Warning icons start hidden; FindWarning maps each image combo box and its choose button
		/// to one of these, so both share the same icon.
		/// </summary>
		private PictureBox mShortcutIconWarning;
		private PictureBox mLargeFaviconWarning;
		private PictureBox mMediumFaviconWarning;
		private PictureBox mSmallFaviconWarning;
		private PictureBox mLargeTileWarning;
		private PictureBox mWideTileWarning;
		private PictureBox mMediumTileWarning;
		private PictureBox mSmallTileWarning;
		private PictureBox mTouchIconWarning;
		private Button mInsertVariableButton;
		private PictureBox mWebURLWarning;
		/// <summary>
		/// The three icon pictures are moved onto their background pictures in the constructor, and
		/// they hold cloned images that Dispose releases.
		/// </summary>
		private PictureBox miOSIconPicture;
		private PictureBox mBrowserIconPicture;
		private PictureBox mWindowsColorPicture;
		private PictureBox mWindowsIconPicture;
		private ToolTip mButtonTooltip;

		/// <summary>
		///     The None option to set an empty value for a favicon.
		/// </summary>
		private DialogItem NoneSelectedItem => new DialogItem("$none$", SharedStrings.None);

		/// <summary>
		/// Shown when Master does not satisfy a slot's required size.
		/// </summary>
		private string NotLargeEnoughMessage => S.Get(257, "Master favicon is not large enough to generate image.");

		/// <summary>
		/// Shown for the wide tile whenever it is None, because that slot is never generated.
		/// </summary>
		private string WideTileMessage => S.Get(258, "Please select a rectangular image (recommend 558 x 270 px).");

		private string WebURLMessage =>
			S.Get(259, "The web URL must be a folder with a trailing '/' character.\n\nFor example, \"http://www.docs.example/folder/\"");

		/// <summary>
		///     Used when generating all favicons to prevent the previews to continuously update and cause
		///     lag.
		/// </summary>
		private bool SuspendUpdatePreview { get; set; } = false;

		/// <summary>
		/// Backgrounds for the three previews, loaded once by ConfigureBackground in the
		/// constructor.
		/// </summary>
		private Url BrowserBackground =>
			new Url("resources:Images/SkinEditor/DesktopBrowserPreview.png");

		private Url iOSPreviewBackground =>
			new Url("resources:Images/SkinEditor/iOSPreview.png");

		private Url WindowsBackground =>
			new Url("resources:Images/SkinEditor/WindowsPreview.png");

		/// <summary>
		///     Manages the main favicon, but only lazy loads once.
		/// </summary>
		private Image Master
		{
			// Reloads from the master combo box whenever the cache is null, so with nothing or
			// None selected every read tries again and returns null.
			get
			{
				if (_master == null)
				{
					_master = GetComboBoxImage(sync_attribute_Master_Image);
				}

				return _master;
			}

			// Assigning disposes the previous image first, so the old instance must not be used
			// elsewhere, and assigning the cached image back to itself would leave a disposed
			// image cached.
			set { _master?.Dispose(); _master = value; }
		}

		/// <summary>
		///     The current skin file being edited.
		/// </summary>
		private CatapultSkinFile SkinFile => SkinEditor?.SkinFile;

		/// <summary>
		///     The current skin editor being edited.
		/// </summary>
		private CatapultSkinEditor SkinEditor => this.FindCallerEditor() as CatapultSkinEditor;

		/// <summary>
		///     The current project in which the skin resides within.
		/// </summary>
		public CatapultProject Project => 
			(this.FindCallerEditor() as CatapultSkinEditor).Project;

		/// <summary>
		///     A WPF expander hosted in the form that shows or hides the browser options panel.
		/// </summary>
		private System.Windows.Controls.Expander BrowserExpander { get; set; } = new System.Windows.Controls.Expander();

		/// <summary>
		///     Refer to the Browser Expander above for details.
		/// </summary>
		private System.Windows.Controls.Expander TouchExpander { get; set; } = new System.Windows.Controls.Expander();

		/// <summary>
		///     Refer to the Browser Expander above for details.
		/// </summary>
		private System.Windows.Controls.Expander WindowsExpander { get; set; } = new System.Windows.Controls.Expander();

        #region Dialog Implementation

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before backgrounds and
        /// expanders are wired, and the options panels are hidden only after their expanders are
        /// hosted.
        /// </summary>
        public FaviconDialogPage()
		{
			//Initialize the form and configure all controls
			InitializeComponent();

			//Set up the background images for the preview boxes
			ConfigureBackground(mBrowserBackgroundImage, mBrowserIconPicture, BrowserBackground);
			ConfigureBackground(miOSBackgroundImage, miOSIconPicture, iOSPreviewBackground);
			// The Windows colour square becomes the background's child; mWindowsIconPicture is
			// then placed inside it. With the designer values (173,127) minus (65,19), the square
			// lands at (108,108).
			ConfigureBackground(mWindowsBackgroundImage, mWindowsColorPicture, WindowsBackground);

			//Windows Preview is special due to background color
			mWindowsColorPicture.Controls.Add(mWindowsIconPicture);
			mWindowsIconPicture.BackColor = Color.Transparent;
			// Centres the icon in the colour square: (96/2)-(50/2) = 48-25 = 23 on both axes, so
			// it sits at (23,23).
			mWindowsIconPicture.Location = new Point((mWindowsColorPicture.Width / 2) - (mWindowsIconPicture.Width / 2),
				(mWindowsColorPicture.Height / 2) - (mWindowsIconPicture.Height / 2));

			//Setup the textbox icon and image picture (kinda weird)
			Url u = new Url("resources:Images/Commands/TextInsertVariableCommand.Image.bmp");
			// The insert-variable button shows the first image of the image list built from the
			// command bitmap.
			mInsertVariableButton.ImageList = ExternalImageManager.Shared.GetImageList(u);
			mInsertVariableButton.ImageIndex = 0;

			//Set button's tooltip
			SetToolTip(mInsertVariableButton, S.Get(320, "Select Variable"));

			//All the sections go into the expanders
			ConfigureExpander(browserElementHost, BrowserExpander);
			ConfigureExpander(touchElementHost, TouchExpander);
			ConfigureExpander(windowsElementHost, WindowsExpander);

			//Hide all the options boxes by default
			HideOptions(mBrowserGroupBox, mBrowserOptionsPanel);
			// Hiding also subtracts each panel's height from its group box: 262-121 = 141 for the
			// browser box, 309-34 = 275 for the touch box and 445-171 = 274 for the Windows box.
			HideOptions(miOSAndroidGroupBox, miOSAndroidOptionsPanel);
			HideOptions(mWindowsGroupBox, mWindowsOptionsPanel);

			//Set up event handlers once
			colorDropDown.ValueChanged += ColorDropDown_ValueChanged;
			// These handlers are attached only here; the combo boxes' SelectionChangeCommitted
			// handler is attached separately in OnDialogInit.
			sync_attribute_Windows_TileColor.TextChanged += TileColor_TextChanged;
			mInsertVariableButton.Click += InsertVariableButton_Click;
		}

		/// <summary>
		///     This runs when the dialog is opened and setsup the comboboxes and images.
		/// </summary>
		protected override void OnDialogInit(EventArgs e)
		{
			// After the base init, the drop-downs are built with firstTime set, which lists
			// Generated in every generating slot even before Master is known. This is the only
			// call that passes the SelectionChangeCommitted handler.
			base.OnDialogInit(e);

			//Configure all combo boxes
			ConfigureAllComboBoxes(OnDropDownSelectionChangeComitted, true, true);

			//Change Windows Group Box Text, since visual studio doesn't support &
			mWindowsGroupBox.Text = "Windows";

			//Setup the button icons (and DPI scaling)
			Url url = new Url("resources:Images/image.png");
			// One DPI-scaled image instance is shared by all ten choose buttons.
			Image img = ExternalImageManager.Shared.GetImageDpiScaled(url);
			mChooseMasterFaviconButton.Image = img;
			mChooseSmallFaviconButton.Image = img;
			mChooseMediumFaviconButton.Image = img;
			mChooseLargeFaviconButton.Image = img;
			mChooseShortcutIconButton.Image = img;
			mChooseTouchIcon.Image = img;
			mChooseSmallTileButton.Image = img;
			mChooseMediumTileButton.Image = img;
			mChooseWideTileButton.Image = img;
			mChooseLargeTileButton.Image = img;

			//Make sure all the sizes are nicely aligned
			sync_attribute_Browser_SmallFavicon_SizePx.Left = mSmallSizeLabel.Right - 5;
			// Each value label starts 5 px left of its Size: caption's right edge; with the
			// designer's x of 250 and width 30, Right is 280, so the value label sits at 275.
			sync_attribute_Browser_MediumFavicon_SizePx.Left = mMediumSizeLabel.Right - 5;
			sync_attribute_Browser_LargeFavicon_SizePx.Left = mLargeSizeLabel.Right - 5;
			sync_attribute_Touch_TouchIcon_SizePx.Left = mTouchSizeLabel.Right - 5;

			//Set up each individual help tool tip
			QuickHelpFlatButton qh1 = CreateQuickHelpButton(mChooseMasterFaviconButton, AnchorStyles.Right);
			// Each quick help button is created next to the control it explains; only this first
			// one also gets a context help ID.
			qh1.HelpText = S.Get(366,
				"(1) For best results, please select a square image 558 px or larger.\n(2) Microsoft Edge does not support favicons, unless you host the output on a web server.\n\nFor more details, click the Help icon to the right.");
			qh1.HelpSystemCSHID = "Adding_Favicons";

			QuickHelpFlatButton qh2 = CreateQuickHelpButton(mInsertVariableButton, AnchorStyles.Right);
			qh2.HelpText = S.Get(261,
				"Windows tile images are relative to the root location of your output. Please enter the URL where your output will be published (e.g., http://mycompany.com/help/product/).");

			// The touch help is tied to the touch warning icon rather than to a button.
			QuickHelpFlatButton qh3 = CreateQuickHelpButton(mTouchIconWarning, AnchorStyles.Right);
			qh3.HelpText = S.Get(262,
				"The preview above supports images that have a transparent background. However, iOS devices will replace any transparency with a black background. Also, images on iOS devices will have rounded borders.");
		}

		/// <summary>
		///     This runs when an editor file is opened.
		/// </summary>
		protected override void LoadFromPropertyBag(PropertyBag bag)
		{
			// Once the base load has run, assigning Master replaces and disposes any cached image
			// so it matches the newly loaded selection; the lists are then rebuilt without a
			// handler and with firstTime false, which keeps each slot's current item when it still
			// exists.
			base.LoadFromPropertyBag(bag);

			//Get and cache the master image
			Master = GetComboBoxImage(sync_attribute_Master_Image);

			ConfigureAllComboBoxes(null, true);

			//Initialize the preview images; use the largest size available
			InitBrowserPreview();
			// Previews are filled after the lists, so each combo box already holds its restored
			// selection.
			InitTouchPreview();
			InitWindowsPreview();
		}

		/// <summary>
		///     Callback that runs whenever one of the dialog's controls is clicked by the user.
		///     This method implements all of the dialog's functionality.
		/// </summary>
		protected override bool OnControlClicked(Control c)
		{
			//Set main favicon
			if (c == mChooseMasterFaviconButton)
			{
				// The master picker excludes ICO files, matching the master combo box, which is
				// populated without ICO resources.
				IUrl url = RunAddFaviconDialogNonICO();
				if (url != null)
				{
					// Master is replaced before the combo box is changed, so the rebuilt lists and
					// the generated slots are judged against the new image.
					Master = GetImage(url);
					if (Master != null)
					{
						//Main favicon didn't need to be set before setting all since the previews,
						//and combo box already show the main favicon once generated.

						SetAndRunOperation(sync_attribute_Master_Image, url.GetFileNameAndExtension());

						// Lists are rebuilt with Generated allowed, so any slot that the new
						// master is large enough for can offer it.
						ConfigureAllComboBoxesExceptMaster(null);

						//Try to set the four main favicons,
						//and smaller favicon can generate from bigger ones
						TrySetAllToGenerated();

						//Update all the previews wether or not it was generated
						TrySetAllPreviewsToGenerated();
					}
				}
				// Every branch, and the fall-through at the end, reports the click as handled.
				return true;
			}

			//Set shortcut icon
			if (c == mChooseShortcutIconButton)
			{
				// Shortcut and browser favicons accept ICO files; UpdateControls does nothing when
				// the picker is cancelled and url is null.
				IUrl url = RunAddFaviconDialogWithICO();
				UpdateControls(url, sync_attribute_ShortcutIcon_Image, mBrowserIconPicture);
				return true;
			}

			//Set small favicon
			if (c == mChooseSmallFaviconButton)
			{
				IUrl url = RunAddFaviconDialogWithICO();
				UpdateControls(url, sync_attribute_Browser_SmallFavicon_Image, mBrowserIconPicture,
					sync_attribute_Browser_SmallFavicon_SizePx);
				return true;
			}

			//Set medium favicon
			if (c == mChooseMediumFaviconButton)
			{
				IUrl url = RunAddFaviconDialogWithICO();
				UpdateControls(url, sync_attribute_Browser_MediumFavicon_Image, mBrowserIconPicture,
					sync_attribute_Browser_MediumFavicon_SizePx);
				return true;
			}

			//Set large favicon
			if (c == mChooseLargeFaviconButton)
			{
				IUrl url = RunAddFaviconDialogWithICO();
				UpdateControls(url, sync_attribute_Browser_LargeFavicon_Image, mBrowserIconPicture,
					sync_attribute_Browser_LargeFavicon_SizePx);
				return true;
			}

			//Set touch icon
			if (c == mChooseTouchIcon)
			{
				IUrl url = RunAddFaviconDialogWithICO();
				UpdateControls(url, sync_attribute_Touch_TouchIcon_Image, miOSIconPicture,
					sync_attribute_Touch_TouchIcon_SizePx);
				return true;
			}

			//Set small tile
			if (c == mChooseSmallTileButton)
			{
				// Tile pickers exclude ICO files, matching their combo boxes, which are populated
				// without ICO resources.
				IUrl url = RunAddFaviconDialogNonICO();
				UpdateControls(url, sync_attribute_Windows_MicrosoftSmallTile_Image, mWindowsIconPicture);
				return true;
			}

			//Set medium tile
			if (c == mChooseMediumTileButton)
			{
				IUrl url = RunAddFaviconDialogNonICO();
				UpdateControls(url, sync_attribute_Windows_MicrosoftMediumTile_Image, mWindowsIconPicture);
				return true;
			}

			//Set wide tile
			if (c == mChooseWideTileButton)
			{
				IUrl url = RunAddFaviconDialogNonICO();
				// The wide tile has no preview picture, so only its combo box is updated.
				UpdateControls(url, sync_attribute_Windows_MicrosoftWideTile_Image);
				return true;
			}

			//Set large tile
			if (c == mChooseLargeTileButton)
			{
				IUrl url = RunAddFaviconDialogNonICO();
				UpdateControls(url, sync_attribute_Windows_MicrosoftLargeTile_Image, mWindowsIconPicture);
				return true;
			}

			//Master favicon drop down
			if (c == sync_attribute_Master_Image)
			{
				// Clicking the master combo box refreshes every preview from the cached Master
				// instead of reloading it.
				UpdateAllPreviews(Master);
				return true;
			}

			//Browser drop down:  small
			if (c == sync_attribute_Browser_SmallFavicon_Image)
			{
				// Each combo box below loads its selection again for the preview; the
				// UpdatePreview overload taking a combo box disposes that loaded copy.
				UpdatePreview(mBrowserIconPicture, c as CustomComboBox);
				return true;
			}

			//Browser drop down:  medium
			if (c == sync_attribute_Browser_MediumFavicon_Image)
			{
				UpdatePreview(mBrowserIconPicture, c as CustomComboBox);
				return true;
			}

			//Browser drop down:  large
			if (c == sync_attribute_Browser_LargeFavicon_Image)
			{
				UpdatePreview(mBrowserIconPicture, c as CustomComboBox);
				return true;
			}

			//Browser drop down:  Shortcut
			if (c == sync_attribute_ShortcutIcon_Image)
			{
				UpdatePreview(mBrowserIconPicture, c as CustomComboBox);
				return true;
			}

			//iOS dropdown
			if (c == sync_attribute_Touch_TouchIcon_Image)
			{
				UpdatePreview(miOSIconPicture, c as CustomComboBox);
				return true;
			}

			//Windows small tile dropdown
			if (c == sync_attribute_Windows_MicrosoftSmallTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, c as CustomComboBox);
				return true;
			}

			//Windows medium tile dropdown
			if (c == sync_attribute_Windows_MicrosoftMediumTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, c as CustomComboBox);
				return true;
			}

			//Windows wide tile dropdown
			if (c == sync_attribute_Windows_MicrosoftWideTile_Image)
			{
				// Wide tile selections need no preview update.
				return true;
			}

			//Windows large tile dropdown
			if (c == sync_attribute_Windows_MicrosoftLargeTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, c as CustomComboBox);
				return true;
			}

			return true;
		}

		/// <summary>
		///     This is for updating any text before showing the dialog.
		/// </summary>
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();

			Text = S.Get(288, "Favicon");
			mAppIconLabel.Text = S.Get(287, "App Icon");
			touchElementHost.Text = S.Get(286, "touchElementHost");
			miOSAndroidGroupBox.Text = S.Get(285, "iOS/Android");
			mWebUrlLabel.Text = S.Get(284, "Web URL");
			colorDropDown.Text = S.Get(283, "colorDropDown");
			windowsElementHost.Text = S.Get(282, "windowsElementHost");
			mLargeSizeLabel.Text = S.Get(280, "Size:");
			mIconLabel1.Text = S.Get(279, "Icon");
			mIconLabel2.Text = S.Get(278, "Icon");
			mIconLabel3.Text = S.Get(277, "Icon");
			mShortcutIconLabel.Text = S.Get(276, "Shortcut Icon");
			browserElementHost.Text = S.Get(275, "browserElementHost");
			mBrowserGroupBox.Text = S.Get(274, "Browser");
			mTouchSizeLabel.Text = S.Get(272, "Size:");
			mTileColorLabel.Text = S.Get(271, "Tile Color");
			mSmallTileLabel.Text = S.Get(270, "Small ");
			mMediumTileLabel.Text = S.Get(269, "Medium");
			mWideTileLabel.Text = S.Get(268, "Wide");
			mLargeTileLabel.Text = S.Get(267, "Large");
			mMediumSizeLabel.Text = S.Get(266, "Size:");
			mSmallSizeLabel.Text = S.Get(265, "Size:");
			// The Windows group box title is not set here; OnDialogInit assigns it.
			mMasterGroupBox.Text = S.Get(321, "Main Favicon");
		}

		/// <summary>
		///     Checked when validating the dialog.
		/// </summary>
		protected override void OnValidateInput(CancelEventArgs e)
		{
			// Example: a value such as docs/folder shows the warning and returns at once, while
			// docs/folder/ or a blank box clears it. This method never sets e.Cancel.
			base.OnValidateInput(e);

			//Check the web url is valid
			if (!string.IsNullOrWhiteSpace(sync_attribute_Windows_WebURL.Text))
			{
				if (!sync_attribute_Windows_WebURL.Text.EndsWith("/"))
				{
					WarnUser(sync_attribute_Windows_WebURL, WebURLMessage);
					return;
				}
			}

			// The warning is cleared for a valid URL and for an empty box.
			ClearWarning(sync_attribute_Windows_WebURL);
		}

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
	        // Matches Ctrl+S exactly, so Ctrl+Shift+S or S alone falls through to the base
	        // handling.
	        Keys saveKeys = Keys.S | Keys.Control;

	        if (keyData == saveKeys)
	        {
		        //Call for the main dialog window to save the project, since we're not sharing a command
		        bool dummy = false;

		        // The save command goes to whichever responder FindResponder returns, and its
		        // result becomes the key-handled result.
		        return CommandRouter.TryInvoke(CommandRouter.FindResponder(), this, new FileSaveCommand(), null, ref dummy);
	        }

	        return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Events

        /// <summary>
        ///     Runs when the windows color drop down value was selected committed.
        ///     Differs from the other boxes from there tile width/height being
        ///     equal, the preview updating, and the option for either a color
        ///     or text.
        /// </summary>
        private void ColorDropDown_ValueChanged(object sender, EventArgs e)
		{
			string str;
			// A cleared colour empties the tile colour text and hides the swatch.
			if (colorDropDown.Value == null)
			{
				str = string.Empty;
				mWindowsColorPicture.Visible = false;
			}
			else
			{
				//Check if we got here out of an "As Is" selection
				if (colorDropDown.Value.ToString().EqualsIgnoreCase(SharedStrings.AsIsCaption))
				{
					// Choosing As Is leaves the text box and the swatch as they are.
					return;
				}
				else
				{
					// ToHtml gives a name for known colours and #RRGGBB otherwise; for example,
					// FromArgb(255,0,0) becomes #FF0000.
					str = ColorTranslator.ToHtml(colorDropDown.Color);
					mWindowsColorPicture.Visible = true;
					mWindowsColorPicture.BackColor = colorDropDown.Color;
				}
			}

			// Writing only when the text differs stops the two colour handlers from writing the
			// same value back and forth.
			if (sync_attribute_Windows_TileColor.Text != str)
			{
				SetAndRunOperation(sync_attribute_Windows_TileColor, str);
			}
		}

		/// <summary>
		///     Runs when the text in the windows color section was changed.
		/// </summary>
		private void TileColor_TextChanged(object sender, EventArgs e)
		{
			// A blank box hides the swatch and then falls through; FromHtml of an empty string
			// returns Color.Empty, which the final check skips.
			if (string.IsNullOrWhiteSpace(sync_attribute_Windows_TileColor.Text))
			{
				mWindowsColorPicture.Visible = false;
			}

			Color color;
			try
			{
				// Text that is not a valid HTML colour throws, and the catch hides the swatch and
				// leaves the drop-down unchanged.
				color = ColorTranslator.FromHtml(sync_attribute_Windows_TileColor.Text);
			}
			catch (Exception)
			{
				mWindowsColorPicture.Visible = false;
				return;
			}

			// Only a parsed colour that differs from the drop-down is pushed to it and to the
			// swatch.
			if (color != Color.Empty && color != colorDropDown.Color)
			{
				colorDropDown.Color = color;
				mWindowsColorPicture.BackColor = color;
				mWindowsColorPicture.Visible = true;
			}
		}

		/// <summary>
		///     Runs when the user clicks the Expander button.
		/// </summary>
		private void ExpanderPreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			// Any mouse-up inside the expander toggles the matching options panel and resizes its
			// group box.
			ToggleOptions(sender);
		}

		/// <summary>
		///     Runs when the user press the Expander button with the keyboard.
		/// </summary>
		private void ExpanderPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Space and Return toggle the panel as well; other keys are ignored.
			if (e.Key == Key.Space ||
			    e.Key == Key.Return)
			{
				ToggleOptions(sender);
			}
		}

		/// <summary>
		///     Runs when the user drop downs were changed, also handles all of the validations.
		/// </summary>
		private void OnDropDownSelectionChangeComitted(object sender, EventArgs e)
		{
			//Main favicon drop down changed
			if (sender == sync_attribute_Master_Image)
			{
				// With nothing selected, the cached Master is kept; otherwise it is reloaded, and
				// the setter disposes the old image.
				if (sync_attribute_Master_Image.SelectedItem != null)
				{
					Master = GetComboBoxImage(sync_attribute_Master_Image);
				}

				string selected = GetComboBoxString(sync_attribute_Master_Image);
				// Generated is offered only when the master selection is a real name, not blank or
				// None.
				bool enableGenerated = !string.IsNullOrWhiteSpace(selected) && !selected.EqualsIgnoreCase(SharedStrings.None);

				// Rebuilding keeps each slot's current item when it still exists, and warns on
				// None slots when Master is too small for them.
				ConfigureAllComboBoxesExceptMaster(null, enableGenerated);

				// TrySetAllToGenerated reads Master.Size, so it runs only once a master is loaded.
				if (enableGenerated && Master != null)
				{
					//The main value in the dropdown is actually the value to hint on Generated
					TrySetAllToGenerated();
				}
			}

			//Browser favicon dropdowns
			else if (sender == sync_attribute_Browser_SmallFavicon_Image)
			{
				// Browser slots are checked against their fixed FaviconDataModel size, and then
				// the single browser preview is refreshed from the chosen slot.
				ValidateAndUpdateSize(sync_attribute_Browser_SmallFavicon_Image, sync_attribute_Browser_SmallFavicon_SizePx,
					FaviconDataModel.SmallBrowserIconSize);
				UpdatePreview(mBrowserIconPicture, sync_attribute_Browser_SmallFavicon_Image);
			}
			else if (sender == sync_attribute_Browser_MediumFavicon_Image)
			{
				ValidateAndUpdateSize(sync_attribute_Browser_MediumFavicon_Image, sync_attribute_Browser_MediumFavicon_SizePx,
					FaviconDataModel.MediumBrowserIconSize);
				UpdatePreview(mBrowserIconPicture, sync_attribute_Browser_MediumFavicon_Image);
			}
			else if (sender == sync_attribute_Browser_LargeFavicon_Image)
			{
				ValidateAndUpdateSize(sync_attribute_Browser_LargeFavicon_Image, sync_attribute_Browser_LargeFavicon_SizePx,
					FaviconDataModel.LargeBrowserIconSize);
				UpdatePreview(mBrowserIconPicture, sync_attribute_Browser_LargeFavicon_Image);
			}

			//iOS favicon drop downs
			else if (sender == sync_attribute_Touch_TouchIcon_Image)
			{
				if (Master != null)
				{
					// The touch size is the first entry of TouchIconSizes that Master satisfies;
					// if none does, FirstOrDefault yields default(Size), which equals Size.Empty,
					// and CanGenerate then refuses Generated.
					ValidateAndUpdateSize(sync_attribute_Touch_TouchIcon_Image, sync_attribute_Touch_TouchIcon_SizePx,
						FaviconDataModel.TouchIconSizes.FirstOrDefault(x => Master.Size.GreaterThanOrEqual(x)));
				}
				else
				{
					//No main favicon; so we can't generate
					ValidateAndUpdateSize(sync_attribute_Touch_TouchIcon_Image, sync_attribute_Touch_TouchIcon_SizePx,
						Size.Empty);
				}

				UpdatePreview(miOSIconPicture, sync_attribute_Touch_TouchIcon_Image);
			}

			//Shortcut Icon
			else if (sender == sync_attribute_ShortcutIcon_Image)
			{
				//Nothing to be validated, but a none selection on this is acceptable
				UpdatePreview(mBrowserIconPicture, sync_attribute_ShortcutIcon_Image);
				// Choosing a shortcut icon, a Windows tile or the wide tile clears its warning
				// whatever the choice, None included.
				ClearWarning(sender as Control);
			}

			//Windows favicon drop downs
			else if (sender == sync_attribute_Windows_MicrosoftSmallTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, sync_attribute_Windows_MicrosoftSmallTile_Image);
				ClearWarning(sender as Control);
			}
			else if (sender == sync_attribute_Windows_MicrosoftMediumTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, sync_attribute_Windows_MicrosoftMediumTile_Image);
				ClearWarning(sender as Control);
			}
			else if (sender == sync_attribute_Windows_MicrosoftWideTile_Image)
			{
				//Images aren't generated for Wide through smallest size
				ClearWarning(sender as Control);
			}
			else if (sender == sync_attribute_Windows_MicrosoftLargeTile_Image)
			{
				UpdatePreview(mWindowsIconPicture, sync_attribute_Windows_MicrosoftLargeTile_Image);

				ClearWarning(sender as Control);
			}
		}

		/// <summary>
		///     Called when the select variable clicked.
		/// </summary>
		private void InsertVariableButton_Click(object sender, EventArgs e)
		{
			//Show dialog with no variables for further browsing, with default selection to the currently selected variable.
			using (SelectVariableDialog d = new SelectVariableDialog(false))
			{
				// Closing the variable dialog with anything but OK leaves the URL untouched.
				d.Project = Project;

				if (d.Run(this) != DialogResult.OK)
				{
					return;
				}

				// Example: for the text abc/ with b selected (start 1, length 1), the removal
				// gives ac/, and the variable text is inserted at index 1, between a and c.
				int selectionStart = sync_attribute_Windows_WebURL.SelectionStart;
				string variableAsString = VariableFormatter.FormatTextVariable(d.Selected);

				//Remove selected text
				if (sync_attribute_Windows_WebURL.SelectionLength > 0)
				{
					sync_attribute_Windows_WebURL.Text =
						sync_attribute_Windows_WebURL.Text.Remove(selectionStart, sync_attribute_Windows_WebURL.SelectionLength);
				}

				//Insert variable
				sync_attribute_Windows_WebURL.Text = sync_attribute_Windows_WebURL.Text.Insert(selectionStart, variableAsString);
				// The final text is committed with a single RunOperation after both the removal
				// and the insert.
				RunOperation(sync_attribute_Windows_WebURL);

				//Make it last recently used variable
				VariableManager.Instance.AddToRecent(d.Selected);
			}
		}

        #endregion

        #region Form Settup

        /// <summary>
        ///     Configures the expander button.
        /// </summary>
        private void ConfigureExpander(ElementHost host, System.Windows.Controls.Expander ex)
        {
			// The expander becomes the host's WPF child, and its handlers and localized Options
			// header are attached here for each of the three hosts.
			host.Child = ex;
			ex.PreviewMouseUp += ExpanderPreviewMouseUp;
			ex.PreviewKeyDown += ExpanderPreviewKeyDown;

			ex.Header = S.Get(263, "Options");
        }

		/// <summary>
		///     Sets the preview background image and places the front picture box on top of it.
		/// </summary>
		private void ConfigureBackground(PictureBox back, PictureBox front, Url u)
		{
			// Front becomes a child of back, so its designer location is shifted into back's
			// coordinates; the browser icon at (130,32) over a background at (109,19) moves to
			// (21,13). A transparent back colour lets the background show around the icon.
			back.Image = ExternalImageManager.Shared.GetImage(u);
			back.Controls.Add(front);
			front.Location = new Point(front.Location.X - back.Location.X, front.Location.Y - back.Location.Y);
			front.BackColor = Color.Transparent;
		}

		private void ConfigureAllComboBoxes(EventHandler valueHandler, bool addGenerated = true, bool firstTime = false)
		{
			// Suspends UI updates before configuring the master; the call below sees the
			// suspension, skips its own suspend and resumes once at its end, so the pair stays
			// balanced.
			SuspendUpdateUI();

			//Configure the master drop down (will include none)
			ConfigureComboBox(sync_attribute_Master_Image, false, valueHandler, false, false);

			ConfigureAllComboBoxesExceptMaster(valueHandler, addGenerated, firstTime);
		}

		private void ConfigureAllComboBoxesExceptMaster(EventHandler valueHandler,
			bool addGenerated = true, bool firstTime = false)
		{
			// When this method is called directly, it starts the suspension that the
			// ResumeUpdateUI at the end closes.
			if (!UpdateUISuspended)
			{
				SuspendUpdateUI();
			}

			//Configure comboboxes
			ConfigureComboBox(sync_attribute_Browser_SmallFavicon_Image, addGenerated, valueHandler, true, firstTime);
			ConfigureComboBox(sync_attribute_Browser_MediumFavicon_Image, addGenerated, valueHandler, true, firstTime);
			ConfigureComboBox(sync_attribute_Browser_LargeFavicon_Image, addGenerated, valueHandler, true, firstTime);
			ConfigureComboBox(sync_attribute_ShortcutIcon_Image, addGenerated, valueHandler, true, firstTime);
			ConfigureComboBox(sync_attribute_Touch_TouchIcon_Image, addGenerated, valueHandler, true, firstTime);

			ConfigureComboBox(sync_attribute_Windows_MicrosoftSmallTile_Image, addGenerated, valueHandler, false, firstTime);
			ConfigureComboBox(sync_attribute_Windows_MicrosoftMediumTile_Image, addGenerated, valueHandler, false, firstTime);
			// The wide tile is always built without Generated, whatever addGenerated says.
			ConfigureComboBox(sync_attribute_Windows_MicrosoftWideTile_Image, false, valueHandler, false, firstTime);
			ConfigureComboBox(sync_attribute_Windows_MicrosoftLargeTile_Image, addGenerated, valueHandler, false, firstTime);

			ResumeUpdateUI();
		}

		/// <summary>
		///     A more generic method to configure each "faviconable" dropdown box.
		/// </summary>
		private void ConfigureComboBox(CustomComboBox c,
			bool addGenerated = true, EventHandler valueHandler = null, bool allowICO = true, bool firstTime = false)
		{
			//Store the selected image (not counting as-is and default)
			DialogItem oldItem = null;

			//Ok to switch to new if we close the dialog, haven't selected this control
			//by the user (index != -1), and the selected item isn't 'As Is' or (default)?
			if (!firstTime && c.SelectedItem != null)
			{
				// On a first build the previous item is ignored, so the list starts fresh; later
				// builds remember it so it can be restored after the list is refilled.
				oldItem = (c.SelectedItem as DialogItem);
			}

			c.BeginUpdate();
			ClearList(c);

			//Get the required size by the current combobox
			Size requiredSize = GetRequiredSize(c);

			//Always rebuild AsIs and None values
			if (addGenerated)
			{
				//Step 1:  Add the generated item when the main favicon can support it
				if (firstTime || Master != null && Master.Size.GreaterThanOrEqual(requiredSize))
				{
					// Generated is listed on a first build, or when Master satisfies the slot's
					// required size from GetRequiredSize.
					AddList(c, Favicon.GeneratedString);
				}
			}

			// None is always listed, ahead of the skin's resources.
			AddList(c, NoneSelectedItem.Value, SharedStrings.None);

			//Configure Drop-down Values (with ICO support)
			PopulateComboBox(c, allowICO);

			c.EndUpdate();

			//Step 2:  Set the dropdown box value changed event after we update the item list
			if (valueHandler != null)
			{
				// The handler is attached only after the list is refilled, and OnDialogInit is the
				// only caller that passes one. SelectionChangeCommitted fires on user commits, so
				// the programmatic selections below do not trigger it.
				c.SelectionChangeCommitted += valueHandler;
			}

			//Select the original if it exsits
			if (oldItem != null && c.Items.Contains(oldItem))
			{
				// Restoring depends on the old item being found by Items.Contains in the refilled
				// list.
				c.SelectedItem = oldItem;
			}

			//Step 2.5:  Try to select none, in case old item was not there (then we launch validation)
			if (c.SelectedItem == null)
			{
				// NoneSelectedItem creates a new DialogItem on each read, so this selection and
				// the Equals test below work through DialogItem's own equality.
				c.SelectedItem = NoneSelectedItem;
			}

			//Step 3:  Validation
			if (c.SelectedItem.Equals(NoneSelectedItem))
			{
				//If Generated were to be selected and we are not large enough to generate, warn
				if (Master != null && !Master.Size.GreaterThanOrEqual(requiredSize) && c != sync_attribute_Windows_MicrosoftWideTile_Image)
				{
					// A None slot that Master cannot fill shows NotLargeEnoughMessage; the wide
					// tile skips this check and gets WideTileMessage below instead, whatever
					// Master is.
					WarnUser(c, NotLargeEnoughMessage);
				}

				//Handle wide tile a bit differently, since it doesn't show the generated value
				if (c == sync_attribute_Windows_MicrosoftWideTile_Image)
				{
					WarnUser(c, WideTileMessage);
				}
			}
			else
			{
				// Any slot not left at None has its warning cleared, including a slot showing
				// Generated.
				ClearWarning(c);
			}
		}

		#endregion

		#region Previews

		/// <summary>
		///     Updates all of the previews based on the list below based off captured set size and this
		///     passed in image (e.g., the image from an "As Is" selection). A custom Favicon generated value
		///     is the same as the image selected in the main favicon combo box.
		/// </summary>
		private void UpdateAllPreviews(Image icon)
		{
			// For each preview, any Generated slot shows icon, all slots at None hides the
			// picture, and any other mix leaves the current preview as it is. For example, browser
			// small set to Generated with the rest at None shows icon, while small set to a
			// resource with the rest at None keeps what is shown.
			string small = GetComboBoxString(sync_attribute_Browser_SmallFavicon_Image);
			string shortcut = GetComboBoxString(sync_attribute_ShortcutIcon_Image);
			string medium = GetComboBoxString(sync_attribute_Browser_MediumFavicon_Image);
			string large = GetComboBoxString(sync_attribute_Browser_LargeFavicon_Image);

			//Browser Favicon Previews
			if (small.EqualsIgnoreCase(Favicon.GeneratedString) ||
			    shortcut.EqualsIgnoreCase(Favicon.GeneratedString) ||
			    medium.EqualsIgnoreCase(Favicon.GeneratedString) ||
			    large.EqualsIgnoreCase(Favicon.GeneratedString))
			{
				UpdatePreview(mBrowserIconPicture, icon);
			}
			else if (small.EqualsIgnoreCase(SharedStrings.None) &&
			         shortcut.EqualsIgnoreCase(SharedStrings.None) &&
			         medium.EqualsIgnoreCase(SharedStrings.None) &&
			         large.EqualsIgnoreCase(SharedStrings.None))
			{
				UpdatePreview(mBrowserIconPicture, (Image)null);
			}

			//TouchIcon Favicon previews
			string touch = GetComboBoxString(sync_attribute_Touch_TouchIcon_Image);
			if (touch.EqualsIgnoreCase(Favicon.GeneratedString))
			{
				UpdatePreview(miOSIconPicture, icon);
			}
			else if (touch.EqualsIgnoreCase(SharedStrings.None))
			{
				UpdatePreview(miOSIconPicture, (Image)null);
			}

			//Windows Favicon Previews
			string winSmall = GetComboBoxString(sync_attribute_Windows_MicrosoftSmallTile_Image);
			string winMedium = GetComboBoxString(sync_attribute_Windows_MicrosoftMediumTile_Image);
			// The wide tile is left out of the Windows checks, so its value never changes this
			// preview.
			string winLarge = GetComboBoxString(sync_attribute_Windows_MicrosoftLargeTile_Image);

			//Windows device doesn't show wide tile
			if (winSmall.EqualsIgnoreCase(Favicon.GeneratedString) ||
			    winMedium.EqualsIgnoreCase(Favicon.GeneratedString) ||
			    winLarge.EqualsIgnoreCase(Favicon.GeneratedString))
			{
				UpdatePreview(mWindowsIconPicture, icon);
			}
			else if (winSmall.EqualsIgnoreCase(SharedStrings.None) &&
			         winMedium.EqualsIgnoreCase(SharedStrings.None) &&
			         winLarge.EqualsIgnoreCase(SharedStrings.None))
			{
				UpdatePreview(mWindowsIconPicture, (Image)null);
			}
		}

		/// <summary>
		///     A more generic method to update a preview picturebox based on the combobox selection.
		/// </summary>
		private void UpdatePreview(PictureBox p, CustomComboBox c)
		{
			// The loaded image is disposed after the call, because the picture keeps its own
			// clone.
			using (Image icon = GetComboBoxImage(c))
			{
				UpdatePreview(p, icon);
			}
		}

		/// <summary>
		///     A method to update a preview picturebox from a given image (this method does NOT call Dispose on the image).
		/// </summary>
		private void UpdatePreview(PictureBox p, Image icon)
		{
			//Prevent preview from updating well an operation batch is executing
			if (SuspendUpdatePreview)
			{
				// While a batch runs, previews stay as they are; TrySetAllToGenerated refreshes
				// them all once it resumes.
				return;
			}

			//Clone the image from file and store it here
			p.Image?.Dispose();

			// The picture box owns the clone it was given, so the old image is disposed before it
			// is replaced; a null icon hides the picture.
			if (icon != null)
			{
				p.Image = icon.Clone() as Bitmap;
				p.Visible = true;
			}
			else
			{
				//Otherwise we don't have a valid value for the none selection, so hide the picture.
				p.Visible = false;
			}
		}

		/// <summary>
		///     Initializes the browser's preview to the largest image type.
		/// </summary>
		private void InitBrowserPreview()
		{
			//Get the most suitible image to display in the browser preview
			Image icon =
				GetComboBoxImage(sync_attribute_Browser_LargeFavicon_Image) ??
				GetComboBoxImage(sync_attribute_Browser_MediumFavicon_Image) ??
				GetComboBoxImage(sync_attribute_Browser_SmallFavicon_Image) ??
				GetComboBoxImage(sync_attribute_ShortcutIcon_Image);

			//Show it for all
			UpdatePreview(mBrowserIconPicture, icon);
			// The chain stops at the first slot that loads, largest first; the other calls
			// returned null, and the one loaded image is disposed after UpdatePreview has cloned
			// it.
			icon?.Dispose();
		}

		/// <summary>
		///     Initializes the touch icon's preview.
		/// </summary>
		private void InitTouchPreview()
		{
			//Get the most suitible image to display in the touch icon
			Image icon = GetComboBoxImage(sync_attribute_Touch_TouchIcon_Image);

			//Show it for all
			UpdatePreview(miOSIconPicture, icon);
			icon?.Dispose();
		}

		/// <summary>
		///     Initializes the Windows preview.
		/// </summary>
		private void InitWindowsPreview()
		{
			//Get the most suitible image to display in the Windows Preview
			Image icon =
				GetComboBoxImage(sync_attribute_Windows_MicrosoftLargeTile_Image) ??
				GetComboBoxImage(sync_attribute_Windows_MicrosoftMediumTile_Image) ??
				GetComboBoxImage(sync_attribute_Windows_MicrosoftSmallTile_Image);

			//Show it for all
			UpdatePreview(mWindowsIconPicture, icon);
			// Windows tries large, then medium, then small; the wide tile is never previewed.
			icon?.Dispose();
		}

		/// <summary>
		///     Always updates the previews if at least one preview was generated.
		/// </summary>
		private void TrySetAllPreviewsToGenerated()
		{
			// Shows Master in a preview when any of its slots is Generated; unlike
			// UpdateAllPreviews, this method never hides a preview.
			if (IsGeneratedSelected(sync_attribute_Browser_LargeFavicon_Image) ||
			    IsGeneratedSelected(sync_attribute_Browser_MediumFavicon_Image) ||
			    IsGeneratedSelected(sync_attribute_Browser_SmallFavicon_Image) ||
			    IsGeneratedSelected(sync_attribute_ShortcutIcon_Image))
			{
				UpdatePreview(mBrowserIconPicture, Master);
			}

			if (IsGeneratedSelected(sync_attribute_Touch_TouchIcon_Image))
			{
				UpdatePreview(miOSIconPicture, Master);
			}

			if (IsGeneratedSelected(sync_attribute_Windows_MicrosoftLargeTile_Image) ||
			    IsGeneratedSelected(sync_attribute_Windows_MicrosoftMediumTile_Image) ||
			    IsGeneratedSelected(sync_attribute_Windows_MicrosoftSmallTile_Image))
			{
				UpdatePreview(mWindowsIconPicture, Master);
			}
		}

		#endregion

		#region Setting Icons

		/// <summary>
		///     Run the add favicon dialog with file filter for just non-ICO files.
		/// </summary>
		private IUrl RunAddFaviconDialogNonICO()
		{
			return RunAddFaviconDialog(S.Get(316, "Supported Favicon Files"), "png; jpg; gif");
		}

		/// <summary>
		///     Run the add favicon dialog with file filter for all supported image types.
		/// </summary>
		private IUrl RunAddFaviconDialogWithICO()
		{
			return RunAddFaviconDialog(S.Get(317, "Supported Favicon Files"), "png; jpg; gif; ico");
		}

		private IUrl RunAddFaviconDialog(string name, string filter)
		{
			// Without a skin editor there is no image provider, so no picker runs and null is
			// returned.
			if (SkinEditor != null)
			{
				IUrl url = (SkinEditor.ServiceProvider as IImageProvider).PickImage(SkinEditor, null,
					null, new UrlList(), this, false, false,
					new CopyToSkinController(SkinEditor), name, filter);

				// Lists are rebuilt after the picker closes, whether or not an image was chosen,
				// so the combo boxes reflect the skin's current resources; Generated is offered
				// only for a real master selection.
				string selected = GetComboBoxString(sync_attribute_Master_Image);
				bool enableGenerated = !string.IsNullOrWhiteSpace(selected) && !selected.EqualsIgnoreCase(SharedStrings.None);

				ConfigureAllComboBoxes(null, enableGenerated);

				return url;
			}

			return null;
		}

		/// <summary>
		///     Starts an operation and attempts to set all drop downs to Generated, and exits cleanly on failure.
		/// </summary>
		private void TrySetAllToGenerated(bool overrideNone = true)
		{
			//Pause all preview updates
			SuspendUpdatePreview = true;

			//Start a user operation
			Operation operation = RootDialog.OperationOriginator.StartOperation(S.Get(264, "Generate Favicons"));

			//Browser
			TrySetToGenerated(sync_attribute_Browser_SmallFavicon_Image, FaviconDataModel.SmallBrowserIconSize,
				overrideNone, sync_attribute_Browser_SmallFavicon_SizePx);
			// Every call here reads Master.Size, so callers must ensure Master is loaded. Each
			// slot either becomes or stays Generated, keeps the user's file, or drops to None with
			// a warning.
			TrySetToGenerated(sync_attribute_Browser_MediumFavicon_Image, FaviconDataModel.MediumBrowserIconSize,
				overrideNone, sync_attribute_Browser_MediumFavicon_SizePx);
			// The shortcut icon is held to the medium browser size.
			TrySetToGenerated(sync_attribute_ShortcutIcon_Image, FaviconDataModel.MediumBrowserIconSize,
				overrideNone);
			TrySetToGenerated(sync_attribute_Browser_LargeFavicon_Image, FaviconDataModel.LargeBrowserIconSize,
				overrideNone, sync_attribute_Browser_LargeFavicon_SizePx);

			//Touch
			TrySetToGenerated(sync_attribute_Touch_TouchIcon_Image,
				FaviconDataModel.TouchIconSizes.FirstOrDefault(x => Master.Size.GreaterThanOrEqual(x)),
				overrideNone, sync_attribute_Touch_TouchIcon_SizePx);

			//Windows
			TrySetToGenerated(sync_attribute_Windows_MicrosoftSmallTile_Image, FaviconDataModel.MinimumSmallTileSize,
				overrideNone);
			TrySetToGenerated(sync_attribute_Windows_MicrosoftMediumTile_Image, FaviconDataModel.MinimumMediumTileSize,
				overrideNone);
			TrySetToGenerated(sync_attribute_Windows_MicrosoftLargeTile_Image, FaviconDataModel.MinimumLargeTileSize,
				overrideNone);

			//Wide tile must warn if set to none
			if (GetComboBoxString(sync_attribute_Windows_MicrosoftWideTile_Image).EqualsIgnoreCase(SharedStrings.None))
			{
				// The wide tile is never generated, so a None wide tile only receives its warning.
				WarnUser(sync_attribute_Windows_MicrosoftWideTile_Image, WideTileMessage);
			}

			// The operation started above is run here, after all slots have been set.
			operation.Run();

			// Previews resume only after the operation runs, and are then refreshed in one pass
			// from a fresh load of the master selection, which the using block disposes.
			SuspendUpdatePreview = false;

			//Always update all previews when calling this method (e.g., since previews were suspended)
			using (Image master = GetComboBoxImage(sync_attribute_Master_Image))
				UpdateAllPreviews(master);
		}

		/// <summary>
		///     Trys to set the given image combobox to "Generated"; handles clearning previous warnings of ones that fail
		///     to set, warns on none is selected but generated is available, and warning on Generated is selected but
		///     cannot be generated.
		/// </summary>
		private bool TrySetToGenerated(Control image, Size requiredSize, bool overrideNone = true,
			Control sizeLabel = null)
		{
			//After a bunch of images is imported, the browser favorites will be set to generated by default
			if (overrideNone)
			{
				// With overrideNone, a blank or None slot is filled with Generated when possible;
				// otherwise it is set to None, its size label is cleared and a warning is shown.
				if (image.Text.EqualsIgnoreCase(SharedStrings.None) ||
				    image.Text == string.Empty)
				{
					// Example: a requiredSize of Size.Empty, as for a touch slot with no fitting
					// size, fails CanGenerate even for a large Master, so the slot is set to None.
					if (CanGenerate(requiredSize, Master.Size))
					{
						SetAndRunOperation(image, Favicon.GeneratedString);

						if (sizeLabel != null)
						{
							// The size label shows the required height, not the width.
							SetAndRunOperation(sizeLabel, requiredSize.Height);
						}

						ClearWarning(image);

						return true;
					}

					SetAndRunOperation(image, NoneSelectedItem);

					if (sizeLabel != null)
					{
						SetAndRunOperation(sizeLabel, string.Empty);
					}

					WarnUser(image, NotLargeEnoughMessage);

					return false;
				}
			}

			//Otherwise even if we fail set it back to None, since it was set to generated by the user
			//and we're not able to generate something that size.
			if (image.Text.EqualsIgnoreCase(Favicon.GeneratedString))
			{
				// A slot already on Generated keeps it while Master still fits, and only its label
				// and warning are refreshed; otherwise it is reset to None.
				if (CanGenerate(requiredSize, Master.Size))
				{
					if (sizeLabel != null)
					{
						SetAndRunOperation(sizeLabel, requiredSize.Height);
					}

					ClearWarning(image);

					return true;
				}
				else
				{
					SetAndRunOperation(image, NoneSelectedItem);

					if (sizeLabel != null)
					{
						SetAndRunOperation(sizeLabel, string.Empty);
					}

					WarnUser(image, NotLargeEnoughMessage);
				}
			}

			// A slot holding a user file returns false untouched, with its warning and label left
			// as they are.
			return false;
		}

		/// <summary>
		///     Figures out if we can set an image to generated based on required size of current favicon and master.
		/// </summary>
		private bool CanGenerate(Size requiredSize, Size masterSize)
		{
			// Size.Empty means no usable target, so it is rejected first; for example, an empty
			// required size gives false even with a 512 x 512 master.
			return !requiredSize.Equals(Size.Empty) && masterSize.GreaterThanOrEqual(requiredSize);
		}

		/// <summary>
		///     Determines if we have generated a favicon and can update the preview based on the selected item.
		/// </summary>
		private bool IsGeneratedSelected(CustomComboBox c)
		{
			var selected = GetComboBoxString(c);

			// No selection gives null, which counts as not Generated.
			if (selected == null)
			{
				return false;
			}

			return selected.EqualsIgnoreCase(Favicon.GeneratedString);
		}

		/// <summary>
		///     Sets a textbox and label to the image and size of the image after run the add favicon dialog.
		/// </summary>
		private void UpdateControls(IUrl url, Control text, PictureBox preview = null, Control sizelabel = null)
		{
			if (url != null)
			{
				// The image is loaded once and used for both the size text and the preview; only
				// its height is used, so a 48 x 48 file gives 48 followed by the unit.
				Image img = GetImage(url);
				string size = img != null ? FormatSize(img.Height) : string.Empty;

				// The combo box is set to the file name and extension, the same label that
				// GetComboBoxImage later turns back into a Url.
				SetAndRunOperation(text, url.GetFileNameAndExtension());

				if (sizelabel != null)
				{
					SetAndRunOperation(sizelabel, size);
				}

				if (preview != null)
				{
					UpdatePreview(preview, img);
				}

				ClearWarning(text);

				//Cleanup
				img?.Dispose();
			}
		}

		private void SetAndRunOperation(Control c, int x)
		{
			// Formats x as a size before setting it; for example, 32 becomes "32 " followed by
			// FaviconDataModel.SizeUnit.
			SetControl(c, FormatSize(x));

			RunOperation(c);
		}

		private void SetAndRunOperation(Control c, string s)
		{
			// These overloads pair SetControl with RunOperation, so a value is never set here
			// without its operation running.
			SetControl(c, s);

			RunOperation(c);
		}

		private void SetAndRunOperation(Control c, DialogItem d)
		{
			SetControl(c, d);

			RunOperation(c);
		}

		private string FormatSize(int s)
		{
			return s + " " + FaviconDataModel.SizeUnit;
		}

		#endregion

		#region Expanders

		/// <summary>
		///     Hides the options panel.
		/// </summary>
		private void HideOptions(Control parent, Control options)
		{
			// Hide and show move the group box height by the panel's height in opposite
			// directions, so they must alternate; hiding twice would shrink the box twice.
			options.Visible = false;
			parent.Height -= options.Height;
		}

		/// <summary>
		///     Shows the options panel.
		/// </summary>
		private void ShowOptions(Control parent, Control options)
		{
			parent.Height += options.Height;
			options.Visible = true;
		}

		/// <summary>
		///     Toggles the options panel.
		/// </summary>
		private void ToggleOptions(Control parent, Control options)
		{
			// Panel visibility decides the direction, which keeps the heights balanced across
			// repeated toggles.
			if (options.Visible)
			{
				HideOptions(parent, options);
			}
			else
			{
				ShowOptions(parent, options);
			}
		}

		/// <summary>
		///     General method to toggle the options.
		/// </summary>
		private void ToggleOptions(object sender)
		{
			// Sender is matched by reference against the three expanders, and anything else is
			// ignored.
			if (sender == BrowserExpander)
			{
				ToggleOptions(mBrowserGroupBox, mBrowserOptionsPanel);
			}
			else if (sender == TouchExpander)
			{
				ToggleOptions(miOSAndroidGroupBox, miOSAndroidOptionsPanel);
			}
			else if (sender == WindowsExpander)
			{
				ToggleOptions(mWindowsGroupBox, mWindowsOptionsPanel);
			}
		}

		#endregion

		#region Image Helpers

		/// <summary>
		///     Loads an image based on the URL.  The caller is responsible for calling Dispose() on the returned Image instance.
		/// </summary>
		private Image GetImage(IUrl nameOrPath)
		{
			// Generated returns a clone of Master, or null when there is no master, so callers may
			// dispose the result without touching the cache.
			if (nameOrPath.ToString().EqualsIgnoreCase(Favicon.GeneratedString))
			{
				return Master?.Clone() as Image;
			}

			if (nameOrPath.ToString().EqualsIgnoreCase(SharedStrings.None))
			{
				return null;
			}

			//Name Found
			XmlNode data = SkinFile?.Stylesheet?.SourceDocument?.LookupResource(nameOrPath.GetFileNameAndExtension());
			// A resource is looked up by file name and extension in the skin stylesheet, and its
			// inner text is decompressed from Base64 into a stream.
			if (data != null)
			{
				//Converts Base64 data back to raw image data, from the skin file.
				using (MemoryStream stream = CompressionHelpers.DecompressToMemoryFromBase64(data.InnerText))
				{
					// ICO data goes through Icon and is converted to a bitmap so that every caller
					// gets a plain Image. Other images are copied, as they need their stream.
					if (nameOrPath.Extension.EqualsIgnoreCase("ico"))
					{
						using (Icon icon = new Icon(stream))
							return icon.ToBitmap();
					}

					using (Image image = Image.FromStream(stream))
						return new Bitmap(image);
				}
			}
			//Try to load as a path
			else
			{
				// When no resource has that name, the value is treated as a file path; a missing
				// file yields null, and other exceptions are not caught here.
				try
				{
					//Loads image from physical file
					return Image.FromFile(nameOrPath.ToFileSystemPath());
				}
				catch (System.IO.FileNotFoundException)
				{
					//Missing Icon
					return null;
				}
			}
		}

		private Image GetComboBoxImage(CustomComboBox c)
		{
			// The selected label becomes a Url and is loaded through GetImage, so Generated and
			// None are handled there; the caller disposes the result.
			string selected = GetComboBoxString(c);

			if (selected != null)
			{
				return GetImage(new Url(selected));
			}

			return null;
		}

		private void PopulateComboBox(ComboBox c, bool allowICO)
		{
			//Just in case; since filebrowser window won't have child nodes
			XmlNodeList resourceNodes = SkinFile?.Stylesheet?.SourceDocument?.ResourcesRoot?.ChildNodes;

			// Without stylesheet resources, the list keeps only the entries added before this
			// call.
			if (resourceNodes != null)
			{
				foreach (XmlNode node in resourceNodes)
				{
					//ICO files are only added when allowed or already listed
					if (c.Items.Cast<DialogItem>().Select(d => d.Label).Contains(node.Attributes["Name"].Value) ||
					    allowICO ||
					    !new Url(node.Attributes["Name"].Value).Extension.EqualsIgnoreCase("ico"))
					{
						// The extension test ignores case, so with allowICO false both a.ico and
						// A.ICO are skipped unless already listed.
						AddList(c, node.Attributes["Name"].Value);
					}
				}
			}
		}

		/// <summary>
		///     Warns the user if the selection is none or invalid-named resource and the
		///     size label of the combobox with an updated string if a valid resource or generated.
		/// </summary>
		private void ValidateAndUpdateSize(CustomComboBox c, Label label, Size min)
		{
			string selected = GetComboBoxString(c);

			//Exit if the combobox value is An Empty Non-Value (either programmatically or because of end-user interation)
			if (string.IsNullOrWhiteSpace(selected))
			{
				// Blank selections leave both the label and the warning unchanged.
				return;
			}

			// Generated shows min's height when Master fits; otherwise nothing here changes.
			if (selected.EqualsIgnoreCase(Favicon.GeneratedString))
			{
				//We will gen on the fly, so no warning
				if (Master != null && CanGenerate(min, Master.Size))
				{
					SetAndRunOperation(label, min.Height);
					ClearWarning(c);
				}

				//Otherwise a warning will be raised elsewhere; but always update
			}
			else if (selected.EqualsIgnoreCase(SharedStrings.None))
			{
				//All favicons are required, so we warn that this is an invalid value, but the preview
				//is not updated.
				SetAndRunOperation(label, string.Empty);
				// None empties the size label and clears the warning.
				ClearWarning(c);
			}
			else
			{
				// A named image shows its own height; one that fails to load leaves the label and
				// the warning as they were.
				using (Image img = GetImage(new Url(selected)))
				{
					if (img != null)
					{
						SetAndRunOperation(label, img.Height);
						ClearWarning(c);
					}
				}

				//Otherwise a warning will be raised elsewhere; but always update
			}
		}

		private string GetComboBoxString(CustomComboBox c)
		{
			// Returns null when nothing is selected or the item is not a DialogItem.
			return (c.SelectedItem as DialogItem)?.Label;
		}

		/// <summary>
		///     Give a combobox, gets the recommended size based on the control passed in.  These values
		///     are based on the respective device.
		/// </summary>
		private Size GetRequiredSize(CustomComboBox c)
		{
			// The touch slot uses SmallTouchIconSize here for listing and warnings, while
			// generation picks from TouchIconSizes; the wide tile, the master and any other
			// control get Size.Empty.
			if (c == sync_attribute_Browser_SmallFavicon_Image)
			{
				return FaviconDataModel.SmallBrowserIconSize;
			}
			else if (c == sync_attribute_Browser_MediumFavicon_Image)
			{
				return FaviconDataModel.MediumBrowserIconSize;
			}
			else if (c == sync_attribute_Browser_LargeFavicon_Image)
			{
				return FaviconDataModel.LargeBrowserIconSize;
			}
			else if (c == sync_attribute_Touch_TouchIcon_Image)
			{
				return FaviconDataModel.SmallTouchIconSize;
			}
			else if (c == sync_attribute_ShortcutIcon_Image)
			{
				// The shortcut icon shares the medium browser size.
				return FaviconDataModel.MediumBrowserIconSize;
			}
			else if (c == sync_attribute_Windows_MicrosoftSmallTile_Image)
			{
				return FaviconDataModel.MinimumSmallTileSize;
			}
			else if (c == sync_attribute_Windows_MicrosoftMediumTile_Image)
			{
				return FaviconDataModel.MinimumMediumTileSize;
			}
			else if (c == sync_attribute_Windows_MicrosoftLargeTile_Image)
			{
				return FaviconDataModel.MinimumLargeTileSize;
			}

			return Size.Empty;
		}

		#endregion

		#region Warnings and Validation

		/// <summary>
		///     Makes warning appear with tool tip.
		/// </summary>
		private void WarnUser(Control c, string message)
		{
			// Controls with no mapped warning icon, such as the master combo box or the tile
			// colour box, are ignored.
			PictureBox p = FindWarning(c);

			if (p == null)
			{
				return;
			}

			p.Visible = true;

			string warning = "resources:Images/Warning.bmp";
			// The warning bitmap is fetched on every call, and its lime pixels are made
			// transparent before it is shown.
			if (ExternalImageManager.Shared.GetImageDpiScaled(new Url(warning)) is Bitmap warningImg)
			{
				warningImg.MakeTransparent(Color.Lime);
				p.Image = warningImg;
			}

			// The message is attached as the warning icon's tooltip.
			SetToolTip(p, message);
		}

		/// <summary>
		///     Clears a warning.
		/// </summary>
		private void ClearWarning(Control c)
		{
			PictureBox warning = FindWarning(c);

			// Only hides the icon; its image and tooltip remain for the next warning.
			if (warning != null)
			{
				warning.Visible = false;
			}
		}

		/// <summary>
		///     Locates a warning icon based on the control.
		/// </summary>
		private PictureBox FindWarning(Control c)
		{
			//Find proper warning (check for buttons and comboboxes)
			if (c == sync_attribute_Browser_SmallFavicon_Image || c == mChooseSmallFaviconButton)
			{
				// Each combo box and its choose button map to the same icon, so a warning raised
				// for either is cleared by either.
				return mSmallFaviconWarning;
			}
			else if (c == sync_attribute_Browser_MediumFavicon_Image || c == mChooseMediumFaviconButton)
			{
				return mMediumFaviconWarning;
			}
			else if (c == sync_attribute_Browser_LargeFavicon_Image || c == mChooseLargeFaviconButton)
			{
				return mLargeFaviconWarning;
			}
			else if (c == sync_attribute_Touch_TouchIcon_Image || c == mChooseTouchIcon)
			{
				return mTouchIconWarning;
			}
			else if (c == sync_attribute_ShortcutIcon_Image || c == mChooseShortcutIconButton)
			{
				return mShortcutIconWarning;
			}
			else if (c == sync_attribute_Windows_MicrosoftSmallTile_Image || c == mChooseSmallTileButton)
			{
				return mSmallTileWarning;
			}
			else if (c == sync_attribute_Windows_MicrosoftWideTile_Image || c == mChooseWideTileButton)
			{
				return mWideTileWarning;
			}
			else if (c == sync_attribute_Windows_MicrosoftMediumTile_Image || c == mChooseMediumTileButton)
			{
				return mMediumTileWarning;
			}
			else if (c == sync_attribute_Windows_MicrosoftLargeTile_Image || c == mChooseLargeTileButton)
			{
				return mLargeTileWarning;
			}
			else if (c == sync_attribute_Windows_WebURL)
			{
				// The web URL box has its own icon; the tile colour box and the master controls
				// have none and get null.
				return mWebURLWarning;
			}

			return null;
		}

		#endregion

		#region WinForms Cleanup

		/// <summary>
		///     Clean up any additional resources
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components, including the tooltip, are released only when disposing is
			// true; the images below are released on every call.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			//In-memory picture boxes do not get disposed by the component.
			Master?.Dispose();
			// The preview pictures hold clones made by UpdatePreview, which this page disposes
			// itself.
			mBrowserIconPicture.Image?.Dispose();
			miOSIconPicture.Image?.Dispose();
			mWindowsIconPicture.Image?.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region WinForms Designer
		/// <summary>
		/// Designer layout: the icon pictures are placed in group-box coordinates here and moved
		/// onto their backgrounds by the constructor, the warning icons start hidden, and the
		/// options panels start at full height before HideOptions shrinks their group boxes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			mSmallSizeLabel = new Label();
			mChooseLargeFaviconButton = new Button();
			sync_attribute_Browser_LargeFavicon_Image = new CustomComboBox();
			mMediumSizeLabel = new Label();
			mChooseMediumFaviconButton = new Button();
			sync_attribute_Browser_MediumFavicon_Image = new CustomComboBox();
			mChooseSmallFaviconButton = new Button();
			sync_attribute_Browser_SmallFavicon_Image = new CustomComboBox();
			mLargeTileLabel = new Label();
			mWideTileLabel = new Label();
			mMediumTileLabel = new Label();
			mSmallTileLabel = new Label();
			mTileColorLabel = new Label();
			sync_attribute_Windows_TileColor = new TextBox();
			mChooseLargeTileButton = new Button();
			sync_attribute_Windows_MicrosoftLargeTile_Image = new CustomComboBox();
			mChooseWideTileButton = new Button();
			sync_attribute_Windows_MicrosoftWideTile_Image = new CustomComboBox();
			mChooseMediumTileButton = new Button();
			sync_attribute_Windows_MicrosoftMediumTile_Image = new CustomComboBox();
			mChooseSmallTileButton = new Button();
			sync_attribute_Windows_MicrosoftSmallTile_Image = new CustomComboBox();
			mTouchSizeLabel = new Label();
			mChooseTouchIcon = new Button();
			sync_attribute_Touch_TouchIcon_Image = new CustomComboBox();
			mMasterGroupBox = new GroupBox();
			mChooseMasterFaviconButton = new Button();
			sync_attribute_Master_Image = new CustomComboBox();
			mBrowserGroupBox = new GroupBox();
			mBrowserIconPicture = new PictureBox();
			browserElementHost = new ElementHost();
			mBrowserOptionsPanel = new Panel();
			mShortcutIconWarning = new PictureBox();
			mLargeFaviconWarning = new PictureBox();
			mMediumFaviconWarning = new PictureBox();
			mSmallFaviconWarning = new PictureBox();
			mShortcutIconLabel = new Label();
			mIconLabel3 = new Label();
			mIconLabel2 = new Label();
			mIconLabel1 = new Label();
			mChooseShortcutIconButton = new Button();
			sync_attribute_ShortcutIcon_Image = new CustomComboBox();
			sync_attribute_Browser_LargeFavicon_SizePx = new Label();
			sync_attribute_Browser_MediumFavicon_SizePx = new Label();
			sync_attribute_Browser_SmallFavicon_SizePx = new Label();
			mLargeSizeLabel = new Label();
			mBrowserBackgroundImage = new PictureBox();
			mWindowsGroupBox = new GroupBox();
			mWindowsIconPicture = new PictureBox();
			mWindowsColorPicture = new PictureBox();
			windowsElementHost = new ElementHost();
			mWindowsOptionsPanel = new Panel();
			mWebURLWarning = new PictureBox();
			mInsertVariableButton = new Button();
			mLargeTileWarning = new PictureBox();
			mWideTileWarning = new PictureBox();
			mMediumTileWarning = new PictureBox();
			mSmallTileWarning = new PictureBox();
			colorDropDown = new ColorToolStripDropDownButtonToolStrip();
			mWebUrlLabel = new Label();
			sync_attribute_Windows_WebURL = new TextBox();
			mWindowsBackgroundImage = new PictureBox();
			miOSBackgroundImage = new PictureBox();
			miOSAndroidGroupBox = new GroupBox();
			miOSIconPicture = new PictureBox();
			touchElementHost = new ElementHost();
			miOSAndroidOptionsPanel = new Panel();
			mTouchIconWarning = new PictureBox();
			mAppIconLabel = new Label();
			sync_attribute_Touch_TouchIcon_SizePx = new Label();
			mLeftFlowLayoutPanel = new FlowLayoutPanel();
			mRightFlowLayoutPanel = new FlowLayoutPanel();
			mButtonTooltip = new ToolTip(components);
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_LargeFavicon_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_MediumFavicon_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_SmallFavicon_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftLargeTile_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftWideTile_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftMediumTile_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftSmallTile_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Touch_TouchIcon_Image).BeginInit();
			mMasterGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Master_Image).BeginInit();
			mBrowserGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mBrowserIconPicture).BeginInit();
			mBrowserOptionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mShortcutIconWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mLargeFaviconWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mMediumFaviconWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mSmallFaviconWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_ShortcutIcon_Image).BeginInit();
			((System.ComponentModel.ISupportInitialize)mBrowserBackgroundImage).BeginInit();
			mWindowsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mWindowsIconPicture).BeginInit();
			((System.ComponentModel.ISupportInitialize)mWindowsColorPicture).BeginInit();
			mWindowsOptionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mWebURLWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mLargeTileWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mWideTileWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mMediumTileWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mSmallTileWarning).BeginInit();
			((System.ComponentModel.ISupportInitialize)mWindowsBackgroundImage).BeginInit();
			((System.ComponentModel.ISupportInitialize)miOSBackgroundImage).BeginInit();
			miOSAndroidGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)miOSIconPicture).BeginInit();
			miOSAndroidOptionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mTouchIconWarning).BeginInit();
			mLeftFlowLayoutPanel.SuspendLayout();
			mRightFlowLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mSmallSizeLabel
			// 
			mSmallSizeLabel.AutoSize = true;
			mSmallSizeLabel.Location = new Point(250, 9);
			mSmallSizeLabel.Name = "mSmallSizeLabel";
			mSmallSizeLabel.Size = new Size(30, 13);
			mSmallSizeLabel.TabIndex = 29;
			mSmallSizeLabel.Text = "Size:";
			// 
			// mChooseLargeFaviconButton
			// 
			mChooseLargeFaviconButton.BackColor = SystemColors.Control;
			mChooseLargeFaviconButton.Location = new Point(228, 61);
			mChooseLargeFaviconButton.Name = "mChooseLargeFaviconButton";
			mChooseLargeFaviconButton.Size = new Size(22, 22);
			mChooseLargeFaviconButton.TabIndex = 5;
			mButtonTooltip.SetToolTip(mChooseLargeFaviconButton, "Select Image");
			mChooseLargeFaviconButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Browser_LargeFavicon_Image
			// 
			sync_attribute_Browser_LargeFavicon_Image.BackColor = Color.White;
			sync_attribute_Browser_LargeFavicon_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Browser_LargeFavicon_Image.EnableAsIsItem = false;
			sync_attribute_Browser_LargeFavicon_Image.EnableDefaultItem = false;
			sync_attribute_Browser_LargeFavicon_Image.Location = new Point(101, 62);
			sync_attribute_Browser_LargeFavicon_Image.Name = "sync_attribute_Browser_LargeFavicon_Image";
			sync_attribute_Browser_LargeFavicon_Image.Size = new Size(121, 21);
			sync_attribute_Browser_LargeFavicon_Image.TabIndex = 4;
			// 
			// mMediumSizeLabel
			// 
			mMediumSizeLabel.AutoSize = true;
			mMediumSizeLabel.Location = new Point(250, 38);
			mMediumSizeLabel.Name = "mMediumSizeLabel";
			mMediumSizeLabel.Size = new Size(30, 13);
			mMediumSizeLabel.TabIndex = 13;
			mMediumSizeLabel.Text = "Size:";
			// 
			// mChooseMediumFaviconButton
			// 
			mChooseMediumFaviconButton.BackColor = SystemColors.Control;
			mChooseMediumFaviconButton.Location = new Point(228, 35);
			mChooseMediumFaviconButton.Name = "mChooseMediumFaviconButton";
			mChooseMediumFaviconButton.Size = new Size(22, 22);
			mChooseMediumFaviconButton.TabIndex = 3;
			mButtonTooltip.SetToolTip(mChooseMediumFaviconButton, "Select Image");
			mChooseMediumFaviconButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Browser_MediumFavicon_Image
			// 
			sync_attribute_Browser_MediumFavicon_Image.BackColor = Color.White;
			sync_attribute_Browser_MediumFavicon_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Browser_MediumFavicon_Image.EnableAsIsItem = false;
			sync_attribute_Browser_MediumFavicon_Image.EnableDefaultItem = false;
			sync_attribute_Browser_MediumFavicon_Image.Location = new Point(101, 36);
			sync_attribute_Browser_MediumFavicon_Image.Name = "sync_attribute_Browser_MediumFavicon_Image";
			sync_attribute_Browser_MediumFavicon_Image.Size = new Size(121, 21);
			sync_attribute_Browser_MediumFavicon_Image.TabIndex = 2;
			// 
			// mChooseSmallFaviconButton
			// 
			mChooseSmallFaviconButton.BackColor = SystemColors.Control;
			mChooseSmallFaviconButton.Location = new Point(228, 6);
			mChooseSmallFaviconButton.Name = "mChooseSmallFaviconButton";
			mChooseSmallFaviconButton.Size = new Size(22, 22);
			mChooseSmallFaviconButton.TabIndex = 1;
			mButtonTooltip.SetToolTip(mChooseSmallFaviconButton, "Select Image");
			mChooseSmallFaviconButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Browser_SmallFavicon_Image
			// 
			sync_attribute_Browser_SmallFavicon_Image.BackColor = Color.White;
			sync_attribute_Browser_SmallFavicon_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Browser_SmallFavicon_Image.EnableAsIsItem = false;
			sync_attribute_Browser_SmallFavicon_Image.EnableDefaultItem = false;
			sync_attribute_Browser_SmallFavicon_Image.FormattingEnabled = true;
			sync_attribute_Browser_SmallFavicon_Image.Location = new Point(101, 7);
			sync_attribute_Browser_SmallFavicon_Image.Name = "sync_attribute_Browser_SmallFavicon_Image";
			sync_attribute_Browser_SmallFavicon_Image.Size = new Size(121, 21);
			sync_attribute_Browser_SmallFavicon_Image.TabIndex = 0;
			// 
			// mLargeTileLabel
			// 
			mLargeTileLabel.AutoSize = true;
			mLargeTileLabel.Location = new Point(3, 88);
			mLargeTileLabel.Name = "mLargeTileLabel";
			mLargeTileLabel.Size = new Size(34, 13);
			mLargeTileLabel.TabIndex = 22;
			mLargeTileLabel.Text = "Large";
			// 
			// mWideTileLabel
			// 
			mWideTileLabel.AutoSize = true;
			mWideTileLabel.Location = new Point(3, 61);
			mWideTileLabel.Name = "mWideTileLabel";
			mWideTileLabel.Size = new Size(32, 13);
			mWideTileLabel.TabIndex = 21;
			mWideTileLabel.Text = "Wide";
			// 
			// mMediumTileLabel
			// 
			mMediumTileLabel.AutoSize = true;
			mMediumTileLabel.Location = new Point(3, 34);
			mMediumTileLabel.Name = "mMediumTileLabel";
			mMediumTileLabel.Size = new Size(44, 13);
			mMediumTileLabel.TabIndex = 20;
			mMediumTileLabel.Text = "Medium";
			// 
			// mSmallTileLabel
			// 
			mSmallTileLabel.AutoSize = true;
			mSmallTileLabel.Location = new Point(3, 7);
			mSmallTileLabel.Name = "mSmallTileLabel";
			mSmallTileLabel.Size = new Size(35, 13);
			mSmallTileLabel.TabIndex = 19;
			mSmallTileLabel.Text = "Small ";
			// 
			// mTileColorLabel
			// 
			mTileColorLabel.AutoSize = true;
			mTileColorLabel.Location = new Point(3, 141);
			mTileColorLabel.Name = "mTileColorLabel";
			mTileColorLabel.Size = new Size(51, 13);
			mTileColorLabel.TabIndex = 18;
			mTileColorLabel.Text = "Tile Color";
			// 
			// sync_attribute_Windows_TileColor
			// 
			sync_attribute_Windows_TileColor.Location = new Point(97, 138);
			sync_attribute_Windows_TileColor.Name = "sync_attribute_Windows_TileColor";
			sync_attribute_Windows_TileColor.Size = new Size(121, 20);
			sync_attribute_Windows_TileColor.TabIndex = 10;
			// 
			// mChooseLargeTileButton
			// 
			mChooseLargeTileButton.BackColor = SystemColors.Control;
			mChooseLargeTileButton.Location = new Point(224, 84);
			mChooseLargeTileButton.Name = "mChooseLargeTileButton";
			mChooseLargeTileButton.Size = new Size(22, 22);
			mChooseLargeTileButton.TabIndex = 7;
			mButtonTooltip.SetToolTip(mChooseLargeTileButton, "Select Image");
			mChooseLargeTileButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Windows_MicrosoftLargeTile_Image
			// 
			sync_attribute_Windows_MicrosoftLargeTile_Image.BackColor = Color.White;
			sync_attribute_Windows_MicrosoftLargeTile_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Windows_MicrosoftLargeTile_Image.EnableAsIsItem = false;
			sync_attribute_Windows_MicrosoftLargeTile_Image.EnableDefaultItem = false;
			sync_attribute_Windows_MicrosoftLargeTile_Image.Location = new Point(97, 85);
			sync_attribute_Windows_MicrosoftLargeTile_Image.Name = "sync_attribute_Windows_MicrosoftLargeTile_Image";
			sync_attribute_Windows_MicrosoftLargeTile_Image.Size = new Size(121, 21);
			sync_attribute_Windows_MicrosoftLargeTile_Image.TabIndex = 6;
			// 
			// mChooseWideTileButton
			// 
			mChooseWideTileButton.BackColor = SystemColors.Control;
			mChooseWideTileButton.Location = new Point(224, 57);
			mChooseWideTileButton.Name = "mChooseWideTileButton";
			mChooseWideTileButton.Size = new Size(22, 22);
			mChooseWideTileButton.TabIndex = 5;
			mButtonTooltip.SetToolTip(mChooseWideTileButton, "Select Image");
			mChooseWideTileButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Windows_MicrosoftWideTile_Image
			// 
			sync_attribute_Windows_MicrosoftWideTile_Image.BackColor = Color.White;
			sync_attribute_Windows_MicrosoftWideTile_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Windows_MicrosoftWideTile_Image.EnableAsIsItem = false;
			sync_attribute_Windows_MicrosoftWideTile_Image.EnableDefaultItem = false;
			sync_attribute_Windows_MicrosoftWideTile_Image.Location = new Point(97, 58);
			sync_attribute_Windows_MicrosoftWideTile_Image.Name = "sync_attribute_Windows_MicrosoftWideTile_Image";
			sync_attribute_Windows_MicrosoftWideTile_Image.Size = new Size(121, 21);
			sync_attribute_Windows_MicrosoftWideTile_Image.TabIndex = 4;
			// 
			// mChooseMediumTileButton
			// 
			mChooseMediumTileButton.BackColor = SystemColors.Control;
			mChooseMediumTileButton.Location = new Point(224, 30);
			mChooseMediumTileButton.Name = "mChooseMediumTileButton";
			mChooseMediumTileButton.Size = new Size(22, 22);
			mChooseMediumTileButton.TabIndex = 3;
			mButtonTooltip.SetToolTip(mChooseMediumTileButton, "Select Image");
			mChooseMediumTileButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Windows_MicrosoftMediumTile_Image
			// 
			sync_attribute_Windows_MicrosoftMediumTile_Image.BackColor = Color.White;
			sync_attribute_Windows_MicrosoftMediumTile_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Windows_MicrosoftMediumTile_Image.EnableAsIsItem = false;
			sync_attribute_Windows_MicrosoftMediumTile_Image.EnableDefaultItem = false;
			sync_attribute_Windows_MicrosoftMediumTile_Image.Location = new Point(97, 31);
			sync_attribute_Windows_MicrosoftMediumTile_Image.Name = "sync_attribute_Windows_MicrosoftMediumTile_Image";
			sync_attribute_Windows_MicrosoftMediumTile_Image.Size = new Size(121, 21);
			sync_attribute_Windows_MicrosoftMediumTile_Image.TabIndex = 2;
			// 
			// mChooseSmallTileButton
			// 
			mChooseSmallTileButton.BackColor = SystemColors.Control;
			mChooseSmallTileButton.Location = new Point(224, 3);
			mChooseSmallTileButton.Name = "mChooseSmallTileButton";
			mChooseSmallTileButton.Size = new Size(22, 22);
			mChooseSmallTileButton.TabIndex = 1;
			mButtonTooltip.SetToolTip(mChooseSmallTileButton, "Select Image");
			mChooseSmallTileButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Windows_MicrosoftSmallTile_Image
			// 
			sync_attribute_Windows_MicrosoftSmallTile_Image.BackColor = Color.White;
			sync_attribute_Windows_MicrosoftSmallTile_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Windows_MicrosoftSmallTile_Image.EnableAsIsItem = false;
			sync_attribute_Windows_MicrosoftSmallTile_Image.EnableDefaultItem = false;
			sync_attribute_Windows_MicrosoftSmallTile_Image.Location = new Point(97, 4);
			sync_attribute_Windows_MicrosoftSmallTile_Image.Name = "sync_attribute_Windows_MicrosoftSmallTile_Image";
			sync_attribute_Windows_MicrosoftSmallTile_Image.Size = new Size(121, 21);
			sync_attribute_Windows_MicrosoftSmallTile_Image.TabIndex = 0;
			// 
			// mTouchSizeLabel
			// 
			mTouchSizeLabel.AutoSize = true;
			mTouchSizeLabel.Location = new Point(241, 11);
			mTouchSizeLabel.Name = "mTouchSizeLabel";
			mTouchSizeLabel.Size = new Size(30, 13);
			mTouchSizeLabel.TabIndex = 9;
			mTouchSizeLabel.Text = "Size:";
			// 
			// mChooseTouchIcon
			// 
			mChooseTouchIcon.BackColor = SystemColors.Control;
			mChooseTouchIcon.Location = new Point(219, 8);
			mChooseTouchIcon.Name = "mChooseTouchIcon";
			mChooseTouchIcon.Size = new Size(22, 22);
			mChooseTouchIcon.TabIndex = 1;
			mButtonTooltip.SetToolTip(mChooseTouchIcon, "Select Image");
			mChooseTouchIcon.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Touch_TouchIcon_Image
			// 
			sync_attribute_Touch_TouchIcon_Image.BackColor = Color.White;
			sync_attribute_Touch_TouchIcon_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Touch_TouchIcon_Image.EnableAsIsItem = false;
			sync_attribute_Touch_TouchIcon_Image.EnableDefaultItem = false;
			sync_attribute_Touch_TouchIcon_Image.Location = new Point(92, 8);
			sync_attribute_Touch_TouchIcon_Image.Name = "sync_attribute_Touch_TouchIcon_Image";
			sync_attribute_Touch_TouchIcon_Image.Size = new Size(121, 21);
			sync_attribute_Touch_TouchIcon_Image.TabIndex = 0;
			// 
			// mMasterGroupBox
			// 
			mMasterGroupBox.Controls.Add(mChooseMasterFaviconButton);
			mMasterGroupBox.Controls.Add(sync_attribute_Master_Image);
			mMasterGroupBox.Location = new Point(18, 13);
			mMasterGroupBox.Name = "mMasterGroupBox";
			mMasterGroupBox.Size = new Size(347, 50);
			mMasterGroupBox.TabIndex = 7;
			mMasterGroupBox.TabStop = false;
			mMasterGroupBox.Text = "Main Favicon";
			// 
			// mChooseMasterFaviconButton
			// 
			mChooseMasterFaviconButton.BackColor = SystemColors.Control;
			mChooseMasterFaviconButton.Location = new Point(237, 18);
			mChooseMasterFaviconButton.Name = "mChooseMasterFaviconButton";
			mChooseMasterFaviconButton.Size = new Size(22, 22);
			mChooseMasterFaviconButton.TabIndex = 1;
			mButtonTooltip.SetToolTip(mChooseMasterFaviconButton, "Select Image");
			mChooseMasterFaviconButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_Master_Image
			// 
			sync_attribute_Master_Image.BackColor = Color.White;
			sync_attribute_Master_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_Master_Image.EnableAsIsItem = false;
			sync_attribute_Master_Image.EnableDefaultItem = false;
			sync_attribute_Master_Image.Location = new Point(17, 18);
			sync_attribute_Master_Image.Name = "sync_attribute_Master_Image";
			sync_attribute_Master_Image.Size = new Size(214, 21);
			sync_attribute_Master_Image.TabIndex = 0;
			// 
			// mBrowserGroupBox
			// 
			mBrowserGroupBox.Controls.Add(mBrowserIconPicture);
			mBrowserGroupBox.Controls.Add(browserElementHost);
			mBrowserGroupBox.Controls.Add(mBrowserOptionsPanel);
			mBrowserGroupBox.Controls.Add(mBrowserBackgroundImage);
			mBrowserGroupBox.Location = new Point(3, 3);
			mBrowserGroupBox.Name = "mBrowserGroupBox";
			mBrowserGroupBox.Size = new Size(344, 262);
			mBrowserGroupBox.TabIndex = 8;
			mBrowserGroupBox.TabStop = false;
			mBrowserGroupBox.Text = "Browser";
			// 
			// mBrowserIconPicture
			// 
			mBrowserIconPicture.Location = new Point(130, 32);
			mBrowserIconPicture.Name = "mBrowserIconPicture";
			mBrowserIconPicture.Size = new Size(17, 17);
			mBrowserIconPicture.SizeMode = PictureBoxSizeMode.Zoom;
			mBrowserIconPicture.TabIndex = 15;
			mBrowserIconPicture.TabStop = false;
			// 
			// browserElementHost
			// 
			browserElementHost.Location = new Point(10, 105);
			browserElementHost.Name = "browserElementHost";
			browserElementHost.Size = new Size(130, 24);
			browserElementHost.TabIndex = 0;
			browserElementHost.Text = "browserElementHost";
			browserElementHost.Child = null;
			// 
			// mBrowserOptionsPanel
			// 
			mBrowserOptionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			mBrowserOptionsPanel.Controls.Add(mShortcutIconWarning);
			mBrowserOptionsPanel.Controls.Add(mLargeFaviconWarning);
			mBrowserOptionsPanel.Controls.Add(mMediumFaviconWarning);
			mBrowserOptionsPanel.Controls.Add(mSmallFaviconWarning);
			mBrowserOptionsPanel.Controls.Add(mShortcutIconLabel);
			mBrowserOptionsPanel.Controls.Add(mIconLabel3);
			mBrowserOptionsPanel.Controls.Add(mIconLabel2);
			mBrowserOptionsPanel.Controls.Add(mIconLabel1);
			mBrowserOptionsPanel.Controls.Add(mChooseShortcutIconButton);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_ShortcutIcon_Image);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_LargeFavicon_SizePx);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_MediumFavicon_SizePx);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_SmallFavicon_SizePx);
			mBrowserOptionsPanel.Controls.Add(mSmallSizeLabel);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_SmallFavicon_Image);
			mBrowserOptionsPanel.Controls.Add(mChooseSmallFaviconButton);
			mBrowserOptionsPanel.Controls.Add(mLargeSizeLabel);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_MediumFavicon_Image);
			mBrowserOptionsPanel.Controls.Add(mChooseMediumFaviconButton);
			mBrowserOptionsPanel.Controls.Add(mChooseLargeFaviconButton);
			mBrowserOptionsPanel.Controls.Add(sync_attribute_Browser_LargeFavicon_Image);
			mBrowserOptionsPanel.Controls.Add(mMediumSizeLabel);
			mBrowserOptionsPanel.Location = new Point(6, 135);
			mBrowserOptionsPanel.Name = "mBrowserOptionsPanel";
			mBrowserOptionsPanel.Size = new Size(332, 121);
			mBrowserOptionsPanel.TabIndex = 13;
			// 
			// mShortcutIconWarning
			// 
			mShortcutIconWarning.Location = new Point(277, 93);
			mShortcutIconWarning.Name = "mShortcutIconWarning";
			mShortcutIconWarning.Size = new Size(16, 16);
			mShortcutIconWarning.TabIndex = 39;
			mShortcutIconWarning.TabStop = false;
			mShortcutIconWarning.Visible = false;
			// 
			// mLargeFaviconWarning
			// 
			mLargeFaviconWarning.Location = new Point(278, 65);
			mLargeFaviconWarning.Name = "mLargeFaviconWarning";
			mLargeFaviconWarning.Size = new Size(16, 16);
			mLargeFaviconWarning.TabIndex = 38;
			mLargeFaviconWarning.TabStop = false;
			mLargeFaviconWarning.Visible = false;
			// 
			// mMediumFaviconWarning
			// 
			mMediumFaviconWarning.Location = new Point(278, 39);
			mMediumFaviconWarning.Name = "mMediumFaviconWarning";
			mMediumFaviconWarning.Size = new Size(16, 16);
			mMediumFaviconWarning.TabIndex = 37;
			mMediumFaviconWarning.TabStop = false;
			mMediumFaviconWarning.Visible = false;
			// 
			// mSmallFaviconWarning
			// 
			mSmallFaviconWarning.Location = new Point(278, 9);
			mSmallFaviconWarning.Name = "mSmallFaviconWarning";
			mSmallFaviconWarning.Size = new Size(16, 16);
			mSmallFaviconWarning.TabIndex = 36;
			mSmallFaviconWarning.TabStop = false;
			mSmallFaviconWarning.Visible = false;
			// 
			// mShortcutIconLabel
			// 
			mShortcutIconLabel.AutoSize = true;
			mShortcutIconLabel.Location = new Point(3, 91);
			mShortcutIconLabel.Name = "mShortcutIconLabel";
			mShortcutIconLabel.Size = new Size(71, 13);
			mShortcutIconLabel.TabIndex = 35;
			mShortcutIconLabel.Text = "Shortcut Icon";
			// 
			// mIconLabel3
			// 
			mIconLabel3.AutoSize = true;
			mIconLabel3.Location = new Point(3, 65);
			mIconLabel3.Name = "mIconLabel3";
			mIconLabel3.Size = new Size(28, 13);
			mIconLabel3.TabIndex = 34;
			mIconLabel3.Text = "Icon";
			// 
			// mIconLabel2
			// 
			mIconLabel2.AutoSize = true;
			mIconLabel2.Location = new Point(3, 39);
			mIconLabel2.Name = "mIconLabel2";
			mIconLabel2.Size = new Size(28, 13);
			mIconLabel2.TabIndex = 33;
			mIconLabel2.Text = "Icon";
			// 
			// mIconLabel1
			// 
			mIconLabel1.AutoSize = true;
			mIconLabel1.Location = new Point(3, 10);
			mIconLabel1.Name = "mIconLabel1";
			mIconLabel1.Size = new Size(28, 13);
			mIconLabel1.TabIndex = 32;
			mIconLabel1.Text = "Icon";
			// 
			// mChooseShortcutIconButton
			// 
			mChooseShortcutIconButton.BackColor = SystemColors.Control;
			mChooseShortcutIconButton.Location = new Point(228, 88);
			mChooseShortcutIconButton.Name = "mChooseShortcutIconButton";
			mChooseShortcutIconButton.Size = new Size(22, 22);
			mChooseShortcutIconButton.TabIndex = 7;
			mButtonTooltip.SetToolTip(mChooseShortcutIconButton, "Select Image");
			mChooseShortcutIconButton.UseVisualStyleBackColor = true;
			// 
			// sync_attribute_ShortcutIcon_Image
			// 
			sync_attribute_ShortcutIcon_Image.BackColor = Color.White;
			sync_attribute_ShortcutIcon_Image.DropDownStyle = ComboBoxStyle.DropDownList;
			sync_attribute_ShortcutIcon_Image.EnableAsIsItem = false;
			sync_attribute_ShortcutIcon_Image.EnableDefaultItem = false;
			sync_attribute_ShortcutIcon_Image.Location = new Point(101, 88);
			sync_attribute_ShortcutIcon_Image.Name = "sync_attribute_ShortcutIcon_Image";
			sync_attribute_ShortcutIcon_Image.Size = new Size(121, 21);
			sync_attribute_ShortcutIcon_Image.TabIndex = 6;
			// 
			// sync_attribute_Browser_LargeFavicon_SizePx
			// 
			sync_attribute_Browser_LargeFavicon_SizePx.AutoSize = true;
			sync_attribute_Browser_LargeFavicon_SizePx.Location = new Point(275, 64);
			sync_attribute_Browser_LargeFavicon_SizePx.Name = "sync_attribute_Browser_LargeFavicon_SizePx";
			sync_attribute_Browser_LargeFavicon_SizePx.Size = new Size(0, 13);
			sync_attribute_Browser_LargeFavicon_SizePx.TabIndex = 14;
			// 
			// sync_attribute_Browser_MediumFavicon_SizePx
			// 
			sync_attribute_Browser_MediumFavicon_SizePx.AutoSize = true;
			sync_attribute_Browser_MediumFavicon_SizePx.Location = new Point(275, 38);
			sync_attribute_Browser_MediumFavicon_SizePx.Name = "sync_attribute_Browser_MediumFavicon_SizePx";
			sync_attribute_Browser_MediumFavicon_SizePx.Size = new Size(0, 13);
			sync_attribute_Browser_MediumFavicon_SizePx.TabIndex = 14;
			// 
			// sync_attribute_Browser_SmallFavicon_SizePx
			// 
			sync_attribute_Browser_SmallFavicon_SizePx.AutoSize = true;
			sync_attribute_Browser_SmallFavicon_SizePx.Location = new Point(275, 9);
			sync_attribute_Browser_SmallFavicon_SizePx.Name = "sync_attribute_Browser_SmallFavicon_SizePx";
			sync_attribute_Browser_SmallFavicon_SizePx.Size = new Size(0, 13);
			sync_attribute_Browser_SmallFavicon_SizePx.TabIndex = 14;
			// 
			// mLargeSizeLabel
			// 
			mLargeSizeLabel.AutoSize = true;
			mLargeSizeLabel.Location = new Point(251, 64);
			mLargeSizeLabel.Name = "mLargeSizeLabel";
			mLargeSizeLabel.Size = new Size(30, 13);
			mLargeSizeLabel.TabIndex = 18;
			mLargeSizeLabel.Text = "Size:";
			// 
			// mBrowserBackgroundImage
			// 
			mBrowserBackgroundImage.Location = new Point(109, 19);
			mBrowserBackgroundImage.Name = "mBrowserBackgroundImage";
			mBrowserBackgroundImage.Size = new Size(125, 75);
			mBrowserBackgroundImage.SizeMode = PictureBoxSizeMode.Zoom;
			mBrowserBackgroundImage.TabIndex = 0;
			mBrowserBackgroundImage.TabStop = false;
			// 
			// mWindowsGroupBox
			// 
			mWindowsGroupBox.Controls.Add(mWindowsIconPicture);
			mWindowsGroupBox.Controls.Add(mWindowsColorPicture);
			mWindowsGroupBox.Controls.Add(windowsElementHost);
			mWindowsGroupBox.Controls.Add(mWindowsOptionsPanel);
			mWindowsGroupBox.Controls.Add(mWindowsBackgroundImage);
			mWindowsGroupBox.Location = new Point(3, 3);
			mWindowsGroupBox.Name = "mWindowsGroupBox";
			mWindowsGroupBox.Size = new Size(334, 445);
			mWindowsGroupBox.TabIndex = 9;
			mWindowsGroupBox.TabStop = false;
			// 
			// mWindowsIconPicture
			// 
			mWindowsIconPicture.Location = new Point(196, 146);
			mWindowsIconPicture.Name = "mWindowsIconPicture";
			mWindowsIconPicture.Size = new Size(50, 50);
			mWindowsIconPicture.SizeMode = PictureBoxSizeMode.Zoom;
			mWindowsIconPicture.TabIndex = 17;
			mWindowsIconPicture.TabStop = false;
			// 
			// mWindowsColorPicture
			// 
			mWindowsColorPicture.Location = new Point(173, 127);
			mWindowsColorPicture.Name = "mWindowsColorPicture";
			mWindowsColorPicture.Size = new Size(96, 96);
			mWindowsColorPicture.TabIndex = 16;
			mWindowsColorPicture.TabStop = false;
			// 
			// windowsElementHost
			// 
			windowsElementHost.Location = new Point(6, 238);
			windowsElementHost.Name = "windowsElementHost";
			windowsElementHost.Size = new Size(162, 24);
			windowsElementHost.TabIndex = 15;
			windowsElementHost.Text = "windowsElementHost";
			windowsElementHost.Child = null;
			// 
			// mWindowsOptionsPanel
			// 
			mWindowsOptionsPanel.Controls.Add(mWebURLWarning);
			mWindowsOptionsPanel.Controls.Add(mInsertVariableButton);
			mWindowsOptionsPanel.Controls.Add(mLargeTileWarning);
			mWindowsOptionsPanel.Controls.Add(mChooseWideTileButton);
			mWindowsOptionsPanel.Controls.Add(mWideTileWarning);
			mWindowsOptionsPanel.Controls.Add(mMediumTileWarning);
			mWindowsOptionsPanel.Controls.Add(mSmallTileWarning);
			mWindowsOptionsPanel.Controls.Add(colorDropDown);
			mWindowsOptionsPanel.Controls.Add(mWebUrlLabel);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_TileColor);
			mWindowsOptionsPanel.Controls.Add(mTileColorLabel);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_WebURL);
			mWindowsOptionsPanel.Controls.Add(mLargeTileLabel);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_MicrosoftWideTile_Image);
			mWindowsOptionsPanel.Controls.Add(mWideTileLabel);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_MicrosoftSmallTile_Image);
			mWindowsOptionsPanel.Controls.Add(mMediumTileLabel);
			mWindowsOptionsPanel.Controls.Add(mChooseSmallTileButton);
			mWindowsOptionsPanel.Controls.Add(mSmallTileLabel);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_MicrosoftMediumTile_Image);
			mWindowsOptionsPanel.Controls.Add(mChooseMediumTileButton);
			mWindowsOptionsPanel.Controls.Add(sync_attribute_Windows_MicrosoftLargeTile_Image);
			mWindowsOptionsPanel.Controls.Add(mChooseLargeTileButton);
			mWindowsOptionsPanel.Location = new Point(7, 268);
			mWindowsOptionsPanel.Name = "mWindowsOptionsPanel";
			mWindowsOptionsPanel.Size = new Size(319, 171);
			mWindowsOptionsPanel.TabIndex = 13;
			// 
			// mWebURLWarning
			// 
			mWebURLWarning.Location = new Point(288, 112);
			mWebURLWarning.Name = "mWebURLWarning";
			mWebURLWarning.Size = new Size(16, 16);
			mWebURLWarning.TabIndex = 32;
			mWebURLWarning.TabStop = false;
			mWebURLWarning.Visible = false;
			// 
			// mInsertVariableButton
			// 
			mInsertVariableButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mInsertVariableButton.Location = new Point(224, 111);
			mInsertVariableButton.Name = "mInsertVariableButton";
			mInsertVariableButton.Size = new Size(30, 24);
			mInsertVariableButton.TabIndex = 9;
			mInsertVariableButton.UseVisualStyleBackColor = false;
			// 
			// mLargeTileWarning
			// 
			mLargeTileWarning.Location = new Point(262, 88);
			mLargeTileWarning.Name = "mLargeTileWarning";
			mLargeTileWarning.Size = new Size(16, 16);
			mLargeTileWarning.TabIndex = 30;
			mLargeTileWarning.TabStop = false;
			mLargeTileWarning.Visible = false;
			// 
			// mWideTileWarning
			// 
			mWideTileWarning.Location = new Point(262, 61);
			mWideTileWarning.Name = "mWideTileWarning";
			mWideTileWarning.Size = new Size(16, 16);
			mWideTileWarning.TabIndex = 29;
			mWideTileWarning.TabStop = false;
			mWideTileWarning.Visible = false;
			// 
			// mMediumTileWarning
			// 
			mMediumTileWarning.Location = new Point(262, 33);
			mMediumTileWarning.Name = "mMediumTileWarning";
			mMediumTileWarning.Size = new Size(16, 16);
			mMediumTileWarning.TabIndex = 28;
			mMediumTileWarning.TabStop = false;
			mMediumTileWarning.Visible = false;
			// 
			// mSmallTileWarning
			// 
			mSmallTileWarning.Location = new Point(262, 7);
			mSmallTileWarning.Name = "mSmallTileWarning";
			mSmallTileWarning.Size = new Size(16, 16);
			mSmallTileWarning.TabIndex = 14;
			mSmallTileWarning.TabStop = false;
			mSmallTileWarning.Visible = false;
			// 
			// colorDropDown
			// 
			colorDropDown.AddAsIs = true;
			colorDropDown.AddDefault = true;
			colorDropDown.AddTransparent = false;
			colorDropDown.AllowMerge = false;
			colorDropDown.ColorSource = null;
			colorDropDown.Dock = DockStyle.None;
			colorDropDown.GripStyle = ToolStripGripStyle.Hidden;
			colorDropDown.Location = new Point(221, 135);
			colorDropDown.Name = "colorDropDown";
			colorDropDown.Size = new Size(35, 25);
			colorDropDown.TabIndex = 11;
			colorDropDown.Text = "colorDropDown";
			colorDropDown.Value = null;
			// 
			// mWebUrlLabel
			// 
			mWebUrlLabel.AutoSize = true;
			mWebUrlLabel.Location = new Point(3, 115);
			mWebUrlLabel.Name = "mWebUrlLabel";
			mWebUrlLabel.Size = new Size(55, 13);
			mWebUrlLabel.TabIndex = 25;
			mWebUrlLabel.Text = "Web URL";
			// 
			// sync_attribute_Windows_WebURL
			// 
			sync_attribute_Windows_WebURL.Location = new Point(97, 112);
			sync_attribute_Windows_WebURL.Name = "sync_attribute_Windows_WebURL";
			sync_attribute_Windows_WebURL.Size = new Size(121, 20);
			sync_attribute_Windows_WebURL.TabIndex = 8;
			// 
			// mWindowsBackgroundImage
			// 
			mWindowsBackgroundImage.Location = new Point(65, 19);
			mWindowsBackgroundImage.Name = "mWindowsBackgroundImage";
			mWindowsBackgroundImage.Size = new Size(210, 210);
			mWindowsBackgroundImage.SizeMode = PictureBoxSizeMode.Zoom;
			mWindowsBackgroundImage.TabIndex = 1;
			mWindowsBackgroundImage.TabStop = false;
			// 
			// miOSBackgroundImage
			// 
			miOSBackgroundImage.Location = new Point(79, 19);
			miOSBackgroundImage.Name = "miOSBackgroundImage";
			miOSBackgroundImage.Size = new Size(192, 210);
			miOSBackgroundImage.SizeMode = PictureBoxSizeMode.Zoom;
			miOSBackgroundImage.TabIndex = 1;
			miOSBackgroundImage.TabStop = false;
			// 
			// miOSAndroidGroupBox
			// 
			miOSAndroidGroupBox.Controls.Add(miOSIconPicture);
			miOSAndroidGroupBox.Controls.Add(touchElementHost);
			miOSAndroidGroupBox.Controls.Add(miOSAndroidOptionsPanel);
			miOSAndroidGroupBox.Controls.Add(miOSBackgroundImage);
			miOSAndroidGroupBox.Location = new Point(3, 271);
			miOSAndroidGroupBox.Name = "miOSAndroidGroupBox";
			miOSAndroidGroupBox.Size = new Size(344, 309);
			miOSAndroidGroupBox.TabIndex = 10;
			miOSAndroidGroupBox.TabStop = false;
			miOSAndroidGroupBox.Text = "iOS/Android";
			// 
			// miOSIconPicture
			// 
			miOSIconPicture.Location = new Point(193, 138);
			miOSIconPicture.Name = "miOSIconPicture";
			miOSIconPicture.Size = new Size(67, 67);
			miOSIconPicture.SizeMode = PictureBoxSizeMode.Zoom;
			miOSIconPicture.TabIndex = 16;
			miOSIconPicture.TabStop = false;
			// 
			// touchElementHost
			// 
			touchElementHost.Location = new Point(10, 235);
			touchElementHost.Name = "touchElementHost";
			touchElementHost.Size = new Size(162, 24);
			touchElementHost.TabIndex = 15;
			touchElementHost.Text = "touchElementHost";
			touchElementHost.Child = null;
			// 
			// miOSAndroidOptionsPanel
			// 
			miOSAndroidOptionsPanel.Controls.Add(mTouchIconWarning);
			miOSAndroidOptionsPanel.Controls.Add(mAppIconLabel);
			miOSAndroidOptionsPanel.Controls.Add(sync_attribute_Touch_TouchIcon_SizePx);
			miOSAndroidOptionsPanel.Controls.Add(mTouchSizeLabel);
			miOSAndroidOptionsPanel.Controls.Add(sync_attribute_Touch_TouchIcon_Image);
			miOSAndroidOptionsPanel.Controls.Add(mChooseTouchIcon);
			miOSAndroidOptionsPanel.Location = new Point(6, 265);
			miOSAndroidOptionsPanel.Name = "miOSAndroidOptionsPanel";
			miOSAndroidOptionsPanel.Size = new Size(332, 34);
			miOSAndroidOptionsPanel.TabIndex = 13;
			// 
			// mTouchIconWarning
			// 
			mTouchIconWarning.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mTouchIconWarning.Location = new Point(295, 11);
			mTouchIconWarning.Name = "mTouchIconWarning";
			mTouchIconWarning.Size = new Size(16, 16);
			mTouchIconWarning.TabIndex = 40;
			mTouchIconWarning.TabStop = false;
			mTouchIconWarning.Visible = false;
			// 
			// mAppIconLabel
			// 
			mAppIconLabel.AutoSize = true;
			mAppIconLabel.Location = new Point(3, 11);
			mAppIconLabel.Name = "mAppIconLabel";
			mAppIconLabel.Size = new Size(50, 13);
			mAppIconLabel.TabIndex = 36;
			mAppIconLabel.Text = "App Icon";
			// 
			// sync_attribute_Touch_TouchIcon_SizePx
			// 
			sync_attribute_Touch_TouchIcon_SizePx.AutoSize = true;
			sync_attribute_Touch_TouchIcon_SizePx.Location = new Point(266, 11);
			sync_attribute_Touch_TouchIcon_SizePx.Name = "sync_attribute_Touch_TouchIcon_SizePx";
			sync_attribute_Touch_TouchIcon_SizePx.Size = new Size(0, 13);
			sync_attribute_Touch_TouchIcon_SizePx.TabIndex = 14;
			// 
			// mLeftFlowLayoutPanel
			// 
			mLeftFlowLayoutPanel.Controls.Add(mBrowserGroupBox);
			mLeftFlowLayoutPanel.Controls.Add(miOSAndroidGroupBox);
			mLeftFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			mLeftFlowLayoutPanel.Location = new Point(18, 69);
			mLeftFlowLayoutPanel.Name = "mLeftFlowLayoutPanel";
			mLeftFlowLayoutPanel.Size = new Size(360, 592);
			mLeftFlowLayoutPanel.TabIndex = 12;
			// 
			// mRightFlowLayoutPanel
			// 
			mRightFlowLayoutPanel.Controls.Add(mWindowsGroupBox);
			mRightFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			mRightFlowLayoutPanel.Location = new Point(384, 69);
			mRightFlowLayoutPanel.Name = "mRightFlowLayoutPanel";
			mRightFlowLayoutPanel.Size = new Size(343, 455);
			mRightFlowLayoutPanel.TabIndex = 13;
			// 
			// FaviconDialogPage
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = true;
			ClientSize = new Size(836, 831);
			Controls.Add(mRightFlowLayoutPanel);
			Controls.Add(mLeftFlowLayoutPanel);
			Controls.Add(mMasterGroupBox);
			DoubleBuffered = true;
			Name = "FaviconDialogPage";
			Text = "Favicon";
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_LargeFavicon_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_MediumFavicon_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Browser_SmallFavicon_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftLargeTile_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftWideTile_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftMediumTile_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Windows_MicrosoftSmallTile_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_Touch_TouchIcon_Image).EndInit();
			mMasterGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)sync_attribute_Master_Image).EndInit();
			mBrowserGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)mBrowserIconPicture).EndInit();
			mBrowserOptionsPanel.ResumeLayout(false);
			mBrowserOptionsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)mShortcutIconWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mLargeFaviconWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mMediumFaviconWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mSmallFaviconWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)sync_attribute_ShortcutIcon_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)mBrowserBackgroundImage).EndInit();
			mWindowsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)mWindowsIconPicture).EndInit();
			((System.ComponentModel.ISupportInitialize)mWindowsColorPicture).EndInit();
			mWindowsOptionsPanel.ResumeLayout(false);
			mWindowsOptionsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)mWebURLWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mLargeTileWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mWideTileWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mMediumTileWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mSmallTileWarning).EndInit();
			((System.ComponentModel.ISupportInitialize)mWindowsBackgroundImage).EndInit();
			((System.ComponentModel.ISupportInitialize)miOSBackgroundImage).EndInit();
			miOSAndroidGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)miOSIconPicture).EndInit();
			miOSAndroidOptionsPanel.ResumeLayout(false);
			miOSAndroidOptionsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)mTouchIconWarning).EndInit();
			mLeftFlowLayoutPanel.ResumeLayout(false);
			mRightFlowLayoutPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
