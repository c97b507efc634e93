// Stand-in for DevExpress.XtraTreeList (DevExpress tree list): a WinForms TreeView whose nodes hold one value per column
// (the first is shown as the node's text) and a state image from StateImageList; unbound nodes only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
  public enum ScrollVisibility { Never, Always, Auto }

  public class TreeListOptionsBehavior { public bool AllowExpandOnDblClick { get; set; } = true; public bool Editable { get; set; } = true; public bool ImmediateEditor { get; set; } = true; public bool AllowIncrementalSearch { get; set; } public bool MoveOnEdit { get; set; } = true;
    // 172's declaration type trees (look and feel only)
    public bool SmartMouseHover { get; set; } = true; public bool ShowToolTips { get; set; } = true; public bool ResizeNodes { get; set; } = true; public bool KeepSelectedOnClick { get; set; } = true; public bool ExpandNodeOnDrag { get; set; } = true; public bool CloseEditorOnLostFocus { get; set; } = true; }
  public enum LineStyle { None, Percent50, Dark, Solid, Light, Wide, Large }
  public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; }
  public class TreeListOptionsPrint { public bool PrintHorzLines { get; set; } = true; }
  public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; }
  public class TreeListOptionsView {
    public bool ShowButtons { get; set; } = true;
    public bool ShowColumns { get; set; } = true;
    public bool ShowFocusedFrame { get; set; } = true;
    public bool ShowIndentAsRowStyle { get; set; }
    public bool ShowIndicator { get; set; } = true;
    public bool ShowHorzLines { get; set; } = true;
    public bool ShowVertLines { get; set; } = true;
    public bool ShowRoot { get; set; } = true;
    public bool AutoWidth { get; set; } = true;
    bool showCheckBoxes;
    internal Action<bool> ShowCheckBoxesChanged;
    public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; ShowCheckBoxesChanged?.Invoke(value); } }
  }

  public class TreeListAppearanceCollection {
    public DevExpress.Utils.AppearanceObject FocusedCell { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.Utils.AppearanceObject FocusedRow { get; } = new DevExpress.Utils.AppearanceObject();
  }

  /// <summary>Regular, or the tree is being edited (nodes are not edited in place here).</summary>
  public enum TreeListState { Regular, Editing }

  public enum HitInfoType { None, Cell, Button, Empty }

  /// <summary>What lies under a point of the tree: a node's cell, or nothing.</summary>
  public class TreeListHitInfo {
    /// <summary>
    /// The hit here is only Cell or Empty. DevExpress also reports Button for a node's expand
    /// button.
    /// </summary>
    internal TreeListHitInfo(TreeListNode node) { Node = node; HitInfoType = node == null ? HitInfoType.Empty : HitInfoType.Cell; }
    public TreeListNode Node { get; private set; }
    public HitInfoType HitInfoType { get; private set; }
  }

  public class FocusedNodeChangedEventArgs : EventArgs {
    public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
    public TreeListNode OldNode { get; private set; }
    public TreeListNode Node { get; private set; }
  }
  public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

  public class TreeList : Control, ISupportInitialize {
    readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
    TreeListNode focusedNode;

    public TreeList() {
      Columns = new TreeListColumnCollection();
      Nodes = new TreeListNodes(this, null, view.Nodes);
      Controls.Add(view);
      view.AfterSelect += (s, e) => FocusedNode = e.Node == null ? null : (TreeListNode)e.Node.Tag;
      OptionsView.ShowCheckBoxesChanged = show => view.CheckBoxes = show;
      view.AfterCheck += (s, e) => AfterCheckNode?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
      ViewInfo = new TreeListViewInfo(this);
    }

    public TreeListColumnCollection Columns { get; private set; }
    public TreeListNodes Nodes { get; private set; }
    public ScrollVisibility HorzScrollVisibility { get; set; }
    public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
    public LineStyle TreeLineStyle { get { return view.ShowLines ? LineStyle.Percent50 : LineStyle.None; } set { view.ShowLines = value != LineStyle.None; } }
    public void ClearNodes() { Nodes.Clear(); }
    /// <summary>The editors of the tree's columns (for 129).</summary>
    public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
    object dataSource;
    /// <summary>A list (or BindingSource) shown as one root node per row, each column showing the row's property of the column's FieldName (for 129).</summary>
    public object DataSource { get { return dataSource; } set { dataSource = value; ReloadNodes(); } }
    int reloadLocks;
    public void LockReloadNodes() { reloadLocks++; }
    public void UnlockReloadNodes() { if (reloadLocks > 0 && --reloadLocks == 0) ReloadNodes(); }
    void ReloadNodes() {
      if (reloadLocks > 0) return;
      Nodes.Clear();
      var rows = dataSource as System.Collections.IEnumerable;
      if (rows == null) return;
      foreach (var row in rows) {
        var values = new object[Columns.Count];
        for (int i = 0; i < values.Length; i++) { var p = string.IsNullOrEmpty(Columns[i].FieldName) ? null : TypeDescriptor.GetProperties(row)[Columns[i].FieldName]; values[i] = p == null ? null : p.GetValue(row); }
        AppendNode(values, null).Tag = row;
      }
    }
    public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
    public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
    public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
    public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
    /// <summary>
    /// StateImageList and SelectImageList both set the inner TreeView's single ImageList, so
    /// setting one replaces the other. DevExpress keeps two separate lists and draws a select image
    /// and a state image side by side.
    /// </summary>
    public ImageList StateImageList { get { return view.ImageList; } set { view.ImageList = value; } }
    /// <summary>The images of the nodes' ImageIndex (the same list of the tree view as StateImageList).</summary>
    public ImageList SelectImageList { get { return view.ImageList; } set { view.ImageList = value; } }
    public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle {
      get { return view.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default; }
      set { view.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
    }
    /// <summary>
    /// State is always Regular in this stub, whereas the DevExpress TreeList reports Editing while
    /// a cell editor is open.
    /// </summary>
    public TreeListState State { get { return TreeListState.Regular; } }

    public event FocusedNodeChangedEventHandler FocusedNodeChanged;
    public event NodeEventHandler AfterCheckNode;
    /// <summary>
    /// EditorKeyDown and the custom draw and cell style events below are never raised here, because
    /// the TreeView paints its own nodes and has no cell editors. DevExpress raises the draw and
    /// style events while painting each node, and EditorKeyDown on key presses in an open cell
    /// editor.
    /// </summary>
    public event KeyEventHandler EditorKeyDown;
    public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
    public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
    public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
    public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
    public TreeListViewInfo ViewInfo { get; private set; }
    public int TreeLevelWidth { get { return view.Indent; } set { view.Indent = value; } }

    public TreeListNode FocusedNode {
      get { return focusedNode; }
      set {
        if (value == focusedNode) return;
        var old = focusedNode;
        focusedNode = value;
        if (value != null && view.SelectedNode != value.ViewNode) view.SelectedNode = value.ViewNode;
        FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
      }
    }

    /// <summary>Adds a node holding <paramref name="nodeData"/> (one value per column) under <paramref name="parentNode"/> (null: a root node).</summary>
    public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) {
      var nodes = parentNode == null ? Nodes : parentNode.Nodes;
      return nodes.Append((object[])nodeData);
    }

    public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }

    /// <summary>The first node (depth first) whose value in the column of <paramref name="fieldName"/> equals <paramref name="value"/>, or null.</summary>
    public TreeListNode FindNodeByFieldValue(string fieldName, object value) {
      int index = IndexOfField(fieldName);
      return index < 0 ? null : FindNode(Nodes, index, value);
    }

    /// <summary>The index of the (last) column of <paramref name="fieldName"/>, or -1.</summary>
    internal int IndexOfField(string fieldName) {
      int index = -1;
      for (int i = 0; i < Columns.Count; i++) if (Columns[i].FieldName == fieldName) index = i;
      return index;
    }

    static TreeListNode FindNode(TreeListNodes nodes, int columnIndex, object value) {
      foreach (var node in nodes) {
        if (Equals(node.GetValue(columnIndex), value)) return node;
        var found = FindNode(node.Nodes, columnIndex, value);
        if (found != null) return found;
      }
      return null;
    }

    /// <summary>Removes the node (with its children) from the tree.</summary>
    public void DeleteNode(TreeListNode node) {
      if (node == FocusedNode) FocusedNode = null;
      node.Owner.Remove(node);
    }

    public TreeListHitInfo CalcHitInfo(System.Drawing.Point point) {
      var viewNode = view.GetNodeAt(point);
      return new TreeListHitInfo(viewNode == null ? null : (TreeListNode)viewNode.Tag);
    }

    public void BeginUnboundLoad() { view.BeginUpdate(); }
    public void EndUnboundLoad() { view.EndUpdate(); }
    public void BeginUpdate() { view.BeginUpdate(); }
    public void EndUpdate() { view.EndUpdate(); }
    public void ExpandAll() { view.ExpandAll(); }
    public void MakeNodeVisible(TreeListNode node) { if (node != null) node.ViewNode.EnsureVisible(); }

    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
  }
}

