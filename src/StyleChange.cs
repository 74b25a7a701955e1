/*
 * Base for undoable style class edits. It holds the tag and class names, plus the XML node and
 * view nodes that subclasses record in Do and use in Undo. Document and view model are reached
 * through the operation's originator, a skin editor. After each Do or Undo, the "Toolbar" and
 * "TopicToolbar" dialog pages that have already initialized reload their button lists and
 * contents, so they reflect the changed classes.
 */
using System.Collections.Generic;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class StyleChange : Change
    {
        protected string mTag;
        protected string mClass;
        /// <summary>
        /// Set by subclasses in Do; for an add it is the new node, and for a remove it is the
        /// detached node to restore.
        /// </summary>
        protected XmlNode mRemoveNode;
        protected List<XmlStyleClassNode> mRemoveStyleNodes;
        private XmlStylesDocument mDocument;

        protected XmlStylesDocument Document
        {
            get
            {
                if (mDocument == null)
                    return (Operation.Originator as CatapultSkinEditor).SkinFile.Stylesheet.SourceDocument;
                return mDocument;
            }
        }

        protected StylesViewModel ViewModel
        {
            get
            {
                // Unlike Document, this returns null when there is no operation or the originator
                // is not a skin editor. Subclasses check for null to skip view updates.
                CatapultSkinEditor sk = Operation != null ? Operation.Originator as CatapultSkinEditor : null;
                if (sk != null)
                    return sk.ViewModel;
                return null;
            }
        }

        private ToolbarDialogPage WebHelpToolbarDialogPage
        {
            get
            {
                // Each access repeats the FindPage lookup, so the checks below look the page up
                // several times.
                return ((Operation.Originator as CatapultSkinEditor).PropertiesDialog.FindPage("Toolbar")) as ToolbarDialogPage;
            }
        }

        private ToolbarDialogPage TopicToolbarDialogPage
        {
            get
            {
                return ((Operation.Originator as CatapultSkinEditor).PropertiesDialog.FindPage("TopicToolbar")) as ToolbarDialogPage;
            }
        }

        public StyleChange(string tag, string className)
        {
            mTag = tag;
            mClass = className;
        }

        public override void Do()
        {
            // Only pages reporting HasInit are reloaded; a missing page yields null and is
            // skipped.
            if (WebHelpToolbarDialogPage != null && WebHelpToolbarDialogPage.HasInit)
            {
                WebHelpToolbarDialogPage.LoadAllButtonList();
                WebHelpToolbarDialogPage.LoadAll();
            }

            if (TopicToolbarDialogPage != null && TopicToolbarDialogPage.HasInit)
            {
                TopicToolbarDialogPage.LoadAllButtonList();
                TopicToolbarDialogPage.LoadAll();
            }
        }

        /// <summary>
        /// Refreshes the same pages as Do; subclasses call this last, so the pages read the
        /// restored state.
        /// </summary>
        public override void Undo()
        {
            if (WebHelpToolbarDialogPage != null && WebHelpToolbarDialogPage.HasInit)
            {
                WebHelpToolbarDialogPage.LoadAllButtonList();
                WebHelpToolbarDialogPage.LoadAll();
            }

            if (TopicToolbarDialogPage != null && TopicToolbarDialogPage.HasInit)
            {
                TopicToolbarDialogPage.LoadAllButtonList();
                TopicToolbarDialogPage.LoadAll();
            }
        }
    }
}
