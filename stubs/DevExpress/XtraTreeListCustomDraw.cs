// Stand-in for DevExpress.XtraTreeList's node events and view info (tree list custom draw / node style / check events):
// the event-argument types a view's handlers take, and TreeList.ViewInfo (row indents, tree-line brush). The stand-in
// TreeList (a WinForms TreeView) raises AfterCheckNode; it does not owner-draw, so the draw/style events are not raised.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
  public class NodeEventArgs : EventArgs {
    public NodeEventArgs(TreeListNode node) { Node = node; }
    public TreeListNode Node { get; private set; }
  }
  public delegate void NodeEventHandler(object sender, NodeEventArgs e);

  /// <summary>A node part to paint: the node, its bounds and the cache to paint with; Handled skips the default painting.</summary>
  public class CustomDrawNodeEventArgs : EventArgs {
    public CustomDrawNodeEventArgs(GraphicsCache cache, TreeListNode node, Rectangle bounds) { Cache = cache; Node = node; Bounds = bounds; }
    public GraphicsCache Cache { get; private set; }
    public Graphics Graphics { get { return Cache.Graphics; } }
    public TreeListNode Node { get; private set; }
    public Rectangle Bounds { get; private set; }
    public bool Handled { get; set; }
  }
  public class CustomDrawNodeImagesEventArgs : CustomDrawNodeEventArgs {
    public CustomDrawNodeImagesEventArgs(GraphicsCache cache, TreeListNode node, Rectangle bounds) : base(cache, node, bounds) { }
  }
  public class CustomDrawNodeCellEventArgs : CustomDrawNodeEventArgs {
    public CustomDrawNodeCellEventArgs(GraphicsCache cache, TreeListNode node, Rectangle bounds) : base(cache, node, bounds) { }
  }
  public class CustomDrawNodeCheckBoxEventArgs : CustomDrawNodeEventArgs {
    public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, TreeListNode node, Rectangle bounds) : base(cache, node, bounds) { }
  }
  public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
  public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
  public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

  public class GetCustomNodeCellStyleEventArgs : EventArgs {
    public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) { Node = node; Appearance = appearance; }
    public TreeListNode Node { get; private set; }
    public AppearanceObject Appearance { get; private set; }
  }
  public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

  /// <summary>The indent of a row: the width of one tree level.</summary>
  public class IndentInfo {
    public IndentInfo(int levelWidth) { LevelWidth = levelWidth; }
    public int LevelWidth { get; private set; }
  }
  public class RowInfo {
    public RowInfo(IndentInfo indentInfo) { IndentInfo = indentInfo; }
    public IndentInfo IndentInfo { get; private set; }
  }
  public class RowsInfoCollection {
    readonly TreeList treeList;
    internal RowsInfoCollection(TreeList treeList) { this.treeList = treeList; }
    public RowInfo this[TreeListNode node] { get { return new RowInfo(new IndentInfo(treeList.TreeLevelWidth)); } }
  }
  /// <summary>Resources the tree paints with.</summary>
  public class TreeListResourceCache {
    public Brush TreeLineBrush { get; } = SystemBrushes.ControlDark;
  }
  public class TreeListViewInfo {
    internal TreeListViewInfo(TreeList treeList) { RowsInfo = new RowsInfoCollection(treeList); }
    public RowsInfoCollection RowsInfo { get; private set; }
    public TreeListResourceCache RC { get; } = new TreeListResourceCache();
  }
}