namespace DevExpress.XtraTreeList.Columns {
  public class TreeListOptionsColumn {
    public bool AllowEdit { get; set; } = true;
    public bool AllowMove { get; set; } = true;
    public bool AllowMoveToCustomizationForm { get; set; } = true;
    public bool AllowSort { get; set; } = true;
    public bool ReadOnly { get; set; }
    public bool ShowInCustomizationForm { get; set; } = true;
    public bool AllowFocus { get; set; } = true;
    public bool AllowSize { get; set; } = true;
  }

  public class TreeListColumn : Component {
    public bool AllowIncrementalSearch { get; set; } = true;
    public string Caption { get; set; }
    public string FieldName { get; set; }
    public int MinWidth { get; set; }
    /// <summary>The editor the column's cells are edited with (for 129's error tree: a memo).</summary>
    public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
    public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
    public string Name { get; set; }
    public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    public bool Visible { get; set; }
    public int VisibleIndex { get; set; }
    public int Width { get; set; }
    public DevExpress.Utils.AppearanceObject AppearanceCell { get; } = new DevExpress.Utils.AppearanceObject();
  }

  public class TreeListColumnCollection : Collection<TreeListColumn> {
    public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    public TreeListColumn Add() { var column = new TreeListColumn { Visible = true }; Add(column); return column; }
  }
}

