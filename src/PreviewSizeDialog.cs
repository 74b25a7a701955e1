/*
 * Keeps the dialog's own screen rectangle and six length fields in step, so that moving or
 * resizing the window sets the preview window's size and position. Moving or resizing calls
 * UpdateFields, which writes the window's edges into the fields. Editing a field goes through
 * OnValueChanged, which rebuilds the bounds, clamps them to the screen's working area and moves
 * the window. The mInUpdate counter stops a refresh from being read back as an edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CatapultCompilerKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class PreviewSizeDialog : Dialog
    {
        /// <summary>
        /// While above zero, OnValueChanged returns at once, so values that UpdateFields writes are
        /// not applied back to the window.
        /// </summary>
        private int mInUpdate;

        /// <summary>
        /// Each of the six value properties passes straight through to its field's Value, so
        /// callers read and write the fields without touching the controls.
        /// </summary>
        public object BottomValue
        {
            get { return mBottom.Value;}
            set { mBottom.Value = value;}
        }

        public object HeightValue
        {
            get { return mHeight.Value;}
            set { mHeight.Value = value;}
        }

        public object LeftValue
        {
            get { return mLeft.Value;}
            set { mLeft.Value = value;}
        }

        public object RightValue
        {
            get { return mRight.Value;}
            set { mRight.Value = value;}
        }

        public object TopValue
        {
            get { return mTop.Value;}
            set { mTop.Value = value;}
        }

        public object WidthValue
        {
            get { return mWidth.Value;}
            set { mWidth.Value = value;}
        }

        public PreviewSizeDialog()
        {
            InitializeComponent();

            HelpSystemCSHID = "Preview_Window_Size_Dialog";

            // These settings replace the designer's values for all six fields: a darker border,
            // and no font-height, plain-number or viewport units, which leaves only absolute
            // lengths.
            mTop.BorderColor =
            mBottom.BorderColor =
            mWidth.BorderColor =
            mHeight.BorderColor =
            mRight.BorderColor =
            mLeft.BorderColor = Color.DarkGray;

            mTop.IncludeFontHeights =
            mBottom.IncludeFontHeights =
            mWidth.IncludeFontHeights =
            mHeight.IncludeFontHeights =
            mRight.IncludeFontHeights =
            mLeft.IncludeFontHeights = false;

            mTop.IncludeNumber =
            mBottom.IncludeNumber =
            mWidth.IncludeNumber =
            mHeight.IncludeNumber =
            mRight.IncludeNumber =
            mLeft.IncludeNumber = false;

            mTop.IncludeViewportUnits =
            mBottom.IncludeViewportUnits =
            mWidth.IncludeViewportUnits =
            mHeight.IncludeViewportUnits =
            mRight.IncludeViewportUnits =
            mLeft.IncludeViewportUnits = false;

        }

        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();

            // The designer's English text is replaced here, in the same order as the labels are
            // laid out.
            mOK.Text = SharedStrings.DialogOK;
            mCancel.Text = SharedStrings.DialogCancel;

            mLabel.Text = S.Get(151, "Resize this dialog to set the window size and position");
            label1.Text = S.Get(91, "Top:");
            label2.Text = S.Get(92, "Left:");
            label7.Text = S.Get(97, "Right:");
            label6.Text = S.Get(96, "Bottom:");
            label4.Text = S.Get(94, "Height:");
            label3.Text = S.Get(93, "Width:");
            Text = S.Get(160, "Preview Window Size");
        }

        protected void UpdateFields()
        {
            // A counter is used instead of a flag, so nested calls only clear the guard when the
            // outermost call ends.
            mInUpdate++;
            try
            {
                mTop.Value = DesktopBounds.Top;
                mLeft.Value = DesktopBounds.Left;

                mWidth.Value = DesktopBounds.Width;
                mHeight.Value = DesktopBounds.Height;

                var screen = Screen.FromControl(this);

                // Right and Bottom are gaps to the working area's edges. For example, with the
                // area's right edge at 1920 and the window's right edge at 1500, Right is 420.
                var right = screen.WorkingArea.Right - DesktopBounds.Right;
                mRight.Value = right;

                var bottom = screen.WorkingArea.Bottom - DesktopBounds.Bottom;
                mBottom.Value = bottom;
            }
            catch (Exception) {}
            mInUpdate--;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            UpdateFields();
            base.OnLocationChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            UpdateFields();
            base.OnSizeChanged(e);
        }

        protected override void OnValueChanged(Control c)
        {
            // Edits caused by UpdateFields are ignored here.
            if (mInUpdate > 0) return;

            var bounds = DesktopBounds;
            var workingArea = Screen.FromControl(this).WorkingArea;

            if (c == mLeft) bounds.X = mLeft.PixelValue;
            if (c == mTop) bounds.Y = mTop.PixelValue;
            if (c == mWidth) bounds.Width = mWidth.PixelValue;
            if (c == mHeight) bounds.Height = mHeight.PixelValue;

            if (c == mRight)
            {
                var screen = Screen.FromControl(this);
                // Right moves the window without resizing it. With the area's right edge at 1920,
                // a width of 400 and Right of 100, X becomes 1920 - 500 = 1420.
                bounds.X = screen.WorkingArea.Right - (bounds.Width + mRight.PixelValue);
            }

            if (c == mBottom)
            {
                var screen = Screen.FromControl(this);
                bounds.Y = screen.WorkingArea.Bottom - (bounds.Height + mBottom.PixelValue);
            }

            // Size is clamped before position, so the later position fixes use a size that already
            // fits.
            if (bounds.Width > workingArea.Width) 
            {
                mWidth.Value = new Value(workingArea.Width, Unit.Pixel);
                bounds.Width = workingArea.Width;
            }

            if (bounds.Height > workingArea.Height) 
            {
                mHeight.Value = new Value(workingArea.Height, Unit.Pixel);
                bounds.Height = workingArea.Height;
            }

            if (bounds.X < workingArea.X) 
            {
                mLeft.Value = new Value(workingArea.X, Unit.Pixel);
                mRight.Value = new Value(0, Unit.Pixel);
                bounds.X = workingArea.X;
            }

            if (bounds.Y < workingArea.Y) 
            {
                mTop.Value = new Value(workingArea.Y, Unit.Pixel);
                mBottom.Value = new Value(0, Unit.Pixel);
                bounds.Y = workingArea.Y;
            }

            // A top edge below the working area is pulled back so that the window sits on the
            // bottom edge. For example, with a bottom of 1040 and a height of 300, Y becomes 740.
            if (bounds.Y > workingArea.Bottom)
            {
                mTop.Value = new Value(workingArea.Bottom - bounds.Height, Unit.Pixel);
                bounds.Y = workingArea.Bottom - bounds.Height;
            }

            if (bounds.X > workingArea.Right)
            {
                mLeft.Value = new Value(workingArea.Right - bounds.Width, Unit.Pixel);
                bounds.X = workingArea.Right - bounds.Width;
            }

            // Setting DesktopBounds raises the location and size changes, which refresh every
            // field through UpdateFields. Skipping the assignment when nothing changed avoids that
            // extra round.
            if (!DesktopBounds.Equals(bounds))
            {
                DesktopBounds = bounds;
            }
        }

        protected override void OnAcceptInput(EventArgs e)
        {
            base.OnAcceptInput(e);
        }

        protected override void OnDialogInit(EventArgs e)
        {
            base.OnDialogInit(e);
            // With null, no field matches, so only the clamping runs and the window is pulled into
            // the working area when the dialog opens.
            OnValueChanged(null);
        }

        protected override void OnDialogVisible(EventArgs e)
        {
            base.OnDialogVisible(e);
        }

        protected override void OnValidateInput(CancelEventArgs e)
        {
            base.OnValidateInput(e);
        }

    }
}
