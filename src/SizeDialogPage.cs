/*
 * Dialog page that edits a window's placement as six length fields (top, left, bottom, right,
 * width and height), plus an anchors control and a checkbox that switches the whole group off.
 * InitializeComponent lays the controls out. The constructor then swaps the plain anchors
 * UserControl for an AnchorsControl and adjusts minimums and Include flags on the length fields.
 * OnValueChanged clamps the fields against the bounds of the screen showing the page.
 * OnControlClicked opens a PreviewSizeDialog placed from the current fields and writes its six
 * results back between StartOperation and TryRunWithUI, and OnUpdateUI disables the group while
 * the checkbox is checked.
 */
namespace TELTATRO.CatapultSkinEditorKit
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using TELTATRO.CoreKit;
	using TELTATRO.HelpViewerKit;
	using TELTATRO.ControlsKit;
	using TELTATRO.AppKit;

	/// <summary>
	/// Works only through Dialog's override hooks. OnControlClicked, OnValueChanged and OnUpdateUI
	/// carry the logic, while OnAcceptInput, OnDialogInit and OnDialogVisible forward to the base
	/// unchanged. Fields named with the sync_attribute_ prefix are the ones whose values this page
	/// reads and writes.
	/// </summary>
	public class SizeDialogPage : Dialog
	{
		/// <summary>
		/// Releases the components container only when disposing is true and the container exists,
		/// then always hands on to base.Dispose so the Dialog base can release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Dialog Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Placed at x=179, in the gap between the anchors box, which ends at x=173, and the
        /// explanatory label8 at x=207.
        /// </summary>
        private CSHControl cshControl1;
        private Label label1;
        /// <summary>
        /// Top, Left, Bottom and Right are offset fields whose PixelValue feeds both the preview
        /// rectangle in OnControlClicked and the clamping in OnValueChanged; the constructor lets
        /// all four go down to -10000.
        /// </summary>
        private CssNumericUpDown sync_attribute_Top;
        private Label label2;
        private CssNumericUpDown sync_attribute_Left;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Width and Height keep the minimum from InitializeComponent, and OnValueChanged caps them
        /// at the width and height of the screen showing the page.
        /// </summary>
        private CssNumericUpDown sync_attribute_Width;
        private CssNumericUpDown sync_attribute_Height;
        private Label label5;
        private Label label6;
        private Label label7;
        /// <summary>
        /// Bottom offset; OnValueChanged turns it into a Y position measured up from the screen's
        /// bottom edge, and resets it to 0 when the rectangle starts above the screen.
        /// </summary>
        private CssNumericUpDown sync_attribute_Bottom;
        /// <summary>
        /// Right offset; OnValueChanged turns it into an X position measured in from the screen's
        /// right edge, and resets it to 0 when the rectangle starts left of the screen.
        /// </summary>
        private CssNumericUpDown sync_attribute_Right;
        /// <summary>
        /// Clicks on this button are handled in OnControlClicked, which opens the full-size
        /// preview.
        /// </summary>
        private Button mLivePreview;
        /// <summary>
        /// Typed as UserControl. InitializeComponent creates a plain UserControl, and the
        /// constructor swaps in an AnchorsControl and repoints this field. OnControlClicked reads
        /// its value through GetControl, cast to a string.
        /// </summary>
        private UserControl sync_attribute_Anchors;
        private Label label8;
        /// <summary>
        /// Holds every editing control and label; OnUpdateUI enables or disables it together with
        /// each of its direct children.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// Added to the page rather than to groupBox1, so it stays usable while the group is
        /// disabled. It starts checked, so the group is disabled once OnUpdateUI runs.
        /// </summary>
        private CheckBox sync_attribute_UseBrowserDefaultSize;


        #endregion

        /// <summary>
        /// Builds the controls. Only when GlobalVariables.ProgramTitle is non-null does it replace
        /// the anchors control and adjust the six length fields. When it is null the page keeps
        /// what InitializeComponent set: the plain UserControl, the original minimums and
        /// IncludeFontHeights true.
        /// </summary>
        public SizeDialogPage()
		{
            InitializeComponent();

            if (GlobalVariables.ProgramTitle != null)
            {
                AnchorsControl aNew = new AnchorsControl();
                // ReplaceControl receives the old and the new control. The field is reassigned on
                // the next line so that GetControl in OnControlClicked, and any later use of the
                // field, reach the AnchorsControl rather than the plain UserControl.
                ReplaceControl(sync_attribute_Anchors, aNew);
                this.sync_attribute_Anchors = aNew;

                // Set after the swap, so the border lands on the AnchorsControl.
                sync_attribute_Anchors.BorderStyle = BorderStyle.FixedSingle;

                // Negative offsets let a window edge sit beyond the matching screen edge.
                // OnValueChanged still pulls Left and Top back when the rectangle starts left of
                // or above the screen.
                this.sync_attribute_Right.Minimum = -10000;
                this.sync_attribute_Bottom.Minimum = -10000;
                this.sync_attribute_Left.Minimum = -10000;
                this.sync_attribute_Top.Minimum = -10000;

                // The same three Include flags are cleared on all six fields. This overrides the
                // IncludeFontHeights true set in InitializeComponent, while IncludeNumber was
                // already false there.
                this.sync_attribute_Width.IncludeFontHeights = false;
                this.sync_attribute_Height.IncludeFontHeights = false;
                this.sync_attribute_Right.IncludeFontHeights = false;
                this.sync_attribute_Bottom.IncludeFontHeights = false;
                this.sync_attribute_Left.IncludeFontHeights = false;
                this.sync_attribute_Top.IncludeFontHeights = false;

                this.sync_attribute_Width.IncludeNumber = false;
                this.sync_attribute_Height.IncludeNumber = false;
                this.sync_attribute_Right.IncludeNumber = false;
                this.sync_attribute_Bottom.IncludeNumber = false;
                this.sync_attribute_Left.IncludeNumber = false;
                this.sync_attribute_Top.IncludeNumber = false;

                // IncludeViewportUnits is not set in InitializeComponent, so these lines are its
                // only assignments in this page.
                this.sync_attribute_Width.IncludeViewportUnits = false;
                this.sync_attribute_Height.IncludeViewportUnits = false;
                this.sync_attribute_Right.IncludeViewportUnits = false;
                this.sync_attribute_Bottom.IncludeViewportUnits = false;
                this.sync_attribute_Left.IncludeViewportUnits = false;
                this.sync_attribute_Top.IncludeViewportUnits = false;
            }		
		}
		
		/// <summary>
		/// Calls the base first, then assigns every caption from S.Get, passing a numeric id and
		/// the English text. The English text matches what InitializeComponent shows for each
		/// control except label8, whose initial text comes from the resource file.
		/// </summary>
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();

			label1.Text = S.Get(91,"Top:");
			label2.Text = S.Get(92,"Left:");
			label3.Text = S.Get(93,"Width:");
			label4.Text = S.Get(94,"Height:");
			label5.Text = S.Get(95,"Anchors:");
			label6.Text = S.Get(96,"Bottom:");
			label7.Text = S.Get(97,"Right:");
			mLivePreview.Text = S.Get(98,"Preview Full Size...");
            // Replaces the resource text that InitializeComponent put on label8.
            label8.Text = S.Get(161, "The arrows on the outside of the box are used to anchor the Help window to the top, bottom, left, or right edge of the user’s screen. The arrows inside the box are used to anchor the height and width of the Help window. To set an anchor, click the appropriate arrow so that it is no longer gray.");
            groupBox1.Text = S.Get(100,"Size");
            sync_attribute_UseBrowserDefaultSize.Text = S.Get(147, "Use Browser Default Size");
			
			// The page title and groupBox1 share id 100 and the same fallback, so both show the
			// same caption.
			Text = S.Get(100,"Size");
		}
		
		/// <summary>
		/// Forwards to the base unchanged.
		/// </summary>
		protected override void OnAcceptInput(EventArgs e)
		{
			base.OnAcceptInput(e);
		}
		
		/// <summary>
		/// Handles only the preview button and passes any other control to base.OnControlClicked.
		/// For the button it builds a rectangle from the six fields and has
		/// SkinHelpSystemFile.AnchorWindowRectangle place it using the anchors string. It then
		/// shows PreviewSizeDialog at that rectangle and, on OK, copies the dialog's six values
		/// back. Both the cancel path and the accepted path return true without calling the base.
		/// </summary>
		protected override bool OnControlClicked(Control c)
		{
			if(c == this.mLivePreview)
			{
				using PreviewSizeDialog d = new PreviewSizeDialog();
				// Width, Height, Left and Top go straight into the rectangle. Right and Bottom are
				// passed separately, because a Rectangle holds no offsets from the far edges.
				Rectangle preview = new Rectangle();
				preview.Width = this.sync_attribute_Width.PixelValue;
				preview.Height = this.sync_attribute_Height.PixelValue;
				preview.X = this.sync_attribute_Left.PixelValue;
				preview.Y = this.sync_attribute_Top.PixelValue;
				int right = this.sync_attribute_Right.PixelValue;
				int bottom = this.sync_attribute_Bottom.PixelValue;
				// Uses the WorkingArea of the screen holding this page, whereas OnValueChanged
				// clamps against that screen's full Bounds.
				preview = SkinHelpSystemFile.AnchorWindowRectangle(
					Screen.FromControl(this).WorkingArea, preview, right, bottom, 
					(string)GetControl(this.sync_attribute_Anchors)
					);
				// The dialog opens at exactly the rectangle AnchorWindowRectangle returned.
				d.DesktopBounds = preview;
				// Any result other than OK leaves all six fields untouched.
				if(d.Run(this) != DialogResult.OK) return true;
				Operation op = null;
				// An operation is started only when RootDialog has an OperationOriginator. The
				// field updates below happen either way, and TryRunWithUI runs only on an
				// operation that was started.
				if(RootDialog.OperationOriginator != null)
				{
					op = RootDialog.OperationOriginator.StartOperation(S.Get(90,"Set Size"));
				}	
				// All six Value properties are assigned before any RunOperation call, so when
				// RunOperation runs for Bottom the other five fields already hold the preview
				// results.
				sync_attribute_Bottom.Value = d.BottomValue;
				sync_attribute_Right.Value = d.RightValue;
				sync_attribute_Left.Value = d.LeftValue;
				sync_attribute_Top.Value = d.TopValue;
				sync_attribute_Width.Value = d.WidthValue;
				sync_attribute_Height.Value = d.HeightValue;
				// Each call gets the field and the same value that was just assigned to it, in the
				// same order: Bottom, Right, Left, Top, Width, Height.
				RunOperation(sync_attribute_Bottom, d.BottomValue);
				RunOperation(sync_attribute_Right, d.RightValue);
				RunOperation(sync_attribute_Left, d.LeftValue);
				RunOperation(sync_attribute_Top, d.TopValue);
				RunOperation(sync_attribute_Width, d.WidthValue);
				RunOperation(sync_attribute_Height, d.HeightValue);
				if(op != null)
				{
					// Runs after all six RunOperation calls, so those calls fall between
					// StartOperation and this point.
					op.TryRunWithUI();
				}
				return true;
			}
			// Every control other than the preview button gets the base handling.
			return base.OnControlClicked(c);
		}
		
		/// <summary>
		/// Like OnAcceptInput and OnDialogVisible, this override only forwards to the base.
		/// </summary>
		protected override void OnDialogInit(EventArgs e)
		{
			base.OnDialogInit(e);
		}
		
		protected override void OnDialogVisible(EventArgs e)
		{
			base.OnDialogVisible(e);
		}
		
		/// <summary>
		/// Runs the base update, then ties the group's enabled state to the checkbox. Checked
		/// disables groupBox1 and each control directly inside it; unchecked enables them all
		/// again.
		/// </summary>
		protected override void OnUpdateUI(Control c)
		{
			base.OnUpdateUI(c);
			bool enable = !sync_attribute_UseBrowserDefaultSize.Checked;
			groupBox1.Enabled = enable;
			// Only direct children of groupBox1 are visited. Controls nested inside a child keep
			// their own Enabled value, though in WinForms a disabled parent still blocks input to
			// them.
			foreach(Control child in groupBox1.Controls)
			{
				child.Enabled = enable;
			}
		}

		/// <summary>
		/// Reacts to a change in one length field by updating a working rectangle and rewriting
		/// fields so the window fits the screen. Rectangle is a value type, so r is a copy of
		/// DesktopBounds: the page itself is never moved here, and r only decides which fields to
		/// rewrite. The clamps below run on every call, whichever control changed.
		/// </summary>
		protected override void OnValueChanged(Control c)
		{
			Rectangle r = DesktopBounds;
			// Full bounds of the screen showing this page, taskbar area included; every clamp
			// below compares against them.
			Rectangle screenBounds = Screen.FromControl(this).Bounds;

			// At most one of these six assignments fires, since c is compared with each field in
			// turn. Every other side of r keeps the page's current bounds.
			if(c == this.sync_attribute_Left) r.X = this.sync_attribute_Left.PixelValue;
			if(c == this.sync_attribute_Top) r.Y = this.sync_attribute_Top.PixelValue;
			if(c == this.sync_attribute_Width) r.Width = this.sync_attribute_Width.PixelValue;
			if(c == this.sync_attribute_Height) r.Height = this.sync_attribute_Height.PixelValue;
			// A Right offset becomes an X position from the screen's right edge and the current
			// width. Example: screen right 1920, width 400 and Right 20 give X = 1920 - (400 + 20)
			// = 1500.
			if(c == this.sync_attribute_Right)
			{
				Screen s = Screen.FromControl(this);
				r.X = s.Bounds.Right - (r.Width + this.sync_attribute_Right.PixelValue);
			}
			// The same for Bottom. Example: screen bottom 1080, height 300 and Bottom 4 give Y =
			// 1080 - (300 + 4) = 776.
			if(c == this.sync_attribute_Bottom) 
			{
				Screen s = Screen.FromControl(this);
				r.Y = s.Bounds.Bottom - (r.Height + this.sync_attribute_Bottom.PixelValue);
			}

			// Size is capped before position is checked, so the later Bottom - Height and Right -
			// Width formulas use the capped size. Example: Width 2500 on a screen 1920 pixels wide
			// becomes 1920px.
			if(r.Width > screenBounds.Width)
			{
				this.sync_attribute_Width.Value = new Value(screenBounds.Width, Unit.Px);
				r.Width = screenBounds.Width;
				RunOperation(this.sync_attribute_Width);
			}
			if(r.Height > screenBounds.Height)
			{
				this.sync_attribute_Height.Value = new Value(screenBounds.Height, Unit.Px);
				r.Height = screenBounds.Height;
				RunOperation(this.sync_attribute_Height);
			}
			// A rectangle starting left of the screen snaps to its left edge, and Right is reset
			// to 0 at the same time. Example: Left -50 on a screen at X 0 gives Left 0px and Right
			// 0px.
			if(r.X < screenBounds.X)
			{
				this.sync_attribute_Left.Value = new Value(screenBounds.X, Unit.Px);
				this.sync_attribute_Right.Value = new Value(0, Unit.Px);
				// The window's left is moved onto the screen's left edge.
				r.X = screenBounds.X;

				RunOperation(this.sync_attribute_Left);
				RunOperation(this.sync_attribute_Right);
			}
			// Mirrors the left clamp: Top snaps to the screen's top edge and Bottom is reset to 0.
			if(r.Y < screenBounds.Y)
			{
				this.sync_attribute_Top.Value = new Value(screenBounds.Y, Unit.Px);
				this.sync_attribute_Bottom.Value = new Value(0, Unit.Px);
				r.Y = screenBounds.Y;

				RunOperation(this.sync_attribute_Top);
				RunOperation(this.sync_attribute_Bottom);
			}
			// A top below the screen's bottom edge is pulled up so the window's bottom sits on
			// that edge; Bottom is left as it is. Example: screen bottom 1080, height 300 and Y
			// 1200 give Top 780px.
			if(r.Y > screenBounds.Bottom)
			{
				this.sync_attribute_Top.Value = new Value(screenBounds.Bottom - r.Height, Unit.Px);
				r.Y = screenBounds.Bottom - r.Height;

				RunOperation(this.sync_attribute_Top);
			}
			// Mirrors the bottom case for X. Example: screen right 1920, width 400 and X 2000 give
			// Left 1520px.
			if(r.X > screenBounds.Right)
			{
				this.sync_attribute_Left.Value = new Value(screenBounds.Right - r.Width, Unit.Px);
				r.X = screenBounds.Right - r.Width;

				RunOperation(this.sync_attribute_Left);
			}
		}

		#region Code generated by Microsoft Visual C#
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
        {
            // The resource manager is used only for label8's text. Every other caption is a
            // literal here and is overwritten by InitLocalizedStrings.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(SizeDialogPage));
            this.label1 = new System.Windows.Forms.Label();
            this.sync_attribute_Top = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.label2 = new System.Windows.Forms.Label();
            this.sync_attribute_Left = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sync_attribute_Width = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.sync_attribute_Height = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sync_attribute_Bottom = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.sync_attribute_Right = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.mLivePreview = new System.Windows.Forms.Button();
            this.sync_attribute_Anchors = new System.Windows.Forms.UserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.cshControl1 = new TELTATRO.AppKit.CSHControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sync_attribute_UseBrowserDefaultSize = new System.Windows.Forms.CheckBox();
            // Layout of the group box and the page is suspended while properties are set, and
            // resumed at the end of the method.
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            // Labels sit in two columns, with Top, Left, Width, Height and Anchors near x=26 and
            // Bottom and Right at x=224. Their fields sit at x=90 and x=302.
            this.label1.Location = new System.Drawing.Point(26, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Top:";
            // 
            // sync_attribute_Top
            // 
            this.sync_attribute_Top.AltHotImage = null;
            this.sync_attribute_Top.AlwaysUseAltHotState = false;
            this.sync_attribute_Top.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Top.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Top.BorderWidth = 1;
            this.sync_attribute_Top.ButtonWidth = 32;
            // DecimalValue is written in the decimal's four-int bit form. Here it is zero,
            // matching the PixelValue 0 and Value "0px" set further down.
            this.sync_attribute_Top.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_Top.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Top.DisabledImage = null;
            this.sync_attribute_Top.EnableSetButton = false;
            this.sync_attribute_Top.HotImage = null;
            this.sync_attribute_Top.Image = null;
            this.sync_attribute_Top.ImageIndex = 0;
            this.sync_attribute_Top.ImageList = null;
            this.sync_attribute_Top.IncludeDefault = false;
            this.sync_attribute_Top.IncludeFontHeights = true;
            this.sync_attribute_Top.IncludeLengths = true;
            this.sync_attribute_Top.IncludeNumber = false;
            this.sync_attribute_Top.IncludePercentage = false;
            this.sync_attribute_Top.Location = new System.Drawing.Point(90, 33);
            this.sync_attribute_Top.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // The minimum is a negative decimal in the same four-int form, with the sign bit set
            // in the last int. The constructor replaces it with -10000 on the four offset fields,
            // while Width and Height keep it.
            this.sync_attribute_Top.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Top.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Top.Name = "sync_attribute_Top";
            this.sync_attribute_Top.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Top.PixelValue = 0;
            this.sync_attribute_Top.Property = null;
            this.sync_attribute_Top.SetButtonAltHotImage = null;
            this.sync_attribute_Top.SetButtonDisabledImage = null;
            this.sync_attribute_Top.SetButtonHotImage = null;
            this.sync_attribute_Top.SetButtonImage = null;
            this.sync_attribute_Top.Size = new System.Drawing.Size(93, 21);
            // Tab order pairs the two columns: Top 1, Bottom 3, Left 5, Right 7, Width 9, Height
            // 11, then the preview button 12 and the anchors box 14. The labels take the numbers
            // just before their fields.
            this.sync_attribute_Top.TabIndex = 1;
            // The Tag strings follow a props:default= form: Top, Left, Bottom and Right carry 0,
            // and Width and Height carry 400.
            this.sync_attribute_Top.Tag = "props:default=0";
            this.sync_attribute_Top.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Top.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Top.UseAltHotState = true;
            this.sync_attribute_Top.UseSharedToolTip = false;
            this.sync_attribute_Top.Value = "0px";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Left:";
            // 
            // sync_attribute_Left
            // 
            this.sync_attribute_Left.AltHotImage = null;
            this.sync_attribute_Left.AlwaysUseAltHotState = false;
            this.sync_attribute_Left.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Left.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Left.BorderWidth = 1;
            this.sync_attribute_Left.ButtonWidth = 32;
            this.sync_attribute_Left.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_Left.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Left.DisabledImage = null;
            this.sync_attribute_Left.EnableSetButton = false;
            this.sync_attribute_Left.HotImage = null;
            this.sync_attribute_Left.Image = null;
            this.sync_attribute_Left.ImageIndex = 0;
            this.sync_attribute_Left.ImageList = null;
            this.sync_attribute_Left.IncludeDefault = false;
            this.sync_attribute_Left.IncludeFontHeights = true;
            this.sync_attribute_Left.IncludeLengths = true;
            this.sync_attribute_Left.IncludeNumber = false;
            this.sync_attribute_Left.IncludePercentage = false;
            this.sync_attribute_Left.Location = new System.Drawing.Point(90, 58);
            this.sync_attribute_Left.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sync_attribute_Left.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Left.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Left.Name = "sync_attribute_Left";
            this.sync_attribute_Left.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Left.PixelValue = 0;
            this.sync_attribute_Left.Property = null;
            this.sync_attribute_Left.SetButtonAltHotImage = null;
            this.sync_attribute_Left.SetButtonDisabledImage = null;
            this.sync_attribute_Left.SetButtonHotImage = null;
            this.sync_attribute_Left.SetButtonImage = null;
            this.sync_attribute_Left.Size = new System.Drawing.Size(93, 21);
            this.sync_attribute_Left.TabIndex = 5;
            this.sync_attribute_Left.Tag = "props:default=0";
            this.sync_attribute_Left.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Left.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Left.UseAltHotState = true;
            this.sync_attribute_Left.UseSharedToolTip = false;
            this.sync_attribute_Left.Value = "0px";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Width:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Height:";
            // 
            // sync_attribute_Width
            // 
            this.sync_attribute_Width.AltHotImage = null;
            this.sync_attribute_Width.AlwaysUseAltHotState = false;
            this.sync_attribute_Width.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Width.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Width.BorderWidth = 1;
            this.sync_attribute_Width.ButtonWidth = 32;
            this.sync_attribute_Width.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_Width.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Width.DisabledImage = null;
            this.sync_attribute_Width.EnableSetButton = false;
            this.sync_attribute_Width.HotImage = null;
            this.sync_attribute_Width.Image = null;
            this.sync_attribute_Width.ImageIndex = 0;
            this.sync_attribute_Width.ImageList = null;
            this.sync_attribute_Width.IncludeDefault = false;
            this.sync_attribute_Width.IncludeFontHeights = true;
            this.sync_attribute_Width.IncludeLengths = true;
            this.sync_attribute_Width.IncludeNumber = false;
            this.sync_attribute_Width.IncludePercentage = false;
            this.sync_attribute_Width.Location = new System.Drawing.Point(90, 98);
            this.sync_attribute_Width.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sync_attribute_Width.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Width.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Width.Name = "sync_attribute_Width";
            this.sync_attribute_Width.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Width.PixelValue = 0;
            this.sync_attribute_Width.Property = null;
            this.sync_attribute_Width.SetButtonAltHotImage = null;
            this.sync_attribute_Width.SetButtonDisabledImage = null;
            this.sync_attribute_Width.SetButtonHotImage = null;
            this.sync_attribute_Width.SetButtonImage = null;
            this.sync_attribute_Width.Size = new System.Drawing.Size(93, 21);
            this.sync_attribute_Width.TabIndex = 9;
            this.sync_attribute_Width.Tag = "props:default=400";
            this.sync_attribute_Width.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Width.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Width.UseAltHotState = true;
            this.sync_attribute_Width.UseSharedToolTip = false;
            this.sync_attribute_Width.Value = "0px";
            // 
            // sync_attribute_Height
            // 
            this.sync_attribute_Height.AltHotImage = null;
            this.sync_attribute_Height.AlwaysUseAltHotState = false;
            this.sync_attribute_Height.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Height.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Height.BorderWidth = 1;
            this.sync_attribute_Height.ButtonWidth = 32;
            this.sync_attribute_Height.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_Height.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Height.DisabledImage = null;
            this.sync_attribute_Height.EnableSetButton = false;
            this.sync_attribute_Height.HotImage = null;
            this.sync_attribute_Height.Image = null;
            this.sync_attribute_Height.ImageIndex = 0;
            this.sync_attribute_Height.ImageList = null;
            this.sync_attribute_Height.IncludeDefault = false;
            this.sync_attribute_Height.IncludeFontHeights = true;
            this.sync_attribute_Height.IncludeLengths = true;
            this.sync_attribute_Height.IncludeNumber = false;
            this.sync_attribute_Height.IncludePercentage = false;
            this.sync_attribute_Height.Location = new System.Drawing.Point(90, 125);
            this.sync_attribute_Height.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sync_attribute_Height.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Height.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Height.Name = "sync_attribute_Height";
            this.sync_attribute_Height.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Height.PixelValue = 0;
            this.sync_attribute_Height.Property = null;
            this.sync_attribute_Height.SetButtonAltHotImage = null;
            this.sync_attribute_Height.SetButtonDisabledImage = null;
            this.sync_attribute_Height.SetButtonHotImage = null;
            this.sync_attribute_Height.SetButtonImage = null;
            this.sync_attribute_Height.Size = new System.Drawing.Size(93, 21);
            this.sync_attribute_Height.TabIndex = 11;
            this.sync_attribute_Height.Tag = "props:default=400";
            this.sync_attribute_Height.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Height.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Height.UseAltHotState = true;
            this.sync_attribute_Height.UseSharedToolTip = false;
            this.sync_attribute_Height.Value = "0px";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Anchors:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(224, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Bottom:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(224, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Right:";
            // 
            // sync_attribute_Bottom
            // 
            this.sync_attribute_Bottom.AltHotImage = null;
            this.sync_attribute_Bottom.AlwaysUseAltHotState = false;
            this.sync_attribute_Bottom.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Bottom.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Bottom.BorderWidth = 1;
            this.sync_attribute_Bottom.ButtonWidth = 32;
            // Bottom starts at 4. It is the only length field whose DecimalValue, PixelValue and
            // Value are non-zero here.
            this.sync_attribute_Bottom.DecimalValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.sync_attribute_Bottom.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Bottom.DisabledImage = null;
            this.sync_attribute_Bottom.EnableSetButton = false;
            this.sync_attribute_Bottom.HotImage = null;
            this.sync_attribute_Bottom.Image = null;
            this.sync_attribute_Bottom.ImageIndex = 0;
            this.sync_attribute_Bottom.ImageList = null;
            this.sync_attribute_Bottom.IncludeDefault = false;
            this.sync_attribute_Bottom.IncludeFontHeights = true;
            this.sync_attribute_Bottom.IncludeLengths = true;
            this.sync_attribute_Bottom.IncludeNumber = false;
            this.sync_attribute_Bottom.IncludePercentage = false;
            this.sync_attribute_Bottom.Location = new System.Drawing.Point(302, 33);
            this.sync_attribute_Bottom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.sync_attribute_Bottom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sync_attribute_Bottom.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Bottom.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Bottom.Name = "sync_attribute_Bottom";
            this.sync_attribute_Bottom.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Bottom.PixelValue = 4;
            this.sync_attribute_Bottom.Property = null;
            this.sync_attribute_Bottom.SetButtonAltHotImage = null;
            this.sync_attribute_Bottom.SetButtonDisabledImage = null;
            this.sync_attribute_Bottom.SetButtonHotImage = null;
            this.sync_attribute_Bottom.SetButtonImage = null;
            this.sync_attribute_Bottom.Size = new System.Drawing.Size(93, 21);
            this.sync_attribute_Bottom.TabIndex = 3;
            this.sync_attribute_Bottom.Tag = "props:default=0";
            this.sync_attribute_Bottom.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Bottom.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Bottom.UseAltHotState = true;
            this.sync_attribute_Bottom.UseSharedToolTip = false;
            this.sync_attribute_Bottom.Value = "4px";
            // 
            // sync_attribute_Right
            // 
            this.sync_attribute_Right.AltHotImage = null;
            this.sync_attribute_Right.AlwaysUseAltHotState = false;
            this.sync_attribute_Right.BackColor = System.Drawing.Color.White;
            this.sync_attribute_Right.BorderColor = System.Drawing.Color.LightGray;
            this.sync_attribute_Right.BorderWidth = 1;
            this.sync_attribute_Right.ButtonWidth = 32;
            this.sync_attribute_Right.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sync_attribute_Right.DefaultUnit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Right.DisabledImage = null;
            this.sync_attribute_Right.EnableSetButton = false;
            this.sync_attribute_Right.HotImage = null;
            this.sync_attribute_Right.Image = null;
            this.sync_attribute_Right.ImageIndex = 0;
            this.sync_attribute_Right.ImageList = null;
            this.sync_attribute_Right.IncludeDefault = false;
            this.sync_attribute_Right.IncludeFontHeights = true;
            this.sync_attribute_Right.IncludeLengths = true;
            this.sync_attribute_Right.IncludeNumber = false;
            this.sync_attribute_Right.IncludePercentage = false;
            this.sync_attribute_Right.Location = new System.Drawing.Point(302, 60);
            this.sync_attribute_Right.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.sync_attribute_Right.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sync_attribute_Right.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.sync_attribute_Right.MinimumSize = new System.Drawing.Size(40, 21);
            this.sync_attribute_Right.Name = "sync_attribute_Right";
            this.sync_attribute_Right.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.sync_attribute_Right.PixelValue = 0;
            this.sync_attribute_Right.Property = null;
            this.sync_attribute_Right.SetButtonAltHotImage = null;
            this.sync_attribute_Right.SetButtonDisabledImage = null;
            this.sync_attribute_Right.SetButtonHotImage = null;
            this.sync_attribute_Right.SetButtonImage = null;
            this.sync_attribute_Right.Size = new System.Drawing.Size(93, 21);
            this.sync_attribute_Right.TabIndex = 7;
            this.sync_attribute_Right.Tag = "props:default=0";
            this.sync_attribute_Right.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.sync_attribute_Right.Unit = TELTATRO.CoreKit.Unit.Px;
            this.sync_attribute_Right.UseAltHotState = true;
            this.sync_attribute_Right.UseSharedToolTip = false;
            this.sync_attribute_Right.Value = "0px";
            // 
            // mLivePreview
            // 
            this.mLivePreview.AutoSize = true;
            // The preview button sits in the right-hand column, level with the Height row.
            this.mLivePreview.Location = new System.Drawing.Point(302, 121);
            this.mLivePreview.Name = "mLivePreview";
            this.mLivePreview.Size = new System.Drawing.Size(117, 23);
            this.mLivePreview.TabIndex = 12;
            this.mLivePreview.Text = "Preview Full Size...";
            // 
            // sync_attribute_Anchors
            // 
            this.sync_attribute_Anchors.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            // Only a plain UserControl is created and positioned here; the constructor replaces it
            // with an AnchorsControl.
            this.sync_attribute_Anchors.Location = new System.Drawing.Point(30, 208);
            this.sync_attribute_Anchors.Name = "sync_attribute_Anchors";
            this.sync_attribute_Anchors.Size = new System.Drawing.Size(143, 136);
            this.sync_attribute_Anchors.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(207, 208);
            this.label8.Name = "label8";
            // The height of 136 matches the anchors box. With the Top, Left and Right anchor set
            // above, the label widens with groupBox1 but never grows taller.
            this.label8.Size = new System.Drawing.Size(283, 136);
            this.label8.TabIndex = 16;
            // This resource text is replaced with S.Get id 161 in InitLocalizedStrings.
            this.label8.Text = resources.GetString ("label8.Text");
            // 
            // cshControl1
            // 
            this.cshControl1.Location = new System.Drawing.Point(179, 208);
            this.cshControl1.Name = "cshControl1";
            this.cshControl1.Size = new System.Drawing.Size(17, 20);
            this.cshControl1.TabIndex = 15;
            this.cshControl1.Tag = "CSH:Skin_Editor_Anchors";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            // Seventeen controls go into groupBox1: every label and editing control on the page
            // except the checkbox. OnUpdateUI's loop therefore reaches all of them.
            this.groupBox1.Controls.Add(this.cshControl1);
            this.groupBox1.Controls.Add(this.sync_attribute_Top);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.sync_attribute_Anchors);
            this.groupBox1.Controls.Add(this.sync_attribute_Left);
            this.groupBox1.Controls.Add(this.mLivePreview);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.sync_attribute_Right);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.sync_attribute_Bottom);
            this.groupBox1.Controls.Add(this.sync_attribute_Width);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.sync_attribute_Height);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(12, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 357);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Size";
            // 
            // sync_attribute_UseBrowserDefaultSize
            // 
            this.sync_attribute_UseBrowserDefaultSize.AutoSize = true;
            // Both Checked and CheckState are set, so the box starts checked; OnUpdateUI then
            // keeps the group disabled until it is cleared.
            this.sync_attribute_UseBrowserDefaultSize.Checked = true;
            this.sync_attribute_UseBrowserDefaultSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sync_attribute_UseBrowserDefaultSize.Location = new System.Drawing.Point(12, 12);
            this.sync_attribute_UseBrowserDefaultSize.Name = "sync_attribute_UseBrowserDefaultSize";
            this.sync_attribute_UseBrowserDefaultSize.Size = new System.Drawing.Size(146, 17);
            this.sync_attribute_UseBrowserDefaultSize.TabIndex = 0;
            this.sync_attribute_UseBrowserDefaultSize.Text = "Use Browser Default Size";
            this.sync_attribute_UseBrowserDefaultSize.UseVisualStyleBackColor = true;
            // 
            // SizeDialogPage
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(649, 424);
            // The page itself holds only two controls: the checkbox and groupBox1.
            this.Controls.Add(this.sync_attribute_UseBrowserDefaultSize);
            this.Controls.Add(this.groupBox1);
            this.MinimizeBox = false;
            // With AutoScroll, the visible size grip and a 100 by 100 minimum, the page can shrink
            // well below its 649 by 424 client size and scroll to reach the group box.
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "SizeDialogPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Size";
            // ResumeLayout(false) lifts the suspension without an immediate layout, and the
            // PerformLayout call after it then lays out the group box, and likewise the page.
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
