using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Babylon.StringExtraction
{
    /// <summary>
    /// Collects the checked nodes of a tree list (TreeList.NodesIterator.DoOperation).
    /// </summary>
    internal class GetCheckedNodesOperation : TreeListOperation
    {
        public List<TreeListNode> CheckedNodes { get; } = new List<TreeListNode>();

        public override void Execute(TreeListNode node)
        {
            if (node.CheckState == CheckState.Checked)
                CheckedNodes.Add(node);
        }
    }
}
