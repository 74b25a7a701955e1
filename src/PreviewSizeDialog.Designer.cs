namespace TELTATRO.CatapultSkinEditorKit
{
    partial class PreviewSizeDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mOK = new System.Windows.Forms.Button();
            this.mCancel = new System.Windows.Forms.Button();
            this.mLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mTop = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.mHeight = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.mWidth = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mLeft = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.mRight = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.mBottom = new TELTATRO.ControlsKit.CssNumericUpDown(true);
            this.SuspendLayout();
            // 
            // mOK
            // 
            this.mOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOK.Location = new System.Drawing.Point(180, 272);
            this.mOK.Name = "mOK";
            this.mOK.Size = new System.Drawing.Size(75, 23);
            this.mOK.TabIndex = 0;
            this.mOK.Text = "OK";
            // 
            // mCancel
            // 
            this.mCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancel.Location = new System.Drawing.Point(262, 272);
            this.mCancel.Name = "mCancel";
            this.mCancel.Size = new System.Drawing.Size(75, 23);
            this.mCancel.TabIndex = 1;
            this.mCancel.Text = "Cancel";
            // 
            // mLabel
            // 
            this.mLabel.Location = new System.Drawing.Point(13, 13);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(155, 51);
            this.mLabel.TabIndex = 2;
            this.mLabel.Text = "Resize this dialog to set the window size and position";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 25);
            this.label1.TabIndex = 3;
            this.label1.Text = "Top:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "Left:";
            // 
            // mTop
            // 
            this.mTop.AltHotImage = null;
            this.mTop.AlwaysUseAltHotState = false;
            this.mTop.BackColor = System.Drawing.Color.White;
            this.mTop.BorderColor = System.Drawing.Color.LightGray;
            this.mTop.BorderWidth = 1;
            this.mTop.ButtonWidth = 32;
            this.mTop.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mTop.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mTop.DisabledImage = null;
            this.mTop.EnableSetButton = false;
            this.mTop.HotImage = null;
            this.mTop.Image = null;
            this.mTop.ImageIndex = 0;
            this.mTop.ImageList = null;
            this.mTop.IncludeCentimeter = true;
            this.mTop.IncludeDefault = false;
            this.mTop.IncludeFontHeights = true;
            this.mTop.IncludeInch = true;
            this.mTop.IncludeLengths = true;
            this.mTop.IncludeMillimeter = true;
            this.mTop.IncludeNumber = false;
            this.mTop.IncludePercentage = false;
            this.mTop.IncludePica = true;
            this.mTop.IncludePixel = true;
            this.mTop.IncludePoint = true;
            this.mTop.IncludeViewportUnits = true;
            this.mTop.IsComposited = false;
            this.mTop.Location = new System.Drawing.Point(60, 67);
            this.mTop.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mTop.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mTop.MinimumSize = new System.Drawing.Size(40, 21);
            this.mTop.Name = "mTop";
            this.mTop.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mTop.PixelValue = 0;
            this.mTop.Property = null;
            this.mTop.SetButtonAltHotImage = null;
            this.mTop.SetButtonDisabledImage = null;
            this.mTop.SetButtonHotImage = null;
            this.mTop.SetButtonImage = null;
            this.mTop.Size = new System.Drawing.Size(93, 21);
            this.mTop.TabIndex = 6;
            this.mTop.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mTop.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mTop.UseAltHotState = true;
            this.mTop.UseSharedToolTip = false;
            this.mTop.Value = "0px";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 25);
            this.label7.TabIndex = 17;
            this.label7.Text = "Right:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 25);
            this.label6.TabIndex = 16;
            this.label6.Text = "Bottom:";
            // 
            // mHeight
            // 
            this.mHeight.AltHotImage = null;
            this.mHeight.AlwaysUseAltHotState = false;
            this.mHeight.BackColor = System.Drawing.Color.White;
            this.mHeight.BorderColor = System.Drawing.Color.LightGray;
            this.mHeight.BorderWidth = 1;
            this.mHeight.ButtonWidth = 32;
            this.mHeight.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mHeight.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mHeight.DisabledImage = null;
            this.mHeight.EnableSetButton = false;
            this.mHeight.HotImage = null;
            this.mHeight.Image = null;
            this.mHeight.ImageIndex = 0;
            this.mHeight.ImageList = null;
            this.mHeight.IncludeCentimeter = true;
            this.mHeight.IncludeDefault = false;
            this.mHeight.IncludeFontHeights = true;
            this.mHeight.IncludeInch = true;
            this.mHeight.IncludeLengths = true;
            this.mHeight.IncludeMillimeter = true;
            this.mHeight.IncludeNumber = false;
            this.mHeight.IncludePercentage = false;
            this.mHeight.IncludePica = true;
            this.mHeight.IncludePixel = true;
            this.mHeight.IncludePoint = true;
            this.mHeight.IncludeViewportUnits = true;
            this.mHeight.IsComposited = false;
            this.mHeight.Location = new System.Drawing.Point(60, 161);
            this.mHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mHeight.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mHeight.MinimumSize = new System.Drawing.Size(40, 21);
            this.mHeight.Name = "mHeight";
            this.mHeight.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mHeight.PixelValue = 0;
            this.mHeight.Property = null;
            this.mHeight.SetButtonAltHotImage = null;
            this.mHeight.SetButtonDisabledImage = null;
            this.mHeight.SetButtonHotImage = null;
            this.mHeight.SetButtonImage = null;
            this.mHeight.Size = new System.Drawing.Size(93, 21);
            this.mHeight.TabIndex = 22;
            this.mHeight.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mHeight.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mHeight.UseAltHotState = true;
            this.mHeight.UseSharedToolTip = false;
            this.mHeight.Value = "0px";
            // 
            // mWidth
            // 
            this.mWidth.AltHotImage = null;
            this.mWidth.AlwaysUseAltHotState = false;
            this.mWidth.BackColor = System.Drawing.Color.White;
            this.mWidth.BorderColor = System.Drawing.Color.LightGray;
            this.mWidth.BorderWidth = 1;
            this.mWidth.ButtonWidth = 32;
            this.mWidth.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mWidth.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mWidth.DisabledImage = null;
            this.mWidth.EnableSetButton = false;
            this.mWidth.HotImage = null;
            this.mWidth.Image = null;
            this.mWidth.ImageIndex = 0;
            this.mWidth.ImageList = null;
            this.mWidth.IncludeCentimeter = true;
            this.mWidth.IncludeDefault = false;
            this.mWidth.IncludeFontHeights = true;
            this.mWidth.IncludeInch = true;
            this.mWidth.IncludeLengths = true;
            this.mWidth.IncludeMillimeter = true;
            this.mWidth.IncludeNumber = false;
            this.mWidth.IncludePercentage = false;
            this.mWidth.IncludePica = true;
            this.mWidth.IncludePixel = true;
            this.mWidth.IncludePoint = true;
            this.mWidth.IncludeViewportUnits = true;
            this.mWidth.IsComposited = false;
            this.mWidth.Location = new System.Drawing.Point(60, 134);
            this.mWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mWidth.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mWidth.MinimumSize = new System.Drawing.Size(40, 21);
            this.mWidth.Name = "mWidth";
            this.mWidth.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mWidth.PixelValue = 0;
            this.mWidth.Property = null;
            this.mWidth.SetButtonAltHotImage = null;
            this.mWidth.SetButtonDisabledImage = null;
            this.mWidth.SetButtonHotImage = null;
            this.mWidth.SetButtonImage = null;
            this.mWidth.Size = new System.Drawing.Size(93, 21);
            this.mWidth.TabIndex = 21;
            this.mWidth.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mWidth.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mWidth.UseAltHotState = true;
            this.mWidth.UseSharedToolTip = false;
            this.mWidth.Value = "0px";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 25);
            this.label4.TabIndex = 20;
            this.label4.Text = "Height:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 25);
            this.label3.TabIndex = 19;
            this.label3.Text = "Width:";
            // 
            // mLeft
            // 
            this.mLeft.AltHotImage = null;
            this.mLeft.AlwaysUseAltHotState = false;
            this.mLeft.BackColor = System.Drawing.Color.White;
            this.mLeft.BorderColor = System.Drawing.Color.LightGray;
            this.mLeft.BorderWidth = 1;
            this.mLeft.ButtonWidth = 32;
            this.mLeft.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mLeft.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mLeft.DisabledImage = null;
            this.mLeft.EnableSetButton = false;
            this.mLeft.HotImage = null;
            this.mLeft.Image = null;
            this.mLeft.ImageIndex = 0;
            this.mLeft.ImageList = null;
            this.mLeft.IncludeCentimeter = true;
            this.mLeft.IncludeDefault = false;
            this.mLeft.IncludeFontHeights = true;
            this.mLeft.IncludeInch = true;
            this.mLeft.IncludeLengths = true;
            this.mLeft.IncludeMillimeter = true;
            this.mLeft.IncludeNumber = false;
            this.mLeft.IncludePercentage = false;
            this.mLeft.IncludePica = true;
            this.mLeft.IncludePixel = true;
            this.mLeft.IncludePoint = true;
            this.mLeft.IncludeViewportUnits = true;
            this.mLeft.IsComposited = false;
            this.mLeft.Location = new System.Drawing.Point(60, 94);
            this.mLeft.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mLeft.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mLeft.MinimumSize = new System.Drawing.Size(40, 21);
            this.mLeft.Name = "mLeft";
            this.mLeft.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mLeft.PixelValue = 0;
            this.mLeft.Property = null;
            this.mLeft.SetButtonAltHotImage = null;
            this.mLeft.SetButtonDisabledImage = null;
            this.mLeft.SetButtonHotImage = null;
            this.mLeft.SetButtonImage = null;
            this.mLeft.Size = new System.Drawing.Size(93, 21);
            this.mLeft.TabIndex = 18;
            this.mLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mLeft.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mLeft.UseAltHotState = true;
            this.mLeft.UseSharedToolTip = false;
            this.mLeft.Value = "0px";
            // 
            // mRight
            // 
            this.mRight.AltHotImage = null;
            this.mRight.AlwaysUseAltHotState = false;
            this.mRight.BackColor = System.Drawing.Color.White;
            this.mRight.BorderColor = System.Drawing.Color.LightGray;
            this.mRight.BorderWidth = 1;
            this.mRight.ButtonWidth = 32;
            this.mRight.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mRight.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mRight.DisabledImage = null;
            this.mRight.EnableSetButton = false;
            this.mRight.HotImage = null;
            this.mRight.Image = null;
            this.mRight.ImageIndex = 0;
            this.mRight.ImageList = null;
            this.mRight.IncludeCentimeter = true;
            this.mRight.IncludeDefault = false;
            this.mRight.IncludeFontHeights = true;
            this.mRight.IncludeInch = true;
            this.mRight.IncludeLengths = true;
            this.mRight.IncludeMillimeter = true;
            this.mRight.IncludeNumber = false;
            this.mRight.IncludePercentage = false;
            this.mRight.IncludePica = true;
            this.mRight.IncludePixel = true;
            this.mRight.IncludePoint = true;
            this.mRight.IncludeViewportUnits = true;
            this.mRight.IsComposited = false;
            this.mRight.Location = new System.Drawing.Point(60, 226);
            this.mRight.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.mRight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mRight.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mRight.MinimumSize = new System.Drawing.Size(40, 21);
            this.mRight.Name = "mRight";
            this.mRight.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mRight.PixelValue = 0;
            this.mRight.Property = null;
            this.mRight.SetButtonAltHotImage = null;
            this.mRight.SetButtonDisabledImage = null;
            this.mRight.SetButtonHotImage = null;
            this.mRight.SetButtonImage = null;
            this.mRight.Size = new System.Drawing.Size(93, 21);
            this.mRight.TabIndex = 24;
            this.mRight.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mRight.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mRight.UseAltHotState = true;
            this.mRight.UseSharedToolTip = false;
            this.mRight.Value = "0px";
            // 
            // mBottom
            // 
            this.mBottom.AltHotImage = null;
            this.mBottom.AlwaysUseAltHotState = false;
            this.mBottom.BackColor = System.Drawing.Color.White;
            this.mBottom.BorderColor = System.Drawing.Color.LightGray;
            this.mBottom.BorderWidth = 1;
            this.mBottom.ButtonWidth = 32;
            this.mBottom.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mBottom.DefaultUnit = TELTATRO.CoreKit.Unit.Pixel;
            this.mBottom.DisabledImage = null;
            this.mBottom.EnableSetButton = false;
            this.mBottom.HotImage = null;
            this.mBottom.Image = null;
            this.mBottom.ImageIndex = 0;
            this.mBottom.ImageList = null;
            this.mBottom.IncludeCentimeter = true;
            this.mBottom.IncludeDefault = false;
            this.mBottom.IncludeFontHeights = true;
            this.mBottom.IncludeInch = true;
            this.mBottom.IncludeLengths = true;
            this.mBottom.IncludeMillimeter = true;
            this.mBottom.IncludeNumber = false;
            this.mBottom.IncludePercentage = false;
            this.mBottom.IncludePica = true;
            this.mBottom.IncludePixel = true;
            this.mBottom.IncludePoint = true;
            this.mBottom.IncludeViewportUnits = true;
            this.mBottom.IsComposited = false;
            this.mBottom.Location = new System.Drawing.Point(60, 199);
            this.mBottom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.mBottom.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mBottom.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.mBottom.MinimumSize = new System.Drawing.Size(40, 21);
            this.mBottom.Name = "mBottom";
            this.mBottom.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.mBottom.PixelValue = 0;
            this.mBottom.Property = null;
            this.mBottom.SetButtonAltHotImage = null;
            this.mBottom.SetButtonDisabledImage = null;
            this.mBottom.SetButtonHotImage = null;
            this.mBottom.SetButtonImage = null;
            this.mBottom.Size = new System.Drawing.Size(93, 21);
            this.mBottom.TabIndex = 23;
            this.mBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.mBottom.Unit = TELTATRO.CoreKit.Unit.Pixel;
            this.mBottom.UseAltHotState = true;
            this.mBottom.UseSharedToolTip = false;
            this.mBottom.Value = "0px";
            // 
            // PreviewSizeDialog
            // 
            this.AcceptButton = this.mOK;
            this.CancelButton = this.mCancel;
            this.ClientSize = new System.Drawing.Size(349, 307);
            this.Controls.Add(this.mRight);
            this.Controls.Add(this.mBottom);
            this.Controls.Add(this.mHeight);
            this.Controls.Add(this.mWidth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mLeft);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mTop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mCancel);
            this.Controls.Add(this.mOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 300);
            this.Name = "PreviewSizeDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Preview Window Size";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button mOK;
        private System.Windows.Forms.Button mCancel;
        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TELTATRO.ControlsKit.CssNumericUpDown mTop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private TELTATRO.ControlsKit.CssNumericUpDown mHeight;
        private TELTATRO.ControlsKit.CssNumericUpDown mWidth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private TELTATRO.ControlsKit.CssNumericUpDown mLeft;
        private TELTATRO.ControlsKit.CssNumericUpDown mRight;
        private TELTATRO.ControlsKit.CssNumericUpDown mBottom;
    }
}
