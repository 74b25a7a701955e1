namespace TELTATRO.CatapultSkinEditorKit
{
  partial class StylesDialogPage
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private System.Windows.Forms.ListBox mProxy;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.mProxy = new System.Windows.Forms.ListBox();
      this.customSplitContainer1 = new TELTATRO.AppKit.CustomSplitContainer();
      this.mPreviewPicture = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.customSplitContainer1)).BeginInit();
      this.customSplitContainer1.Panel1.SuspendLayout();
      this.customSplitContainer1.Panel2.SuspendLayout();
      this.customSplitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mPreviewPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // mProxy
      // 
      this.mProxy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mProxy.FormattingEnabled = true;
      this.mProxy.Location = new System.Drawing.Point(0, 0);
      this.mProxy.Name = "mProxy";
      this.mProxy.Size = new System.Drawing.Size(536, 178);
      this.mProxy.TabIndex = 0;
      // 
      // customSplitContainer1
      // 
      this.customSplitContainer1.AutoChangeLayout = false;
      this.customSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.customSplitContainer1.Location = new System.Drawing.Point(0, 0);
      this.customSplitContainer1.Name = "customSplitContainer1";
      this.customSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // customSplitContainer1.Panel1
      // 
      this.customSplitContainer1.Panel1.Controls.Add(this.mProxy);
      // 
      // customSplitContainer1.Panel2
      // 
      this.customSplitContainer1.Panel2.AutoScroll = true;
      this.customSplitContainer1.Panel2.Controls.Add(this.mPreviewPicture);
      this.customSplitContainer1.RegistryName = null;
      this.customSplitContainer1.Size = new System.Drawing.Size(536, 369);
      this.customSplitContainer1.SplitterDistance = 178;
      this.customSplitContainer1.TabIndex = 1;
      // 
      // mPreviewPicture
      // 
      this.mPreviewPicture.Location = new System.Drawing.Point(0, 0);
      this.mPreviewPicture.Name = "mPreviewPicture";
      this.mPreviewPicture.Padding = new System.Windows.Forms.Padding(12);
      this.mPreviewPicture.Size = new System.Drawing.Size(392, 154);
      this.mPreviewPicture.TabIndex = 0;
      this.mPreviewPicture.TabStop = false;
      // 
      // StylesDialogPage
      // 
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(414, 336);
      this.ClientSize = new System.Drawing.Size(536, 369);
      this.Controls.Add(this.customSplitContainer1);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(100, 100);
      this.Name = "StylesDialogPage";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Styles";
      this.customSplitContainer1.Panel1.ResumeLayout(false);
      this.customSplitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.customSplitContainer1)).EndInit();
      this.customSplitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mPreviewPicture)).EndInit();
      this.ResumeLayout(false);

    }

    private TELTATRO.AppKit.CustomSplitContainer customSplitContainer1;
    private System.Windows.Forms.PictureBox mPreviewPicture;
    #endregion
  }
}