namespace DevExpress.XtraTreeList.Data {
  public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Nodes {
  /// <summary>A node: its values by column, a state image and a tag; shown as a TreeView node.</summary>
  public class TreeListNode {
    internal TreeListNode(TreeList treeList, TreeListNodes owner, object[] data, TreeNode viewNode) {
      TreeList = treeList;
      Owner = owner;
      Data = data ?? new object[0];
      ViewNode = viewNode;
      viewNode.Tag = this;
      Nodes = new TreeListNodes(treeList, this, viewNode.Nodes);
      Id = nextId++;
    }

    static int nextId;
    /// <summary>The node's unique id (a counter, as DevExpress numbers its nodes).</summary>
    public int Id { get; private set; }
    public bool Expanded { get { return ViewNode.IsExpanded; } set { if (value) ViewNode.Expand(); else ViewNode.Collapse(); } }

    internal TreeNode ViewNode { get; private set; }
    internal object[] Data { get; private set; }
    internal TreeListNodes Owner { get; private set; }
    public TreeList TreeList { get; private set; }
    public TreeListNodes Nodes { get; private set; }
    public object Tag { get; set; }
    public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }
    public bool Checked { get { return ViewNode.Checked; } set { ViewNode.Checked = value; } }
    /// <summary>
    /// HasChildren is only stored here and the TreeView shows no expand button for it. In
    /// DevExpress, true shows the expand button before any child node exists.
    /// </summary>
    public bool HasChildren { get; set; }
    /// <summary>
    /// StateImageIndex and ImageIndex both write the same TreeView image index, so setting one
    /// overwrites the other. In DevExpress they select images from separate lists that show side by
    /// side.
    /// </summary>
    public int StateImageIndex {
      get { return ViewNode.ImageIndex; }
      set { ViewNode.ImageIndex = value; ViewNode.SelectedImageIndex = value; }
    }
    public object GetValue(int columnIndex) { return columnIndex >= 0 && columnIndex < Data.Length ? Data[columnIndex] : null; }
    public int ImageIndex {
      get { return ViewNode.ImageIndex; }
      set { ViewNode.ImageIndex = value; ViewNode.SelectedImageIndex = value; }
    }

    /// <summary>Sets the node's value in the column of <paramref name="columnFieldName"/> (the first column's is the node's text).</summary>
    public void SetValue(string columnFieldName, object value) {
      int index = TreeList.IndexOfField(columnFieldName);
      if (index < 0) return;
      if (index >= Data.Length) { var data = Data; Array.Resize(ref data, index + 1); Data = data; }
      Data[index] = value;
      if (index == 0) ViewNode.Text = value == null ? string.Empty : value.ToString();
    }
  }

  public class TreeListNodes : IEnumerable<TreeListNode> {
    readonly List<TreeListNode> nodes = new List<TreeListNode>();
    readonly TreeList treeList;
    readonly TreeNodeCollection viewNodes;

    internal TreeListNodes(TreeList treeList, TreeListNode parent, TreeNodeCollection viewNodes) {
      this.treeList = treeList;
      this.viewNodes = viewNodes;
      ParentNode = parent;
    }

    public TreeListNode ParentNode { get; private set; }
    public int Count { get { return nodes.Count; } }
    public TreeListNode FirstNode { get { return nodes.Count == 0 ? null : nodes[0]; } }
    public TreeListNode this[int index] { get { return nodes[index]; } }

    internal TreeListNode Append(object[] data) {
      var text = data != null && data.Length > 0 && data[0] != null ? data[0].ToString() : string.Empty;
      var node = new TreeListNode(treeList, this, data, viewNodes.Add(text));
      nodes.Add(node);
      return node;
    }

    public void Clear() { nodes.Clear(); viewNodes.Clear(); }

    internal void Remove(TreeListNode node) { nodes.Remove(node); viewNodes.Remove(node.ViewNode); }

    public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
