/*
 * Copies a file into the skin editor's temporary resource folder when it comes from outside that
 * folder, and registers the copy as an image with the view model. Folder and multi-file copies are
 * refused by returning false, and the mapping and source-control options always read false.
 */
using System.Linq;

using TELTATRO.CommonInterfacesKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultSkinEditorKit
{
    public class CopyToSkinController : ICopyController
    {
        public bool CanCreateMapping { get { return false; } set { } }
        public bool CanReplace { get; set; }
        public bool CanAddToSourceControl { get { return false; } set { } }
        public CatapultSkinEditor Editor { get; private set; }

        public CopyToSkinController(CatapultSkinEditor editor)
        {
            Editor = editor;
        }
        public IUrl CopyFile(IUrl from, IUrl to)
        {
            IUrl result = to.Clone();
            // A file already under TempResources is not copied, and the clone of `to` is returned.
            // Any other file gets its path from the stylesheet's source document, so the returned
            // URL does not depend on `to`.
            if (!Editor.TempResources.IsPrefixOf(from))
            {
                string path = Editor.SkinFile.Stylesheet.SourceDocument.AcquireResource(from, from.Name);
                result = new Url(Editor.TempResources, path);
                FileSystem.Shared.TryCopyFile(from, result);
                if (Editor.ViewModel != null)
                {
                    Editor.ViewModel.AddImage(new Url(Url.Escape(path)));
                }
            }
            return result;
        }
        public bool CopyFolder(IUrl source, IUrl target)
        {
            return false;
        }
        public bool CopyFiles(UrlList sourceFiles, UrlList targetFiles)
        {
            return false;
        }
    }
}
