namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class AboutDialogPage
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.sync_attribute_EnableAboutBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.mImagePanel = new System.Windows.Forms.Panel();
            this.mImage = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.mImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.mImage).BeginInit();
            this.SuspendLayout();
            // 
            // sync_attribute_EnableAboutBox
            // 
            this.sync_attribute_EnableAboutBox.AutoSize = true;
            this.sync_attribute_EnableAboutBox.Location = new System.Drawing.Point(12, 12);
            this.sync_attribute_EnableAboutBox.Name = "sync_attribute_EnableAboutBox";
            this.sync_attribute_EnableAboutBox.Size = new System.Drawing.Size(136, 17);
            this.sync_attribute_EnableAboutBox.TabIndex = 0;
            this.sync_attribute_EnableAboutBox.Text = "Include About in output";
            this.sync_attribute_EnableAboutBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Preview:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Browse...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // mImagePanel
            // 
            this.mImagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mImagePanel.AutoScroll = true;
            this.mImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mImagePanel.Controls.Add(this.mImage);
            this.mImagePanel.Location = new System.Drawing.Point(12, 95);
            this.mImagePanel.MinimumSize = new System.Drawing.Size(353, 221);
            this.mImagePanel.Name = "mImagePanel";
            this.mImagePanel.Size = new System.Drawing.Size(353, 221);
            this.mImagePanel.TabIndex = 4;
            // 
            // mImage
            // 
            this.mImage.Location = new System.Drawing.Point(3, 3);
            this.mImage.Name = "mImage";
            this.mImage.Size = new System.Drawing.Size(104, 62);
            this.mImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mImage.TabIndex = 0;
            this.mImage.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(114, 44);
            this.button2.Name = "mChooseTouchIcon";
            this.button2.Size = new System.Drawing.Size(96, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Reset";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // AboutDialogPage
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(350, 320);
            this.ClientSize = new System.Drawing.Size(377, 328);
            this.Controls.Add(this.sync_attribute_EnableAboutBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.mImagePanel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "AboutDialogPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "About";
            this.mImagePanel.ResumeLayout(false);
            this.mImagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.mImage).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel mImagePanel;
        private System.Windows.Forms.PictureBox mImage;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox sync_attribute_EnableAboutBox;
    }
}
