/*
 * Adds a style class to the stylesheet document and, when an editor view model exists, to its
 * style tree, keeping the added nodes so that undo detaches exactly those.
 */
using TELTATRO.XmlStylesKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class AddStyleChange : StyleChange
    {
        public AddStyleChange(string tag, string className) : base(tag, className)
        {
        }

        public override void Do()
        {
            // The returned node is kept so that Undo can detach it from the parent it was added
            // under.
            mRemoveNode = Document.AddStyleClass(mTag, mClass, null);
            if (ViewModel != null)
            {
                mRemoveStyleNodes = ViewModel.AddStyleClass(mTag, mClass);
            }
            base.Do();
        }

        public override void Undo()
        {
            mRemoveNode.ParentNode.RemoveChild(mRemoveNode);
            if (mRemoveStyleNodes != null)
            {
                foreach (XmlStyleNode node in mRemoveStyleNodes)
                {
                    node.Parent.RemoveChild(node);
                }
            }
            base.Undo();
        }
    }
}
