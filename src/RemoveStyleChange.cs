/*
 * Removes a custom style class from the stylesheet and from the view model's class nodes. It
 * records the parent and child position so that undo can reinsert the XML node where it was and
 * reattach the view nodes.
 */
using System;
using System.Linq;
using System.Xml;
using TELTATRO.XmlKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class RemoveStyleChange : StyleChange
    {
        private int mSavedIndex;
        private XmlNode mSavedParent;
        private XmlStyleNode mSavedStyleParent;

        public RemoveStyleChange(string tag, string className) : base(tag, className)
        {
        }

        public override void Do()
        {
            mRemoveNode = Document.LookupStyleClass(new XmlStyleSelector(mTag, mClass), null);
            mSavedParent = mRemoveNode.ParentNode;
            mSavedIndex = XmlNodeWrapper.GetChildIndex(mRemoveNode);
            XmlNodeWrapper.RemoveNode(mRemoveNode);
            if (ViewModel != null)
            {
                // Only custom nodes whose tag is the tag and class joined by a dot match; for tag
                // "p" and class "Note" that is "p.Note".
                mRemoveStyleNodes = ViewModel.ClassNodes.Where((x) => x.IsCustom && x.Tag == String.Format("{0}.{1}", mTag, mClass)).ToList();
                if (mRemoveStyleNodes.Count > 0)
                {
                    // The first match's parent is used to remove every match and to restore them
                    // all, so all matches are treated as siblings.
                    mSavedStyleParent = mRemoveStyleNodes[0].Parent;
                }

                foreach (XmlStyleNode node in mRemoveStyleNodes)
                {
                    mSavedStyleParent.RemoveChild(node);
                }
            }

            base.Do();
        }

        public override void Undo()
        {
            // Reinserting at the saved index restores the node's original position among its
            // siblings.
            XmlNodeWrapper.InsertChildAt(mSavedParent, mSavedIndex, mRemoveNode);
            if (ViewModel != null && mSavedStyleParent != null)
            {
                mSavedStyleParent.AddChildren(mRemoveStyleNodes);
            }

            base.Undo();
        }
    }
}
