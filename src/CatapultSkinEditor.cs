/*
 * Provides the editing surface for one skin document: a properties dialog whose pages depend on
 * the skin type and component type, a styles view model, and toolbar commands that preview the
 * skin or add and remove style classes. OnOpened wraps the loaded XML in a CatapultSkinFile,
 * strips comment-pane settings and exports images to a temporary folder. Only after that do
 * property pages, the styles view and previews read SkinFile. Save folds per-language string
 * stylesheets into the document, and each preview compiles a cloned copy inside a throwaway
 * project. Renames of files outside the editor are pushed into the document, the undo and redo
 * history and the dialog's property bag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TELTATRO.CatapultProjectKit;
using TELTATRO.XmlKit;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.CatapultMdiEditorApi;
using System.Windows.Forms;
using TELTATRO.XmlStylesKit;
using TELTATRO.CatapultCompilerKit;
using TELTATRO.CatapultCompilerKit.Extensions;
using TELTATRO.CommonInterfacesKit;
using TELTATRO.CssKit;
using System.ComponentModel;
using System.Xml;
using TELTATRO.XmlStylesEditorKit;

using System.Threading.Tasks;



namespace TELTATRO.CatapultSkinEditorKit
{
    /// <summary>
    /// Opens skin files inside the properties editor framework and routes its own commands through
    /// OnCommand, OnUpdateCommand and OnCommandAsync. It also implements IHyperlinkProvider by
    /// passing every hyperlink request to the service provider, so link pickers on skin pages reach
    /// the host's pickers.
    /// </summary>
    public class CatapultSkinEditor : PropertiesEditor, IHyperlinkProvider
    {
        /// <summary>
        /// Set once by the constructor. It serves as the project for new CatapultSkinFile wrappers,
        /// as the language source for previews and as the location of the master and branding CSS.
        /// </summary>
        private CatapultProject mProject = null;
        /// <summary>
        /// Second half of TypeLabel; it stays fixed for the editor's lifetime.
        /// </summary>
        private string mTypeLabelSuffix = S.Get(156, "Skin Editor");
        /// <summary>
        /// Stays null until OnOpened derives it from the skin and component type, so until then
        /// TypeLabel shows only the suffix after a leading space.
        /// </summary>
        private string mTypeLabelPrefix = null;
        public CatapultProject Project
        {
            get
            {
                return this.mProject;
            }
        }

        /// <summary>
        /// Update handler for the first preview command. The command only appears for WebHelp,
        /// WebHelpMobile and WebHelpOnline skins, and it is enabled whenever a skin file is loaded.
        /// </summary>
        protected bool OnUpdateMiscSkinPreviewAsWebHelpCommand(CommandContext cc)
        {
            // Visibility rather than enabled state filters by skin type, so the toolbar only shows
            // the preview buttons that fit the open skin.
            cc.Visible = SkinFile != null && (SkinFile.SkinType == SkinType.WebHelp || SkinFile.SkinType == SkinType.WebHelpMobile || SkinFile.SkinType == SkinType.WebHelpOnline);
            cc.Enabled = SkinFile != null;
            return true;
        }

        /// <summary>
        /// Runs the preview under the "WebHelp" target name. The task result is always true, so the
        /// command counts as handled even when the preview fails.
        /// </summary>
        protected async Task<bool> OnMiscSkinPreviewAsWebHelpCommandAsync(CommandContext cc)
        {
            await PreviewTargetAsync("WebHelp");
            return true;
        }

        /// <summary>
        /// Shows the "HTML5" preview only for HTML5 skins; it is enabled whenever a skin file is
        /// loaded.
        /// </summary>
        protected bool OnUpdateMiscSkinPreviewAsWebHelp2Command(CommandContext cc)
        {
            cc.Visible = SkinFile != null && SkinFile.SkinType == SkinType.HTML5;
            cc.Enabled = SkinFile != null;
            return true;
        }

        /// <summary>
        /// The "HTML5" target is the one PreviewTargetAsync treats as IsWebHelp2, which adds
        /// localized strings to the cloned skin.
        /// </summary>
        protected async Task<bool> OnMiscSkinPreviewAsWebHelp2CommandAsync(CommandContext cc)
        {
            await PreviewTargetAsync("HTML5");
            return true;
        }

        /// <summary>
        /// Shows the mobile preview only for skins of type Mobile, not for WebHelpMobile skins,
        /// which fall under the first preview command.
        /// </summary>
        protected bool OnUpdateMiscSkinPreviewAsWebHelpMobileCommand(CommandContext cc)
        {
            cc.Visible = SkinFile != null && SkinFile.SkinType == SkinType.Mobile;
            cc.Enabled = SkinFile != null;
            return true;
        }

        /// <summary>
        /// Previews under the "WebHelpMobile" target, whose Type attribute PreviewTargetAsync swaps
        /// while the compiler is created.
        /// </summary>
        protected async Task<bool> OnMiscSkinPreviewAsWebHelpMobileCommandAsync(CommandContext cc)
        {
            await PreviewTargetAsync("WebHelpMobile");
            return true;
        }

        /// <summary>
        /// Offers the "HtmlHelp" preview for WebHelp and FlashHelp skins only.
        /// </summary>
        protected bool OnUpdateMiscSkinPreviewAsHtmlHelpCommand(CommandContext cc)
        {
            cc.Visible = SkinFile != null && (SkinFile.SkinType == SkinType.WebHelp || SkinFile.SkinType == SkinType.FlashHelp);
            cc.Enabled = SkinFile != null;
            return true;
        }

        protected async Task<bool> OnMiscSkinPreviewAsHtmlHelpCommandAsync(CommandContext cc)
        {
            await PreviewTargetAsync("HtmlHelp");
            return true;
        }

        /// <summary>
        /// Builds preview output for the named target from the current editor state and opens the
        /// result. It saves pending changes first and returns false if that save fails. The compile
        /// then runs against a new in-memory project holding a deep clone of the skin document, so
        /// the editor's own document is never altered. A compile failure is reported to the user
        /// but still yields true.
        /// </summary>
        protected async Task<bool> PreviewTargetAsync(string targetName)
        {
            // Modified counts pending changes (OnOpened sets it to the number of migrations it
            // made), so any positive value forces a save before the preview reads the skin.
            if (Modified > 0)
            {
                if (!Save())
                    return false;
            }

            // A fresh project per preview keeps preview-only settings such as language and target
            // type away from the open project.
            CatapultProject project = new CatapultProject();
            // The temporary skin is placed in the project data folder under the root of the
            // application's primary editor, not under mProject.
            IUrl skinDirectory = TELTATRO.AppKit.Application.Shared.PrimaryEditor.ProjectRootUrl.AddFolder(CatapultProject.ProjectDataFolderName);
            CatapultSkinFile tempSkinFile = new CatapultSkinFile(project, skinDirectory);
            tempSkinFile.Document = (XmlDocument)this.Document.CloneNode(true);   // loads skin properties from the open editor as well as guided help xml styles
            // Called after the cloned skin is attached to the preview project and before the
            // target is loaded from it.
            project.LoadNewPreview();
            project.SetProjectProperty("xml:lang", Project.Language);
            // The preview uses the open project's language, set as the xml:lang project property
            // before the target is loaded.
            CatapultTargetFile previewTarget = project.LoadTarget(targetName);

            string typeAttribute = null;
            // For the HTML5 target the per-language string stylesheets are written into a further
            // clone, as Save would do; the other targets use the clone unchanged.
            if (previewTarget.IsWebHelp2)
            {
                tempSkinFile.Document = PreviewHTML5Stylesheet((XmlDocument)tempSkinFile.Document.Clone());  // skin properties are already transfered, just do localizations
            }
            // For the mobile target the document's Type is set to WebHelpMobileAdvanced and the
            // old value is kept in typeAttribute. CreateCompiler then sees the advanced type, and
            // the original is restored right after.
            if (previewTarget.IsWebHelpMobile)
            {
                // typeAttribute stays null for every other target, and that null later tells the
                // restore step to do nothing.
                typeAttribute = XmlNodeWrapper.GetAttributeString(previewTarget.Document.DocumentElement, "Type");
                XmlNodeWrapper.SetAttributeString(previewTarget.Document.DocumentElement, "Type", "WebHelpMobileAdvanced");
            }

            // The compiler is disposed when the using block ends, and both return paths run inside
            // it.
            using (ITargetCompiler compiler = TargetCompiler.CreateCompiler(previewTarget))
            {
                // Restores the original Type as soon as the compiler exists, so the target
                // document returns to its loaded state for the rest of the preview.
                if (typeAttribute != null)
                    XmlNodeWrapper.SetAttributeString(previewTarget.Document.DocumentElement, "Type", typeAttribute);

                // Passes the bounds of the screen showing this editor to the compiler.
                compiler.CurrentScreenBounds = Screen.FromControl(this).Bounds;
                compiler.PreviewSkin = tempSkinFile;
                // The computed body style of the project's master and branding CSS supplies values
                // for CSS variables in the preview skin's stylesheet; the step is skipped when the
                // skin has no stylesheet.
                if (compiler.PreviewSkin != null && compiler.PreviewSkin.Stylesheet != null)
                {
                    compiler.PreviewSkin.Stylesheet.CssVariableProvider = CssComputedStyle;

                }
                // Asks the compile to resolve CSS variables for this target, backed by the
                // provider assigned above.
                previewTarget.ResolveCssVariables = true;

                // A failed compile is formatted with the compiler's last exception text and
                // reported. No output is opened, yet true is still returned.
                if (!await compiler.TryCompileAsync())
                {
                    UA.Format(S.Get(155, "Failed to generate preview output [{0}]"), compiler.LastExceptionString);
                    UA.ReportException();
                    return true;
                }

                // Opens the generated target once the compile succeeds.
                await compiler.ViewFinalTargetAsync(compiler.GeneratedTarget);
                return true;
            }
        }

        /// <summary>
        /// One handler serves both phases: during update it enables the command whenever a skin is
        /// loaded, and when run it sets the styles view model's medium to the command's
        /// DefaultArgument.
        /// </summary>
        private bool OnEditSetMediumCommand(CommandContext cc)
        {
            if (cc.InUpdate)
            {
                cc.Enabled = SkinFile != null;
            }
            else
            {
                // Needs ViewModel, which only exists after CreateSkinEditor loaded a styles view;
                // the cast assumes the command's default argument is a Medium.
                this.ViewModel.SelectedMedium = (Medium)cc.Command.DefaultArgument;
            }
            return true;
        }

        /// <summary>
        /// Flips the view model's ShouldHighlightElement flag, so each run toggles element
        /// highlighting in the styles view.
        /// </summary>
        private bool OnToggleHighlightElementCommand(CommandContext cc)
        {
            if (cc.InUpdate)
            {
                cc.Enabled = SkinFile != null;
            }
            else
            {
                this.ViewModel.ShouldHighlightElement = !this.ViewModel.ShouldHighlightElement;
            }
            return true;
        }

        /// <summary>
        /// Unlike the other style commands, this one stays enabled even with no skin loaded; each
        /// run flips the view model's DebugMode.
        /// </summary>
        private bool OnToggleDebugXmlStylesCommand(CommandContext cc)
        {
            if (cc.InUpdate)
            {
                cc.Enabled = true;
            }
            else
            {
                this.ViewModel.DebugMode = !this.ViewModel.DebugMode;
            }
            return true;
        }

        /// <summary>
        /// Asks for a class name and adds it to the given element tag as an operation of the
        /// editor, so it joins the history that RenameLinks walks. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        public void AddClass(IWin32Window refWindow, string tag)
        {
            string addedClass = null;
            using (NewClassDialog dlg = new NewClassDialog())
            {
                if (dlg.Run(refWindow) == DialogResult.Cancel)
                    return;

                addedClass = dlg.StringResult;

                Operation op = StartOperation(S.Get(201, "Add Class"));
                AddStyleChange addStyleChange = new AddStyleChange(tag, addedClass);
                op.AddChange(addStyleChange);
                op.Run();
            }

            // New toolbar item classes also get BackgroundRepeat no-repeat and BackgroundPosition
            // center center for the Default, Hover and Pressed media. These values are written
            // straight to the stylesheet source document, not through the operation above.
            if (tag == "ToolbarItem")
            {
                foreach (Medium medium in new Medium[] { Medium.Default, Medium.Hover, Medium.Pressed })
                {
                    // The medium name passed is the enum's ToString, for example "Hover".
                    SkinFile.Stylesheet.SourceDocument.SetProperty(new XmlStyleSelector(tag, addedClass), "BackgroundRepeat", "no-repeat", medium.ToString());
                    SkinFile.Stylesheet.SourceDocument.SetProperty(new XmlStyleSelector(tag, addedClass), "BackgroundPosition", "center center", medium.ToString());
                }
            }
        }

        /// <summary>
        /// Removes the class from the tag through an operation named "Delete Class"; tag and class
        /// arrive already split, as OnEditDeleteStyleCommand passes them.
        /// </summary>
        public void RemoveClass(string tag, string tagClass)
        {
            Operation op = StartOperation(S.Get(229, "Delete Class"));
            RemoveStyleChange removeStyleChange = new RemoveStyleChange(tag, tagClass);
            op.AddChange(removeStyleChange);
            op.Run();
        }

        /// <summary>
        /// Enabled only while the selected style node is subclassable. Running it adds a class to
        /// that node's tag, with this editor as owner window of the name dialog.
        /// </summary>
        private bool OnEditNewStyleCommand(CommandContext cc)
        {
            XmlStyleNode selectedClass = null;
            if (this.ViewModel != null)
            {
                selectedClass = ViewModel.SelectedStyle;
            }

            if (cc.InUpdate)
            {
                // Also disabled when no view model exists, because selectedClass then stays null.
                cc.Enabled = selectedClass != null && selectedClass.Subclassable;
            }
            else
            {
                // The run path relies on the update phase having enabled the command only with a
                // selected style.
                string tagToAdd = selectedClass.Tag;
                AddClass(this, tagToAdd);
            }
            return true;
        }

        /// <summary>
        /// Enabled only for a selected class node flagged IsCustom; built-in classes cannot be
        /// deleted here.
        /// </summary>
        private bool OnEditDeleteStyleCommand(CommandContext cc)
        {
            XmlStyleClassNode selectedClass = null;
            if (this.ViewModel != null)
            {
                                selectedClass = this.ViewModel.SelectedStyle as XmlStyleClassNode;
            }

            if (cc.InUpdate)
            {
                // The as-cast leaves selectedClass null for style nodes that are not class nodes,
                // so the command stays disabled for plain element styles.
                cc.Enabled = selectedClass != null && selectedClass.IsCustom;
            }
            else
            {
                // A class node's Tag holds the element and the class joined by a dot. For example
                // "ToolbarItem.Print" becomes tag "ToolbarItem" and class "Print".
                string[] split = selectedClass.Tag.Split(new char[] { '.' });
                RemoveClass(split[0], split[1]);
            }
            return true;
        }

        /// <summary>
        /// Context-sensitive help needs both a parent editor and a help viewer. When run, it
        /// follows the same path as the help topic command with the argument supplied by the
        /// caller.
        /// </summary>
        protected override bool OnHelpContextSensitiveCommand(CommandContext cc)
        {
            if (ParentEditor == null)
                return false;

            if (cc.InUpdate)
            {
                cc.Enabled = cc.Argument != null && ParentEditor.HelpViewer != null;
                return true;
            }
            return OnHelpTopicCommand(cc);
        }

        /// <summary>
        /// Opens help in a contained editor that opens "helptopic" URLs. A string argument is
        /// resolved as a context-sensitive ID, and with no argument the help viewer's default URL
        /// is used. An existing help editor is reused; otherwise one is opened for the URL.
        /// </summary>
        protected override bool OnHelpTopicCommand(CommandContext cc)
        {
            if (ParentEditor == null || ParentEditor.HelpViewer == null)
                return false;

            if (cc.InUpdate)
            {
                cc.Enabled = ParentEditor.HelpViewer != null && ParentEditor.HelpViewer.SourceUrl != null;
                // During update, an empty argument is filled with the ID of the nearest
                // context-sensitive help supplier, so the later run opens that topic rather than
                // the default.
                if (cc.Enabled && cc.Argument == null)
                {
                    ICSHSupplier finder = CommandRouter.FindCSHSupplier();
                    if (finder != null)
                        cc.Argument = finder.HelpSystemCSHID;
                }

                return true;
            }

            // Only the first contained editor that opens "helptopic" is used.
            Editor helpEditor = null;
            foreach (Editor item in this.RootEditor.ContainedEditors)
            {
                if (item.Opens("helptopic"))
                {
                    helpEditor = item;
                    break;
                }
            }

            IUrl defaultUrl = null;
            // An ID that does not resolve marks the command failed and stops; in that case the
            // default URL is not tried.
            if (cc.Argument is string)
            {
                string helpTopic = cc.Argument.ToString();
                defaultUrl = ParentEditor.LookupCSHID(helpTopic);
                if (defaultUrl == null)
                {
                    cc.Failed = true;
                    return true;
                }
            }

            // Reached with no argument or a non-string one; the default URL of the help viewer is
            // used.
            if (defaultUrl == null)
                defaultUrl = ParentEditor.HelpViewer.DefaultUrl;

            // With no help editor yet, the URL is tagged OpenAs "helptopic" so the root editor
            // opens it in the right kind of editor. The new editor is then looked up again to
            // bring it forward.
            if (helpEditor == null && defaultUrl != null)
            {
                Url helpTopicUrl = defaultUrl.ToUrl();
                helpTopicUrl.OpenAs = "helptopic";

                RootEditor.OpenContainedEditor(helpTopicUrl, true);
                Editor helpEditorFound = RootEditor.FindContainedEditor(helpTopicUrl);
                if (helpEditorFound != null)
                {
                    helpEditorFound.BringEditorToFront(true);
                    helpEditorFound.Select(null);
                }
                return true;
            }

            // Reached when there is still no URL at all, whether or not a help editor exists; the
            // user gets an error and the command is marked failed.
            if (defaultUrl == null)
            {
                UA.Format(S.Get(227, "Failed to locate a default topic to load"));
                UA.ReportException();
                cc.Failed = true;
                return true;
            }

            // Only a known help editor with a resolved URL gets this far, and the topic is loaded
            // into it.
            helpEditor.Open(defaultUrl);
            helpEditor.BringEditorToFront(true);
            helpEditor.Select(null);

            return true;
        }

        /// <summary>
        /// Synchronous dispatch for this editor's style and view commands; each handler also checks
        /// cc.InUpdate, so the same routes serve both phases. Unmatched commands go to the base
        /// editor.
        /// </summary>
        public override bool OnCommand(CommandContext cc)
        {
            if (cc.Command is EditSetMediumCommand)
                return OnEditSetMediumCommand(cc);
            else if (cc.Command is ToggleHighlightElementCommand)
                return OnToggleHighlightElementCommand(cc);
            else if (cc.Command is ToggleDebugXmlStylesCommand)
                return OnToggleDebugXmlStylesCommand(cc);
            else if (cc.Command is EditNewStyleCommand)
                return OnEditNewStyleCommand(cc);
            else if (cc.Command is EditDeleteStyleCommand)
                return OnEditDeleteStyleCommand(cc);

            return base.OnCommand(cc);
        }

        /// <summary>
        /// Update dispatch for the four preview commands, which have separate update and async run
        /// handlers.
        /// </summary>
        public override bool OnUpdateCommand(CommandContext cc)
        {
            if (cc.Command is MiscSkinPreviewAsWebHelpCommand)
                return OnUpdateMiscSkinPreviewAsWebHelpCommand(cc);
            else if (cc.Command is MiscSkinPreviewAsWebHelp2Command)
                return OnUpdateMiscSkinPreviewAsWebHelp2Command(cc);
            else if (cc.Command is MiscSkinPreviewAsWebHelpMobileCommand)
                return OnUpdateMiscSkinPreviewAsWebHelpMobileCommand(cc);
            else if (cc.Command is MiscSkinPreviewAsHtmlHelpCommand)
                return OnUpdateMiscSkinPreviewAsHtmlHelpCommand(cc);

            return base.OnUpdateCommand(cc);
        }

        /// <summary>
        /// Runs the four preview commands asynchronously; any other command goes to the base async
        /// handler.
        /// </summary>
        public override Task<bool> OnCommandAsync(CommandContext cc)
        {
            if (cc.Command is MiscSkinPreviewAsWebHelpCommand)
                return OnMiscSkinPreviewAsWebHelpCommandAsync(cc);
            else if (cc.Command is MiscSkinPreviewAsWebHelp2Command)
                return OnMiscSkinPreviewAsWebHelp2CommandAsync(cc);
            else if (cc.Command is MiscSkinPreviewAsWebHelpMobileCommand)
                return OnMiscSkinPreviewAsWebHelpMobileCommandAsync(cc);
            else if (cc.Command is MiscSkinPreviewAsHtmlHelpCommand)
                return OnMiscSkinPreviewAsHtmlHelpCommandAsync(cc);

            return base.OnCommandAsync(cc);
        }

        /// <summary>
        /// The toolbar comes from ComponentLoader and may be absent if that component cannot be
        /// loaded.
        /// </summary>
        protected override IDataContextProvider LoadToolBar()
        {
            return ComponentLoader.TryLoadSkinEditorToolBar();
        }

        /// <summary>
        /// Adds, after the standard items and a separator, all four preview buttons and then the
        /// new-style button; the update handlers hide the previews that do not match the skin type.
        /// </summary>
        protected override void BuildStandardToolStripItems(ToolStrip strip)
        {
            base.BuildStandardToolStripItems(strip);

            // Add separator
            TELTATRO.AppKit.Command.AddSeparatorTo(strip);

            new MiscSkinPreviewAsWebHelpCommand().AddTo(this, strip);
            new MiscSkinPreviewAsWebHelp2Command().AddTo(this, strip);
            new MiscSkinPreviewAsWebHelpMobileCommand().AddTo(this, strip);
            new MiscSkinPreviewAsHtmlHelpCommand().AddTo(this, strip);

            // Add separator
            TELTATRO.AppKit.Command.AddSeparatorTo(strip);

            new EditNewStyleCommand().AddTo(this, strip);
        }


        /// <summary>
        /// Fixed key under which the framework stores this editor's settings, shared by all skin
        /// editors.
        /// </summary>
        public override string RegistryRoot
        {
            get
            {
                return "CatapultSkinEditor";
            }
        }

        /// <summary>
        /// Combines the skin-type prefix with the suffix, for example "HTML5 Skin Editor" once
        /// OnOpened has set a prefix of "HTML5".
        /// </summary>
        public override string TypeLabel
        {
            get
            {
                return string.Format("{0} {1}", mTypeLabelPrefix, mTypeLabelSuffix);
            }
        }


        /// <summary>
        /// Assigned in OnOpened; commands check it for null before enabling, but property pages,
        /// Save and GetDefaultValue assume it is set.
        /// </summary>
        public CatapultSkinFile SkinFile
        {
            get;
            private set;
        }

        /// <summary>
        /// Created in the constructor with this editor as its argument.
        /// </summary>
        public CopyToSkinController CopyController { get; private set; }

        public StylesViewModel ViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Temporary folder holding the images exported in OnOpened. Save cleans unused resources
        /// there, and CloseInternal deletes it.
        /// </summary>
        public IUrl TempResources
        {
            get;
            private set;
        }

        /// <summary>
        /// Cache for the body style of the project CSS; RefreshView sets it back to null so the
        /// next read recomputes it.
        /// </summary>
        private CssComputedStyle mCssComputedStyle = null;
        /// <summary>
        /// Lazily computes the style of a body element from CssComputedStylesheet, which also
        /// computes the stylesheet itself on first use.
        /// </summary>
        public CssComputedStyle CssComputedStyle
        {
            get
            {
                if (mCssComputedStyle == null)
                    mCssComputedStyle = GetComputedStyle();

                return mCssComputedStyle;
            }
        }

        /// <summary>
        /// Cache read directly by OnFileSystemChangedOutside, so checking for CSS changes never
        /// triggers a computation.
        /// </summary>
        private CssComputedStylesheet mCssComputedStylesheet = null;
        /// <summary>
        /// Lazily computes the project's master and branding CSS on first use and keeps the result
        /// until RefreshView.
        /// </summary>
        public CssComputedStylesheet CssComputedStylesheet
        {
            get
            {
                if (mCssComputedStylesheet == null)
                    mCssComputedStylesheet = GetComputedStylesheet();

                return mCssComputedStylesheet;
            }
        }

        /// <summary>
        /// Only sets up the editor's fixed traits; the skin is read later, in OnOpened.
        /// </summary>
        public CatapultSkinEditor(CatapultProject proj)
        {
            this.mProject = proj;

            this.HideExtension = true;
            this.SmallTypeImage = LoadSmallImageForExtension(CatapultSkinFile.Extension);
            this.HelpSystemCSHID = "Skin_Editor";
            this.CanUseToolStrips = false;

            // The controller receives this editor, which is otherwise not fully set up at this
            // point.
            CopyController = new CopyToSkinController(this);
        }

        /// <summary>
        /// Returns the stored field, which CloseInternal clears and Reopen replaces.
        /// </summary>
        public override IPaneView PaneView
        {
            get
            {
                return this.mPaneView;
            }
        }

        /// <summary>
        /// The pane view comes from the shared application for this editor.
        /// </summary>
        protected override IPropertiesPaneView CreatePaneView()
        {
            return TELTATRO.AppKit.Application.Shared.CreatePropertiesPaneView(this);
        }

        /// <summary>
        /// Loads the styles view through ComponentLoader and, only if it loads, builds a view model
        /// from the skin's stylesheets. If the view cannot be loaded, null is returned and
        /// ViewModel stays unset, which disables the style commands.
        /// </summary>
        private IEditorView CreateSkinEditor()
        {
            // The as-cast also gives null when the loaded component is not an IEditorView.
            IEditorView view = ComponentLoader.TryLoadSkinEditor() as IEditorView;
            if (view != null)
            {
                // IsPrintable is true for Standard skins and for HTML5 skins that are guided help
                // modules. StylesDoc and MasterDoc are the skin stylesheet's source and master
                // documents.
                ViewModel = new StylesViewModel()
                {
                    LocalizationStylesheetMap = this.SkinFile.LocalizationStylesheetMap,
                    SelectedMedium = Medium.Default,
                    StylesDoc = this.SkinFile.Stylesheet.SourceDocument,
                    IsResponsive = this.SkinFile.EnableResponsiveOutput,
                    IsPrintable = (this.SkinFile.SkinType == SkinType.Standard || (this.SkinFile.SkinType == SkinType.HTML5 && this.SkinFile.ComponentType == ComponentType.GuidedHelpModule)),
                    Url = this.SkinFile.XmlStylesUrl,                    
                    MasterDoc = this.SkinFile.Stylesheet.MasterDocument
                };

                view.Editor = this;
                view.ViewModel = ViewModel;
            }
            return view;

        }

        /// <summary>
        /// Before the base save, HTML5 and Standard skins get their per-language string stylesheets
        /// copied into the document and the version attribute raised. If RemoveImagesOnSave is set,
        /// unused images are also pruned from the temporary folder.
        /// </summary>
        public override bool Save()
        {
            // Other skin types are saved without touching the Strings node or the version.
            if (SkinFile.SkinType == SkinType.HTML5 || SkinFile.SkinType == SkinType.Standard)
            {
                //Skin files must have the strings especially  since the publishing engine will look for the values in certain places. The approach taken will be to encapsulate all localization stylesheets in a <strings> node.
                XmlNode stringsNode = this.Document.DocumentElement.AcquireChild("Strings");
                
                // Each language from the localization map becomes a Stylesheet child with a
                // matching lang attribute, created if missing.
                foreach (KeyValuePair<string, XmlComputedStylesDocument> pair in SkinFile.LocalizationStylesheetMap)
                {
                    string language = pair.Key;
                    XmlComputedStylesDocument document = pair.Value;

                    // A language whose stylesheet has no text has its block removed, so emptied
                    // localizations do not linger in the saved file.
                    if (!string.IsNullOrEmpty(document.SourceDocument.XmlDocument.InnerText))
                    {
                        // put the strings we have for this locale into correctly-formatted Skin file
                        XmlNode stylesheetNode = stringsNode.AquireChildWithAttribute("Stylesheet", "lang", language);
                        // Replaces the block's content with the whole root element of that
                        // language's stylesheet.
                        stylesheetNode.InnerXml = document.SourceDocument.XmlRoot.OuterXml;                        
                    }
                    else
                    {
                        // find and delete an existing block
                        XmlNode stylesheetNode = stringsNode.LookupChildWithAttribute("Stylesheet", "lang", language);
                        if (stylesheetNode != null)
                            stringsNode.RemoveChild(stylesheetNode);                          
                    }
                }
                
                // Update skin version only if needed
                XmlNode skinNode = this.Document.DocumentElement;
                // A missing Version attribute counts as 1. The attribute is only raised to
                // CurrentVersion, never lowered, so a newer skin keeps its number.
                int skinVersion = skinNode.GetAttributeInt("Version", 1);
                if (skinVersion < CatapultSkinFile.CurrentVersion)
                    skinNode.SetAttribute("Version", CatapultSkinFile.CurrentVersion);
            }

            // Pruning only runs when the skin's RemoveImagesOnSave flag is set.
            if (SkinFile.RemoveImagesOnSave)
            {
                // After removal, the Appearance page's image label and the view model's image list
                // are rebuilt so they show what is left.
                SkinFile.Stylesheet.SourceDocument.CleanupUnusedResources(this.TempResources);
                AppearanceDialogPage page = this.PropertiesDialog.FindPageOfType(typeof(AppearanceDialogPage)) as AppearanceDialogPage;
                if (page != null)
                    page.RefreshImagesLabel();

                if (ViewModel != null)
                {
                    ViewModel.BuildImageList();
                }
            }

            return base.Save();
        }

        /// <summary>
        /// Preview counterpart of the strings step in Save, working on the document it is given,
        /// which is a clone. Unlike Save, every language is written, empty ones included, and the
        /// stylesheet document's inner XML is used rather than the root element's outer XML.
        /// </summary>
        private XmlDocument PreviewHTML5Stylesheet(XmlDocument document)
        {
            //Get the localizations.
            //Skin files must have the strings especially  since the publishing engine will look for the values in certain places. The approach taken will be to encapsulate all localization stylesheets in a <strings> node.
            XmlNode stringsNode = document.DocumentElement.AcquireChild("Strings");

            foreach (KeyValuePair<string, XmlComputedStylesDocument> pair in SkinFile.LocalizationStylesheetMap)
            {
                string language = pair.Key;
                XmlComputedStylesDocument catapultDocument = pair.Value;
                // put the strings we have for this locale into correctly-formatted Skin file
                XmlNode stylesheetNode = stringsNode.AquireChildWithAttribute("Stylesheet", "lang", language);

                // This overwrites any block already present for that language in the clone.
                stylesheetNode.InnerXml = catapultDocument.SourceDocument.XmlDocument.InnerXml;
            }

            return document;
        }

        /// <summary>
        /// Builds a link list of the project's master stylesheet and then its branding stylesheet.
        /// Either is left out when the project has none, so the list may be empty. The links are
        /// kept on the result and later matched against changed CSS files.
        /// </summary>
        private CssComputedStylesheet GetComputedStylesheet()
        {
            CssStylesheetLinkList links = new CssStylesheetLinkList();
            // Null is passed as the argument in both lookups.
            IUrl masterCss = Project.GetMasterStylesheetUrl(null);
            IUrl brandingCss = Project.GetBrandingStylesheetUrl(null);

            if (masterCss != null)
                links.Add(new CssStylesheetLink(masterCss));

            if (brandingCss != null)
                links.Add(new CssStylesheetLink(brandingCss));

            // The constructor is passed false, and TryCompute's outcome is ignored; the object is
            // returned either way.
            CssComputedStylesheet computedStylesheet = new CssComputedStylesheet(false);
            computedStylesheet.TryCompute(links);

            return computedStylesheet;
        }

        /// <summary>
        /// Looks up the computed style for a temporary body node, giving the page-wide values used
        /// as the CSS variable provider in previews; null if there is no computed stylesheet.
        /// </summary>
        private CssComputedStyle GetComputedStyle()
        {
            CssComputedStyle style = null;

            if (CssComputedStylesheet != null)
            {
                // The temporary node is built with only the element name "body"; the other three
                // arguments are null.
                XmlNode lookupNode = CssComputedStylesheet.AquireTempLookupNode("body", null, null, null);
                style = CssComputedStylesheet.GetStyle(lookupNode);
            }

            return style;
        }

        /// <summary>
        /// Chooses the pages of the properties dialog from the skin type and component type, plus
        /// the page shown first. For example, a plain HTML5 skin with no component gets Basic,
        /// Size, WebHelpSetup, Toolbar, FeedbackUserProfile, Styles from CreateSkinEditor and
        /// Localization, in that order. It gets no About, TopicToolbar or HtmlHelpSetup page.
        /// </summary>
        protected override void LoadPropertyPages()
        {
            // Any component type other than None marks a guided help component skin, which swaps
            // the main skin pages for component setup pages.
            bool isGuidedHelpComponentSetup = SkinFile.ComponentType != ComponentType.None;

            // Favicon components open on their Favicon page and other components open on Styles;
            // ordinary skins start on Basic.
            if (isGuidedHelpComponentSetup)
            {
                if (SkinFile.ComponentType != ComponentType.FaviconGuidedHelpComponent)
                    StartupPage = "Styles";
                else
                    StartupPage = "Favicon";
            }
            else
            {
                StartupPage = "Basic";
            }

            // Mobile skins get a fixed set of five pages, whatever their component type.
            if (SkinFile.SkinType == SkinType.Mobile)
            {
                // Mobile main skin properties
                PropertiesDialog.AddPage(new AppearanceDialogPage(SkinFile.SkinType), "Basic");

                PropertiesDialog.AddPage(new AboutDialogPage(), "About");
                
                PropertiesDialog.AddPage(new WebHelpMobileSetupDialogPage(), "WebHelpMobileSetup");

                // Toolbar
                ToolbarDialogPage tdp = new ToolbarDialogPage(ToolbarDialogPage.ToolbarDialogPageMode.TopicToolbar);
                tdp.AssureLocalizedStrings();
                tdp.Text = S.Get(183, "Topic Toolbar");
                PropertiesDialog.AddPage(tdp, "TopicToolbar");

                // Styles
                PropertiesDialog.AddPage(new StylesDialogPage(), "Styles");
            }
            else
            {
                // Main skin properties
                if (!isGuidedHelpComponentSetup)
                {
                    // Only ordinary skins get the Appearance and Size pages.
                    PropertiesDialog.AddPage(new AppearanceDialogPage(SkinFile.SkinType), "Basic");
                    PropertiesDialog.AddPage(new SizeDialogPage(), "Size");
                }

                // Component-specific skin properties
                if (isGuidedHelpComponentSetup && SkinFile.ComponentType == ComponentType.AutomationRunner)
                    PropertiesDialog.AddPage(new TestResultsDialogPage() { Text = S.Get(307, "Setup") }, S.Get(308, "Setup"));

                // Non-HTML5 ordinary skins get the About page.
                if (SkinFile.SkinType != SkinType.HTML5 && !isGuidedHelpComponentSetup)
                    PropertiesDialog.AddPage(new AboutDialogPage(), "About");

                // The setup page is created for every non-mobile skin but added only in the two
                // cases below. HTML5 skins and guided help modules get it with localized strings
                // and the caption "Setup".
                WebHelpSetupDialogPage wsdp = new WebHelpSetupDialogPage(SkinFile);
                // Guided help modules get the localized setup page even when their skin type is
                // not HTML5.
                if (SkinFile.SkinType == SkinType.HTML5 || SkinFile.ComponentType == ComponentType.GuidedHelpModule)
                {
                    wsdp.InitLocalizedStrings();
                    wsdp.Text = S.Get(75, "Setup");
                    PropertiesDialog.AddPage(wsdp, "WebHelpSetup");
                }
                else
                {
                    // The remaining case adds the page, without localized strings, only to
                    // ordinary non-HTML5 skins, so other component skins do not get it.
                    if (SkinFile.SkinType != SkinType.HTML5 && !isGuidedHelpComponentSetup)
                        PropertiesDialog.AddPage(wsdp, "WebHelpSetup");
                }

                // FramesToolbar
                if (!isGuidedHelpComponentSetup)
                {                    
                    // Every ordinary skin gets the frame toolbar page, and HTML5 skins get it with
                    // localized strings and a shorter caption.
                    ToolbarDialogPage fdp = new ToolbarDialogPage(ToolbarDialogPage.ToolbarDialogPageMode.FrameToolbar);
                    
                    if (SkinFile.SkinType == SkinType.HTML5)
                    {
                        fdp.InitLocalizedStrings();
                        fdp.Text = S.Get(33, "Toolbar");
                    }
                    PropertiesDialog.AddPage(fdp, "Toolbar");
                }


                // Toolbar
                bool showTopicToolbar = (SkinFile.ComponentType == ComponentType.TopicToolbarComponent || SkinFile.ComponentType == ComponentType.GuidedHelpPauseButton);
                // Ordinary non-HTML5 skins get the topic toolbar page, as do components of the
                // topic toolbar or guided help pause button type. The topic toolbar component uses
                // the inline proxy toolbar mode.
                if ((SkinFile.SkinType != SkinType.HTML5 && !isGuidedHelpComponentSetup) || (isGuidedHelpComponentSetup && showTopicToolbar))
                {
                    // For components the page is titled "Setup", since it is their main
                    // configuration page.
                    ToolbarDialogPage tdp = new ToolbarDialogPage((SkinFile.ComponentType == ComponentType.TopicToolbarComponent ? ToolbarDialogPage.ToolbarDialogPageMode.InlineProxyToolbar
                        : ToolbarDialogPage.ToolbarDialogPageMode.TopicToolbar));
                    tdp.AssureLocalizedStrings();
                    tdp.Text = isGuidedHelpComponentSetup ? S.Get(75, "Setup") : S.Get(183, "Topic Toolbar");
                    PropertiesDialog.AddPage(tdp, "TopicToolbar");
                }

                if (isGuidedHelpComponentSetup && SkinFile.ComponentType == ComponentType.GuidedHelpLinkingPanel)
                {
                    PropertiesDialog.AddPage(new MicroContentComponentSetupDialogPage() { Text = S.Get(364, "Setup") });
                }

                if (isGuidedHelpComponentSetup && SkinFile.ComponentType == ComponentType.CarouselButton)
                {
                    PropertiesDialog.AddPage(new SearchResultsComponentSetupDialogPage() { Text = S.Get(365, "Setup") });
                }

                // Ordinary skins and every HTML5 skin get the feedback user profile page.
                if (!isGuidedHelpComponentSetup || SkinFile.SkinType == SkinType.HTML5)
                    PropertiesDialog.AddPage(new FeedbackUserProfileDialogPage(), "FeedbackUserProfile");

                if (SkinFile.SkinType != SkinType.HTML5 && !isGuidedHelpComponentSetup)
                    PropertiesDialog.AddPage(new HtmlHelpSetupDialogPage(), "HtmlHelpSetup");

                // HTML5 skins and non-favicon components get the styles view from CreateSkinEditor
                // wrapped in a generic dialog page. Other skins use the older styles page, and
                // favicon components get no styles page at all.
                if (SkinFile.SkinType == SkinType.HTML5 || (isGuidedHelpComponentSetup && SkinFile.ComponentType != ComponentType.FaviconGuidedHelpComponent))
                {
                    PropertiesDialog.AddPage(new Dialog()
                    {
                        Text = S.Get(228, "Styles"),
                        Element = CreateSkinEditor()
                    }, "Styles");
                }
                else
                {
                    if (SkinFile.ComponentType != ComponentType.FaviconGuidedHelpComponent)
                        PropertiesDialog.AddPage(new StylesDialogPage(), "Styles");
                }

                // HTML5 skins and most components get the localization page, which shares the
                // skin's localization map. Steps list panes, favicon components and guided help
                // linking panels are left out.
                if (SkinFile.SkinType == SkinType.HTML5 || (isGuidedHelpComponentSetup && SkinFile.ComponentType != ComponentType.StepsListPane
                    && SkinFile.ComponentType != ComponentType.FaviconGuidedHelpComponent && SkinFile.ComponentType != ComponentType.GuidedHelpLinkingPanel))
                {
                    LocalizationDialogPage localization = new LocalizationDialogPage();
                    localization.LocalizationStylesheetMap = SkinFile.LocalizationStylesheetMap;
                    PropertiesDialog.AddPage(localization, "Localization");
                }

                // component-specific Setup dialog pages

                if (isGuidedHelpComponentSetup && SkinFile.ComponentType == ComponentType.StepsListPane)
                {
                    PropertiesDialog.AddPage(new MenuComponentSetupDialogPage() { Text = S.Get(307, "Setup") }, S.Get(308, "Setup"));
                }

                if (isGuidedHelpComponentSetup && SkinFile.ComponentType == ComponentType.FaviconGuidedHelpComponent)
                {
                    PropertiesDialog.AddPage(CreateFaviconDialogPage(), "Favicon");
                }
            }
        }

        // The favicon page holds WPF fields; made in a method of its own, its type is loaded only for favicon skins.
        private Dialog CreateFaviconDialogPage()
        {
            return new FaviconDialogPage();
        }

        /// <summary>
        /// Wraps the loaded document in a CatapultSkinFile and derives the editor label, before
        /// removing topic and recent comment settings from the skin. It removes them from the tabs,
        /// from both toolbars, from the style classes and from the default tab. Each removal adds
        /// one to removedCommentsPanes, and that count becomes the editor's Modified value, so an
        /// altered skin shows as unsaved.
        /// </summary>
        protected override void OnOpened()
        {
            // The skin file wraps mDocument itself, so all the edits below change the open
            // document.
            this.SkinFile = new CatapultSkinFile(Project);
            SkinFile.Document = this.mDocument;

            // Must run before ReloadToolStripItems and before any TypeLabel read, since the label
            // depends on it.
            mTypeLabelPrefix = CatapultSkinFile.ConvertSkinTypeToUI(SkinFile.SkinType, SkinFile.ComponentType);
            ReloadToolStripItems();
            // Counts changes, not panes; for example a skin with a TopicComments tab and a
            // TopicComments default tab ends with a value of 2.
            int removedCommentsPanes = 0;
            StringList tabs = this.SkinFile.GetTabs();
            // Both names are removed when either is present. Only a TopicComments tab sets
            // CommentsInTopic, so comments move into the topic instead of being dropped.
            if (tabs.Contains("TopicComments") || tabs.Contains("RecentComments"))
            {

                if (tabs.Contains("TopicComments"))
                    this.SkinFile.CommentsInTopic = true;

                tabs.Remove("TopicComments");
                tabs.Remove("RecentComments");
                this.SkinFile.Document.DocumentElement.SetAttributeString("Tabs", tabs.ToString());
                this.SetStatus(S.Get(69, "Removed Topic Comments and Recent Comments panes from the skin."));
                removedCommentsPanes++;
            }

            // Remove buttons from toolbars if they exist
            string[] toolbarTags = new string[] { "Toolbar", "TopicToolbar" };
            // The Buttons attribute of each toolbar is read as a pipe-separated list and written
            // back without the two comment buttons.
            foreach (string tag in toolbarTags)
            {
                // A skin without one of the toolbar elements has nothing to remove there.
                XmlNode toolbarNode = this.SkinFile.Document.DocumentElement.LookupChild(tag);
                if (toolbarNode == null)
                    continue;
                StringList toolbarButtons = toolbarNode.GetAttributeStringList("Buttons", '|');
                if (toolbarButtons.Contains("SelectTopicComments") || toolbarButtons.Contains("SelectRecentComments"))
                {
                    toolbarButtons.Remove("SelectTopicComments");
                    toolbarButtons.Remove("SelectRecentComments");
                    toolbarNode.SetAttributeString("Buttons", toolbarButtons.ToString());
                    this.SetStatus(S.Get(69, "Removed Topic Comments and Recent Comments panes from the skin."));
                    removedCommentsPanes++;
                }
            }
            

            // Remove styles for comment panes if they exist
            XmlStyleSelector[] styleSelectorsToRemove = { new XmlStyleSelector("AccordionItem", "TopicComments"),
                                                          new XmlStyleSelector("AccordionItem", "RecentComments"),
                                                          new XmlStyleSelector("Frame", "AccordionTopicComments"),
                                                          new XmlStyleSelector("Frame", "AccordionRecentComments"),
                                                          new XmlStyleSelector("Frame", "RecentComments"),
                                                          new XmlStyleSelector("ToolbarItem", "SelectTopicComments"),
                                                          new XmlStyleSelector("ToolbarItem", "SelectRecentComments")};

            // A style class is removed only if it exists, and each removal counts as one change.
            foreach (XmlStyleSelector selector in styleSelectorsToRemove)
            {
                XmlNode node = SkinFile.Stylesheet.SourceDocument.LookupStyleClass(selector);
                if (node != null)
                {
                    node.RemoveNode();
                    this.SetStatus(S.Get(69, "Removed Topic Comments and Recent Comments panes from the skin."));
                    removedCommentsPanes++;
                }
            }

            // Remove stale default tab value
            string defaultTab = this.SkinFile.LookupAttributeString("DefaultTab");
            // A default tab pointing at a removed pane is reset to TOC.
            if (defaultTab == "TopicComments" || defaultTab == "RecentComments")
            {
                this.SkinFile.Document.DocumentElement.SetAttributeString("DefaultTab", "TOC");
                this.SetStatus(S.Get(69, "Removed Topic Comments and Recent Comments panes from the skin."));
                removedCommentsPanes++;
            }

            // Create a temp resources folder for this editor and export the current sheet's images so that image previews work.
            Url skinTempUrl = Url.ApplicationTempPath.AddFolder("SkinEditor");
            // A separate temporary directory is generated under the application's SkinEditor temp
            // folder for each editor.
            this.TempResources = Url.GenerateTemporaryDirectory(skinTempUrl, string.Empty);
            SkinFile.Stylesheet.SourceDocument.ExportResources(this.TempResources, null, false);

            

            // Runs after all migrations and the image export, so the base editor sees the cleaned
            // document.
            base.OnOpened();

            // Set after the base call, so the migration count is what the editor keeps as its
            // change state.
            this.Modified = removedCommentsPanes;
        }

        /// <summary>
        /// Cleanup runs after the base close handler.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.CloseInternal();
        }

        /// <summary>
        /// Tears down what one opening created: it disposes each dialog page, then the dialog,
        /// drops the pane view and view model and deletes the temporary image folder. Reopen reuses
        /// it before opening again.
        /// </summary>
        private void CloseInternal()
        {
            if (this.PropertiesDialog != null)
            {
                foreach (Dialog page in this.PropertiesDialog.Pages)
                    page.Dispose();

                this.PropertiesDialog.Pages.Clear();
                this.PropertiesDialog.Dispose();
            }

            // Clearing the view model makes later code that checks ViewModel for null skip its
            // view updates.
            this.mPaneView = null;
            ViewModel = null;

            if (TempResources != null)
            {
                FileSystem.Shared.TryDeleteFolder(this.TempResources);
            }
        }

        /// <summary>
        /// After the base handler, links to the renamed file are rewritten, and the editor is
        /// marked dirty only if at least one link changed.
        /// </summary>
        public override void OnFileRenamedOutside(RenamedEventArgs e)
        {
            base.OnFileRenamedOutside(e);
            UrlList fromList = new UrlList(e.OldFullPath);
            UrlList toList = new UrlList(e.FullPath);
            // Each path becomes a one-item list so the shared RenameLinks can be used.
            if (RenameLinks(fromList, toList) > 0)
                ShowAsDirty();
        }

        /// <summary>
        /// A changed CSS file triggers a refresh only if it is one of the stylesheets already
        /// computed. The base handler runs in every case.
        /// </summary>
        public override void OnFileSystemChangedOutside(FileSystemEventArgs e)
        {
            Url changedUrl = new Url(e.FullPath, UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
            // The extension is checked first, so other file changes are passed straight on.
            if (changedUrl != null && changedUrl.HasExtensionIn("css"))
            {
                // The field, not the property, is read: if nothing has been computed yet there is
                // nothing stale, and reading the property would compute it.
                CssComputedStylesheet computedStylesheet = mCssComputedStylesheet;
                if (computedStylesheet != null && computedStylesheet.Links != null
                    && computedStylesheet.Links.FirstOrDefault(x => Url.EqualPaths(x.Link, changedUrl)) != null)
                {
                    this.RefreshView();
                }                    
            }
            
            base.OnFileSystemChangedOutside(e);
        }

        /// <summary>
        /// Renames from file set events rewrite the same links as outside renames; the count
        /// returned is not used here.
        /// </summary>
        public override void OnMainThreadFileSetEvent(FileSetEventArgs e)
        {
            base.OnMainThreadFileSetEvent(e);

            // Only rename actions are handled; other file set actions only reach the base handler.
            if (e.Action == FileSetAction.Rename)
                RenameLinks(e.Sources, e.Targets);
        }

        /// <summary>
        /// Rewrites links from each source URL to its matching target across the live document and
        /// both the forward and undo property bags of every PropertyChange in the undo and redo
        /// lists. It also rewrites the dialog's property bag and returns the total number of
        /// rewrites. For example, two links in the document plus one in an undoable change give 3.
        /// </summary>
        protected int RenameLinks(UrlList from, UrlList to)
        {
            int count = 0;
            // Without a project no wrapper can be built, so 0 is returned and nothing is touched.
            if (Project == null)
                return 0;

            // Editing is ended before the document and bags are scanned.
            EndEditing();

            // This wrapper shares mDocument, so its renames change the editor's document directly.
            CatapultSkinFile temp = new CatapultSkinFile(this.Project);
            temp.Document = this.mDocument;

            count = temp.RenameLinks(from, to);
            OperationManager om = OperationManager;

            // Rewriting the stored bags means a later undo or redo does not bring back the old
            // paths.
            foreach (Operation op in om.UndoableOperations)
            {
                foreach (Change change in op.Changes)
                {
                    if (change is PropertyChange)
                    {
                        PropertyChange pc = change as PropertyChange;
                        count += temp.RenameLinksInBag(pc.PropertyBag, from, to);
                        count += temp.RenameLinksInBag(pc.UndoPropertyBag, from, to);
                    }
                }
            }

            // Redoable operations are handled the same way as the undoable ones above.
            foreach (Operation op in om.RedoableOperations)
            {
                foreach (Change change in op.Changes)
                {
                    if (change is PropertyChange)
                    {
                        PropertyChange pc = change as PropertyChange;
                        count += temp.RenameLinksInBag(pc.PropertyBag, from, to);
                        count += temp.RenameLinksInBag(pc.UndoPropertyBag, from, to);
                    }
                }
            }

            // Counted separately and added to the total, which decides whether the bag is rebuilt
            // below.
            int dialogChanges = temp.RenameLinksInBag(this.PropertiesDialog.PropertyBag, from, to);
            count += dialogChanges;

            // The file's last write time becomes the editor's open time.
            this.OpenTime = base.CurrentUrl.GetLastWriteTime();
            // When anything changed, the dialog gets a new LazyPropertyBag bound to this editor.
            if (count > 0)
                this.PropertiesDialog.PropertyBag = new LazyPropertyBag(this, DialogPropertyPath.Delimiter);

            return count;
        }

        /// <summary>
        /// Reopens in place: the old pane is kept, the editor is torn down and reinitialized, and
        /// the URL is opened again. The new pane view then goes to the pane itself if it was
        /// selected, otherwise into its body.
        /// </summary>
        public override bool Reopen(IUrl url)
        {
            // Kept before CloseInternal drops the pane view, so the new view can be attached to
            // the same pane.
            Pane oldPane = this.Pane;

            CloseInternal();

            Init();
            Open(url);
            // Always returns true; the result of Open is not checked.
            if (oldPane.PaneContainer.SelectedPane == oldPane)
                oldPane.View = PaneView;
            else
                oldPane.PaneBody.View = PaneView;
            return true;
        }


        /// <summary>
        /// Clears the computed stylesheet and computed style for body
        /// Views are then resetted to repopulate everything from scratch
        /// </summary>
        public void RefreshView()
        {
            // Both caches are cleared together, so the next read of CssComputedStyle recomputes
            // both.
            mCssComputedStylesheet = null;
            mCssComputedStyle = null;
            if (ViewModel != null)
                ViewModel.NeedsRefresh = true;
        }



        /// <summary>
        /// Supplies defaults for property paths of the form attribute/Name or attribute/Group/Name
        /// from the skin file's own getters. Mode values come back as enum names. Names not handled
        /// here, including unmatched group members, fall through to the base default.
        /// </summary>
        public override object GetDefaultValue(PropertyPath path, object defValue)
        {
            // Paths of any other kind go straight to the base.
            if (path.TryGetAt(0) == "attribute")
            {
                string name = path.TryGetAt(1);

                if (name == "EnableAboutBox")
                    return SkinFile.EnableAboutBox;
                else if (name == "EnableSubItemsToc")
                    return SkinFile.EnableSubItemsToc;
                else if (name == "EnableSubItemsBrowseSequence")
                    return SkinFile.EnableSubItemsBrowseSequence;
                else if (name == "EnableSubItemsIndex")
                    return SkinFile.EnableSubItemsIndex;
                else if (name == "EnableResponsiveOutput")
                    return SkinFile.EnableResponsiveOutput;
                else if (name == "Title")
                    return SkinFile.Caption;
                else if (name == "WebHelpOptions")
                {
                    // WebHelpOptions has nine members here, for example
                    // attribute/WebHelpOptions/MobileBreakpoint gives SkinFile.MobileBreakpoint.
                    if (path.TryGetAt(2) == "NavigationPaneWidth")
                        return SkinFile.NavigationPaneWidth;
                    else if (path.TryGetAt(2) == "NavigationPanePosition")
                        return SkinFile.NavigationPanePosition;
                    else if (path.TryGetAt(2) == "OffCanvasMenuStyle")
                        return SkinFile.OffCanvasMenuStyle;
                    else if (path.TryGetAt(2) == "MainMenuPosition")
                        return SkinFile.MainMenuPosition;
                    else if (path.TryGetAt(2) == "EnableSticky")
                        return SkinFile.EnableSticky;
                    else if (path.TryGetAt(2) == "TopMenuDepth")
                        return SkinFile.TopMenuDepth;
                    else if (path.TryGetAt(2) == "VisibleAccordionItemCount")
                        return SkinFile.VisibleAccordionItemCount;
                    else if (path.TryGetAt(2) == "MobileBreakpoint")
                        return SkinFile.MobileBreakpoint;
                    else if (path.TryGetAt(2) == "TabletBreakpoint")
                        return SkinFile.TabletBreakpoint;
                }
                else if (name == "DisplayNotificationOptions")
                    return SkinFile.DisplayNotificationOptions;
                else if (name == "CommentsInTopic")
                    return SkinFile.CommentsInTopic;
                else if (name == "DisplayCommunitySearchResults")
                    return SkinFile.DisplayCommunitySearchResults;
                else if (name == "CommunitySearchResultsCount")
                    return SkinFile.CommunitySearchResultsCount;
                else if (name == "RemoveImagesOnSave")
                    return SkinFile.RemoveImagesOnSave;
                else if (name == "MicroContentOptions")
                {
                    // Micro content view modes are returned with ToString.
                    if (path.TryGetAt(2) == "ViewMode")
                        return SkinFile.MicroContentViewMode.ToString();
                    else if (path.TryGetAt(2) == "FeaturedSnippetsViewMode")
                        return SkinFile.MicroContentFeaturedSnippetsViewMode.ToString();
                    else if (path.TryGetAt(2) == "KnowledgePanelViewMode")
                        return SkinFile.MicroContentKnowledgePanelViewMode.ToString();
                }
                else if (name == "ProxyOptions")
                {
                    if (path.TryGetAt(2) == "FAQProxyViewMode")
                        return SkinFile.FAQProxyViewMode.ToString();
                    else if (path.TryGetAt(2) == "KnowledgeProxyViewMode")
                        return SkinFile.KnowledgeProxyViewMode.ToString();
                    else if (path.TryGetAt(2) == "PromotionProxyViewMode")
                        return SkinFile.PromotionProxyViewMode.ToString();
                }
            }
            // Also reached for known groups whose member is not listed above.
            return base.GetDefaultValue(path, defValue);
        }

        /// <summary>
        /// Keeps the styles view model in step with the EnableResponsiveOutput attribute; the base
        /// then stores the value.
        /// </summary>
        public override void SetProperty(PropertyPath path, object value)
        {
            if (path.TryGetAt(0) == "attribute")
            {
                string name = path.TryGetAt(1);

                // Convert.ToBoolean accepts a bool or a string such as "true"; with no view model
                // only the base stores it.
                if (name == "EnableResponsiveOutput" && ViewModel != null)
                {
                    ViewModel.IsResponsive = Convert.ToBoolean(value);
                }
            }
            base.SetProperty(path, value);
        }

        /// <summary>
        /// The service provider only counts as a provider if it implements IHyperlinkProvider;
        /// otherwise each picker below returns null.
        /// </summary>
        public IHyperlinkProvider HyperlinkProvider
        {
            get { return this.ServiceProvider as IHyperlinkProvider; }
        }

        /// <summary>
        /// Passes the request on unchanged; null means no provider or nothing picked.
        /// </summary>
        public IUrl PickHyperlink(IUrl current, object refw)
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.PickHyperlink(current, refw);

            return null;
        }

        public IUrl PickNewTopic(IUrl current, object refw)
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.PickNewTopic(current, refw);

            return null;
        }

        public XmlNode PickAreaHyperlink(XmlNode current, object refw)
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.PickAreaHyperlink(current, refw);

            return null;
        }

        public string PickBookmark(IUrl file, string current, object refw)
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.PickBookmark(file, current, refw);

            return null;
        }

        public IUrl GetLinkableBase()
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.GetLinkableBase();

            return null;
        }

        /// <summary>
        /// Builds a content selector bound to this editor, whether or not a hyperlink provider
        /// exists.
        /// </summary>
        public IContentSelectorControl GetContentSelectorControl(object dlg, string defaultFilter, bool showAllFiles, string allFilesFilter)
        {

            // A dialog that is not a Dialog reaches the selector as null.
            return new SkinContentSelector(this, dlg as Dialog, defaultFilter, showAllFiles, allFilesFilter);

        }

        /// <summary>
        /// The ref arguments go to the provider as they are and keep their values when there is no
        /// provider.
        /// </summary>
        public IUrl PickChmFileLink(IUrl current, string enteredTopic, object refw, bool checkTopicLink, ref IUrl target, ref string fragment)
        {
            if (this.HyperlinkProvider != null)
                return HyperlinkProvider.PickChmFileLink(current, enteredTopic, refw, checkTopicLink, ref target, ref fragment);

            return null;
        }
    }

}
