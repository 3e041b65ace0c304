using System.Windows.Forms;
using Aspose.Email.Storage.Olm;

namespace OLMFileExporter
{
    /// <summary>A top folder whose subfolders are still to be added under its tree node.</summary>
    public class treeViewClass
    {
        public OlmFolder Folder;
        public TreeNode treeNode;
    }
}
