// Stand-in for DevExpress.XtraTreeList (TreeList, TreeListNode, TreeListColumn, node iteration), built on plain
// Windows Forms (TreeView with check boxes), written for this program. A node's CheckState is kept by the node:
// Indeterminate shows as a checked box with grey text. AfterCheckNode is raised only for a user's check or uncheck.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        CheckState checkState;
        internal readonly TreeNode Node;
        internal readonly object[] Values;

        internal TreeListNode(TreeList treeList, object[] values, int id)
        {
            TreeList = treeList; Values = values; Id = id;
            Node = new TreeNode(values.Length > 0 ? Convert.ToString(values[0]) : "") { Tag = this };
        }

        public TreeList TreeList { get; }
        public int Id { get; }
        public object Tag { get; set; }
        public TreeListNodes Nodes => new TreeListNodes(TreeList, Node.Nodes);
        public TreeListNode ParentNode => Node.Parent?.Tag as TreeListNode;
        public bool HasChildren => Node.Nodes.Count > 0;
        public int Level => Node.Level;
        public bool Expanded { get => Node.IsExpanded; set { if (value) Node.Expand(); else Node.Collapse(); } }
        public int ImageIndex { get => Node.ImageIndex; set => Node.ImageIndex = value; }
        public int SelectImageIndex { get => Node.SelectedImageIndex; set => Node.SelectedImageIndex = value; }
        public bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        public CheckState CheckState
        {
            get => checkState;
            set { checkState = value; TreeList.ShowCheckState(this); }
        }
        internal void SetStateFromUser(CheckState value) => checkState = value;

        public object GetValue(object column)
        {
            int index = column is TreeListColumn c ? c.AbsoluteIndex : column is int i ? i
                : TreeList.Columns.ToList().FindIndex(col => col.FieldName == column as string);
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeList treeList, TreeNodeCollection nodes) { TreeList = treeList; this.nodes = nodes; }
        public TreeList TreeList { get; }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => (TreeListNode)nodes[index].Tag;
        public TreeListNode FirstNode => Count > 0 ? this[0] : null;
        public void Clear() => nodes.Clear();
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.Cast<TreeNode>().Select(n => (TreeListNode)n.Tag).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListNodesIterator
    {
        readonly TreeList treeList;
        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public void DoOperation(TreeListOperation operation) => Visit(treeList.Nodes, operation);
        public void DoOperation(TreeListNodes nodes, TreeListOperation operation) => Visit(nodes, operation);

        // Depth-first, parents before children; stops when the operation says so.
        static bool Visit(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (var node in nodes.ToList())
            {
                if (!operation.CanContinueIteration(node)) return false;
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node) && !Visit(node.Nodes, operation)) return false;
            }
            return true;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
        public virtual bool CanContinueIteration(TreeListNode node) => true;
        public virtual bool NeedsFullIteration => true;
    }
}

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptionsView
    {
        readonly TreeList owner;
        internal TreeListOptionsView(TreeList owner) { this.owner = owner; }
        public bool ShowCheckBoxes { get => owner.CheckBoxes; set => owner.CheckBoxes = value; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        object selectImageList;
        BorderStyles borderStyle;
        bool settingCheck;
        int nextId;
        TreeListNode focused;

        public TreeList()
        {
            HideSelection = false;
            OptionsView = new TreeListOptionsView(this);
            Columns.CollectionChanged += (s, e) => { for (int i = 0; i < Columns.Count; i++) Columns[i].AbsoluteIndex = i; };
        }

        public DxCollection<TreeListColumn> Columns { get; } = new DxCollection<TreeListColumn>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public new TreeListNodes Nodes => new TreeListNodes(this, base.Nodes);
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);
        public event NodeEventHandler AfterCheckNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public object SelectImageList
        {
            get => selectImageList;
            set { selectImageList = value; ImageList = ImageCollection.AsImageList(value); }
        }

        public TreeListNode FocusedNode
        {
            get => SelectedNode?.Tag as TreeListNode;
            set => SelectedNode = value?.Node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, nodeData as object[] ?? new[] { nodeData }, nextId++);
            (parentNode?.Node.Nodes ?? base.Nodes).Add(node.Node);
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) =>
            AppendNode(nodeData, parentNodeId < 0 ? null : AllNodes(Nodes).FirstOrDefault(n => n.Id == parentNodeId));

        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) => nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));

        public void ClearNodes() => base.Nodes.Clear();
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        public void CheckAll() { foreach (var n in AllNodes(Nodes)) n.CheckState = CheckState.Checked; }
        public void UncheckAll() { foreach (var n in AllNodes(Nodes)) n.CheckState = CheckState.Unchecked; }

        public void SaveLayoutToStream(Stream stream) => BarManager.WriteMarker(stream);
        public void RestoreLayoutFromStream(Stream stream) { }

        internal void ShowCheckState(TreeListNode node)
        {
            settingCheck = true;
            node.Node.Checked = node.CheckState != CheckState.Unchecked;
            node.Node.ForeColor = node.CheckState == CheckState.Indeterminate ? SystemColors.GrayText : Color.Empty;
            settingCheck = false;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (settingCheck || e.Action == TreeViewAction.Unknown || !(e.Node.Tag is TreeListNode node)) return;
            node.SetStateFromUser(e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
            ShowCheckState(node);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            var old = focused;
            focused = e.Node?.Tag as TreeListNode;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, focused));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
