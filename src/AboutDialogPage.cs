/*
 * Lets the user include an About image in the output, pick an image file for it, or reset it, and
 * shows a preview of the result. A picked file becomes a PNG base64 string that RunOperation
 * stores under the key "innerText_WebHelpOptions_AboutBox". When that stored value changes,
 * OnSetPath updates the preview, and LoadFromPropertyBag does the same when the page loads. Both
 * SetPreview overloads treat null as "no custom image" and show the skin file's default About
 * image instead.
 */
using System;
using System.Windows.Forms;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultMdiEditorApi;

namespace TELTATRO.CatapultSkinEditorKit
{
    public partial class AboutDialogPage : Dialog
    {
        /// <summary>
        /// Semicolon-separated extensions that Url.ExtensionListToPatternList turns into the
        /// open-file filter patterns.
        /// </summary>
        private string mImageExtensions = "png;bmp;jpg;jpeg;tif;tiff;gif";

        public AboutDialogPage()
        {
            this.InitializeComponent();
        }

        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();
            this.sync_attribute_EnableAboutBox.Text = S.Get(15, "Include About in output");
            this.label3.Text = S.Get(16, "Preview:");
            this.button1.Text = S.Get(23, "Browse...");
            this.button2.Text = S.Get(25, "Reset");
            this.Text = S.Get(28, "About");
        }

        private CatapultSkinFile SkinFile
        {
            // Throws InvalidCastException if the caller editor is not a CatapultSkinEditor, and
            // NullReferenceException if FindCallerEditor returns null.
            get { return ((CatapultSkinEditor)this.FindCallerEditor()).SkinFile; }
        }

        protected override void OnDialogInit(EventArgs e)
        {
            base.OnDialogInit(e);
        }

        protected override void OnDialogVisible(EventArgs e)
        {
            base.OnDialogVisible(e);
        }

        protected override void OnAcceptInput(EventArgs e)
        {
            base.OnAcceptInput(e);
        }

        protected override void OnUpdateUI(Control c)
        {
            // The Browse and Reset buttons and the preview follow the checkbox, so the image can
            // only be changed while the About box is included.
            this.button1.Enabled = this.sync_attribute_EnableAboutBox.Checked;
            this.button2.Enabled = this.sync_attribute_EnableAboutBox.Checked;
            this.label3.Enabled = this.sync_attribute_EnableAboutBox.Checked;
            this.mImagePanel.Enabled = this.sync_attribute_EnableAboutBox.Checked;
            base.OnUpdateUI(c);
        }

        protected override bool OnControlClicked(Control c)
        {

            if (c == this.button1)
            {
                var source = PickImage();
                if (source != null)
                {
                    // The picked file is shown in mImage, and the returned PNG base64 string is
                    // what gets stored.
                    string base64 = this.SetControlBitmap(this.mImage, source, System.Drawing.Imaging.ImageFormat.Png);
                    // The key joins the three path parts that OnSetPath checks with underscores.
                    this.RunOperation("innerText_WebHelpOptions_AboutBox", base64, S.Get(38, "Select About Image"));
                }
                // Returns true even when the user cancels, so the base class does not handle this
                // click as well.
                return true;
            }
            else if (c == this.button2)
            {
                // The preview shows the default image first, then the stored value is cleared to
                // null.
                this.SetPreview((IUrl)null);
                this.RunOperation("innerText_WebHelpOptions_AboutBox", null, S.Get(39, "Reset About Image"));
                return true;
            }

            return base.OnControlClicked(c);
        }

        private IUrl PickImage()
        {
            // Choose source file
            var ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.RestoreDirectory = true;
            ofd.Filter = "";
            // Filter starts empty, so it holds exactly one "Image Files" entry built from
            // mImageExtensions.
            ofd.Filter += string.Format(S.Get(89, "Image Files ({0})|{0}"), Url.ExtensionListToPatternList(this.mImageExtensions));
            using (ofd)
            {
                Dialog.RestoreNamedFileDialog(ofd, "AboutBoxImage");
                var dialogResult = ofd.ShowDialog();
                // The dialog state is stored under "AboutBoxImage" whether or not the user
                // confirmed.
                Dialog.StoreNamedFileDialog(ofd, "AboutBoxImage");
                if (dialogResult != DialogResult.OK)
                {
                    return null;
                }
                return new Url(ofd.FileName);
            }
        }

        protected override void OnSetPath(PropertyPath path, object val)
        {
            // Only the first three parts are compared, so a longer path with this prefix also goes
            // to the preview.
            if (path.TryGetAt(0) == "innerText" && path.TryGetAt(1) == "WebHelpOptions" && path.TryGetAt(2) == "AboutBox")
            {
                // A null value falls back to the default image, and a value that is not a string
                // throws on the cast.
                SetPreview((String)val);
                return;
            }
            base.OnSetPath(path, val);
        }

        protected override void LoadFromPropertyBag(PropertyBag bag)
        {
            base.LoadFromPropertyBag(bag);
            // This reads the same key that RunOperation writes and SaveToPropertyBag copies.
            String bitmapBase64 = (String)bag["innerText_WebHelpOptions_AboutBox"];
            this.SetPreview(bitmapBase64);
        }

        public override void SaveToPropertyBag(PropertyBag bag)
        {
            base.SaveToPropertyBag(bag);
            // The bag gets the stored image as it is (null after a reset), not the preview, which
            // shows the default image then.
            bag["innerText_WebHelpOptions_AboutBox"] = this.RootDialog.PropertyBag["innerText_WebHelpOptions_AboutBox"];
        }

        /// <summary>
        /// If both the given url and the skin's default are null, the preview keeps whatever it
        /// showed before.
        /// </summary>
        private void SetPreview(IUrl url)
        {
            if (url == null)
            {
                url = SkinFile.DefaultAboutImage;
            }
            if (url != null)
            {
                this.SetControlBitmap(this.mImage, url, System.Drawing.Imaging.ImageFormat.Gif);
            }
        }

        /// <summary>
        /// Non-null strings are shown as they are, and null shows the default image.
        /// </summary>
        private void SetPreview(string base64)
        {
            if (base64 == null)
            {
                this.SetPreview((IUrl)null);
                return;
            }
            this.SetControlBitmapString(this.mImage, base64);
        }
    }
}
