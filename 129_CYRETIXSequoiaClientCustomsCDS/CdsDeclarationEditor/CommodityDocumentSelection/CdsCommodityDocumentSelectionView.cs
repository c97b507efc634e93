/*
 * Shows a commodity's measures as a three-level checkable tree (measure, condition, document) and
 * records which documents the user ticks. The presenter is given via SetPresenter, then
 * SetBindingSource builds the columns and nodes from the view object and wires the drawing, style,
 * check and key handlers. Ticking a document node writes IsUsed straight onto its view object,
 * while the presenter can flip a tick back or open and close tabs for associated documents. The
 * tab control is created on the first tab, taking space from the bottom of the tree, and removed
 * again with the last tab; OK and Cancel only forward to presenter commands.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Keys = System.Windows.Forms.Keys;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection
{
  public partial class CdsCommodityDocumentSelectionView : UserControl, IViewInfoProvider, ICdsCommodityDocumentSelectionView
  {
    /// <summary>
    /// Commodity whose Measures feed the tree; set by SetBindingSource.
    /// </summary>
    private CommodityDetailViewObject m_ViewObject;
    /// <summary>
    /// Dereferenced by the OK and Cancel handlers, so SetPresenter has to run before either button
    /// is clicked.
    /// </summary>
    private ICdsCommodityDocumentSelectionPresenter m_Presenter;
    /// <summary>
    /// Null whenever no associated-document tab is open; CreateTabControl sets it on the first tab
    /// and DestroyTabControl clears it after the last.
    /// </summary>
    private XtraTabControl m_TabControl;

    public CdsCommodityDocumentSelectionView()
    {
      InitializeComponent();
    }

    public IViewInfo GetViewInfo()
    {
      // Requested and minimum size are both 550x600, so the host window cannot start smaller than
      // that.
      IViewInfo info = new ViewInfo()
        {
          {"info://viewTypeName", "view://commodityDocumentSelectionView"},
          {"info://caption", Resources.CdsCommodityDocumentSelectionViewCaption},
          {"info://requestedSize", new Size(550, 600)},
          {"info://minimumSize", new Size(550, 600)},
          {"info://showMaximiseBox", true},
          {"info://showMinimiseBox", false},
          {"info://showInTaskBar", true}
        };

      return info;
    }

    public void SetPresenter(ICdsCommodityDocumentSelectionPresenter presenter)
    {
      m_Presenter = presenter;
    }

    public void SetBindingSource(CommodityDetailViewObject viewObject)
    {
      m_ViewObject = viewObject;

      // Columns must exist before nodes, because AppendNode fills cell values by column position.
      // Each call appends two more columns and another set of handlers.
      CreateColumns(treDocumentList);
      CreateNodes();

      // Index 0 of this list is the folder image used by measure nodes.
      treDocumentList.StateImageList = ImlStateImageList;

      treDocumentList.CustomDrawNodeCheckBox += OnCustomDrawNodeCheckBox;
      treDocumentList.NodeCellStyle += OnNodeCellStyle;
      treDocumentList.AfterCheckNode += OnAfterCheckNode;

      // The same handler is attached to both events so the blocked keys are suppressed whether the
      // tree or a cell editor has focus.
      treDocumentList.KeyDown += OnTreeListKeyDown;
      treDocumentList.EditorKeyDown += OnTreeListKeyDown;

      treDocumentList.CustomDrawNodeCell += OnCustomDrawNodeCell;
      treDocumentList.CustomDrawNodeImages += OnCustomDrawNodeImages;

      // Expand buttons are hidden and the expand keys are blocked, so expanding everything here is
      // the only way children become visible.
      treDocumentList.ExpandAll();
    }

    /// <summary>
    /// Toggles the tick on the node tagged with this document; if no node carries it, nothing
    /// happens.
    /// </summary>
    public void RevertSelection(CommodityMeasureDocumentViewObject viewObject)
    {
      var selectedNode = GetSelectedNode(treDocumentList.Nodes, viewObject);
      if (selectedNode != null)
      {
        selectedNode.Checked = !selectedNode.Checked;
      }
    }

    /// <summary>
    /// The control must derive from Control because of the cast below. The page is tagged with the
    /// document view object so RemoveTabForAssociatedDocument can find it again, and is captioned
    /// with the document Code.
    /// </summary>
    public void AddTabForAssociatedDocument(ICommodityDocumentTabControl control)
    {
      if (m_TabControl == null)
      {
        CreateTabControl();
      }

      EnsureFocusRemainsOnSelectedTreeListNode(control.ViewObject);

      var page = m_TabControl.TabPages.Add(control.ViewObject.Code);
      page.Tag = control.ViewObject;

      var view = (Control) control;

      page.Controls.Add(view);
      view.Padding = new Padding(4, 4, 4, 4);
      view.Dock = DockStyle.Fill;

      m_TabControl.SelectedTabPage = page;
    }

    private void EnsureFocusRemainsOnSelectedTreeListNode(CommodityMeasureDocumentViewObject viewObject)
    {
      var selectedNode = GetSelectedNode(treDocumentList.Nodes, viewObject);
      treDocumentList.MakeNodeVisible(selectedNode);
    }

    /// <summary>
    /// Depth-first search returning the first node whose Tag is the same reference; string-tagged
    /// measure and condition nodes never match a document view object. Returns null when nothing
    /// matches.
    /// </summary>
    private TreeListNode GetSelectedNode(TreeListNodes nodes, CommodityMeasureDocumentViewObject relatedViewObject)
    {
      foreach (TreeListNode node in nodes)
      {
        if (node.Tag == relatedViewObject)
        {
          return node;
        }

        var foundNode = GetSelectedNode(node.Nodes, relatedViewObject);
        if (foundNode != null)
        {
          return foundNode;
        }
      }

      return null;
    }

    private void CreateTabControl()
    {
      m_TabControl = new XtraTabControl();
      // The tree loses the tab's 140 pixels plus an 8-pixel gap. With the designer's tree at y 60
      // and 458 high, it becomes 310 high and the tab sits at y 378, ending at 518 where the tree
      // used to end.
      m_TabControl.Size = new Size(treDocumentList.Size.Width, 140);

      treDocumentList.Size = new Size(treDocumentList.Size.Width, treDocumentList.Size.Height - m_TabControl.Size.Height - 8);
      m_TabControl.Location = new Point(treDocumentList.Location.X, treDocumentList.Location.Y + treDocumentList.Size.Height + 8);
      m_TabControl.Parent = this;
      m_TabControl.TabIndex = 3;
      m_TabControl.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    }

    /// <summary>
    /// A tab for this document must already be open: First throws when no page carries it.
    /// Controls[0] is the view placed there by AddTabForAssociatedDocument, and HostClosed is
    /// called after its page is removed.
    /// </summary>
    public void RemoveTabForAssociatedDocument(CommodityMeasureDocumentViewObject viewObject)
    {
      var page = m_TabControl.TabPages.First(x => x.Tag == viewObject);
      var control = (ICommodityDocumentTabControl) page.Controls[0];
      m_TabControl.TabPages.Remove(page);
      control.HostClosed();

      if (!m_TabControl.TabPages.Any())
      {
        DestroyTabControl();
      }
    }

    /// <summary>
    /// Undoes CreateTabControl: the tab height plus the 8-pixel gap goes back to the tree, so 310
    /// becomes 458 again.
    /// </summary>
    private void DestroyTabControl()
    {
      var controlHeight = m_TabControl.Size;
            
      Controls.Remove(m_TabControl);
      m_TabControl = null;
      treDocumentList.Size = new Size(treDocumentList.Size.Width, treDocumentList.Size.Height + controlHeight.Height + 8);
    }

    /// <summary>
    /// Creates the columns.
    /// </summary>
    /// <param name="tl">The treelist control.</param>
    private void CreateColumns(TreeList tl)
    {
      // Batches the column changes into a single layout update.
      tl.BeginUpdate();
      tl.OptionsView.AutoWidth = true;

      //1. Commodity Info
      TreeListColumn col1 = tl.Columns.Add();
      col1.Caption = "Code/Description";
      col1.VisibleIndex = 0;
      // A memo editor with AutoHeight lets long descriptions wrap onto several lines instead of
      // being cut off.
      col1.ColumnEdit = new RepositoryItemMemoEdit { AutoHeight = true, ScrollBars = ScrollBars.None };
      col1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      col1.Width = 500;


      //2. Action
      TreeListColumn col2 = tl.Columns.Add();
      col2.Caption = "Action";
      col2.VisibleIndex = 1;
      col2.ColumnEdit = new RepositoryItemMemoEdit { AutoHeight = true, ScrollBars = ScrollBars.None };
      col2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      col2.Width = 150;

      tl.EndUpdate();
    }

    /// <summary>
    /// Creates the nodes.
    /// </summary>
    private void CreateNodes()
    {
      treDocumentList.BeginUnboundLoad();

      foreach (CommodityMeasureViewObject measure in m_ViewObject.Measures)
      {
        // Measures without conditions are skipped, so no measure node is left without children.
        if (measure.MeasureConditions.Any())
        {
          CreateMeasureNode(measure);
        }
      }

      treDocumentList.EndUnboundLoad();
    }

    private void CreateMeasureNode(CommodityMeasureViewObject measureViewObject)
    {
      var measureNode = treDocumentList.AppendNode(new object[] {measureViewObject.MeasureDescription}, null);
      // The "Top" tag selects the large bold font in OnNodeCellStyle; StateImageIndex 0 shows the
      // folder image.
      measureNode.Tag = "Top";
      measureNode.StateImageIndex = 0;

      foreach (var conditionViewObject in measureViewObject.MeasureConditions)
      {
        CreateMeasureConditionNode(conditionViewObject, measureNode);
      }
    }

    private void CreateMeasureConditionNode(CommodityMeasureConditionViewObject conditionViewObject, TreeListNode parentNode)
    {
      var conditionNode = treDocumentList.AppendNode(new object[] {conditionViewObject.Description}, parentNode);
      conditionNode.Tag = "Middle";
      // "Middle" selects the smaller bold font; -1 shows no state image.
      conditionNode.StateImageIndex = -1;

      foreach (var conditionDetail in conditionViewObject.ConditionDetails)
      {
        var conditionDetailNode = CreateMeasureConditionDocumentNode(conditionDetail, conditionNode);
        conditionDetailNode.StateImageIndex = -1;
        // The document view object as Tag is what OnAfterCheckNode, GetSelectedNode and
        // OnCustomDrawNodeCheckBox look for.
        conditionDetailNode.Tag = conditionDetail;
      }
    }

    private TreeListNode CreateMeasureConditionDocumentNode(CommodityMeasureDocumentViewObject documentViewObject, TreeListNode rootNode)
    {
      // Two values, one for each column: the code and description text and the action.
      return treDocumentList.AppendNode(new object[] { documentViewObject.CodeDescriptionDisplayValue, documentViewObject.Action}, rootNode);
    }

    private void OnCustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
    {
      // Draws a one-pixel black separator along the top of every root node except the first,
      // dividing the measures; the cell and checkbox handlers draw the same line so it spans the
      // whole row.
      if (e.Node.ParentNode == null && ((TreeList) sender).Nodes.FirstNode != e.Node)
      {
        e.Graphics.DrawRectangle(e.Cache.GetPen(Color.Black), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 1));
      }
    }
    
    private void OnCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
      if (e.Node.ParentNode == null && ((TreeList) sender).Nodes.FirstNode != e.Node)
      {
        e.Graphics.DrawRectangle(e.Cache.GetPen(Color.Black), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 1));
      }
    }

    private void OnNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      // Document nodes carry view objects, so the cast gives null for them and they keep the
      // default style.
      var nodeType = e.Node.Tag as string;
      if (nodeType != null)
      {
        if (nodeType.Equals("Top", StringComparison.InvariantCultureIgnoreCase))
        {
          e.Appearance.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold);
          return;
        }

        if (nodeType.Equals("Middle", StringComparison.InvariantCultureIgnoreCase))
        {
          e.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        }
      }
    }

    private void OnAfterCheckNode(object sender, NodeEventArgs e)
    {
      // Only document nodes carry a value back; ticks on measure or condition nodes change no
      // data.
      var documentNode = e.Node.Tag as CommodityMeasureDocumentViewObject;
      if (documentNode != null)
      {
        documentNode.IsUsed = e.Node.Checked;
      }
    }

    // Suppress [+] [-] for collapsing and expanding Tree List
    // Suppress CTRL + [LEFTARROW] etc. will block these keystrokes from being send down to the tree.
    private void OnTreeListKeyDown(object sender, KeyEventArgs e)
    {
      // Keypad plus and minus would expand or collapse nodes.
      if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Add)
      {
        e.SuppressKeyPress = true;
        e.Handled = true;
      }

      // Ctrl with Left or Right is blocked as well.
      if (e.Modifiers == Keys.Control)
      {
        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
        {
          e.SuppressKeyPress = true;
          e.Handled = true;
        }
      }
    }

    private void OnCustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
    {
      // Parent nodes get tree connector lines in place of a checkbox; Handled stops the default
      // checkbox from being drawn. For bounds 16 high, the horizontal line runs at top + 8 and the
      // vertical one drops 9 pixels from there, half a level width from the left.
      if (e.Node.HasChildren)
      {
        IndentInfo indentInfo = treDocumentList.ViewInfo.RowsInfo[e.Node].IndentInfo;
        int lineX = e.Bounds.Left + indentInfo.LevelWidth / 2;
        int lineY = e.Bounds.Top + e.Bounds.Height / 2;
        int lineHeight = e.Bounds.Height / 2 + 1;
        Rectangle horzLine = new Rectangle(e.Bounds.Left, lineY, e.Bounds.Width, 1);
        Rectangle vertLine = new Rectangle(lineX, lineY, 1, lineHeight);
        e.Graphics.FillRectangle(treDocumentList.ViewInfo.RC.TreeLineBrush, horzLine);
        if (e.Node.Expanded)
          e.Graphics.FillRectangle(treDocumentList.ViewInfo.RC.TreeLineBrush, vertLine);
        e.Handled = true;
      }

      if (e.Node.ParentNode == null && ((TreeList) sender).Nodes.FirstNode != e.Node)
      {
        e.Graphics.DrawRectangle(e.Cache.GetPen(Color.Black), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 1));
      }

      CommodityMeasureDocumentViewObject foundDocument2;
      foundDocument2 = e.Node.Tag as CommodityMeasureDocumentViewObject;
      if (foundDocument2 != null)
      {
          // A document without a Code is drawn with no checkbox at all.
          if (string.IsNullOrEmpty(foundDocument2.Code))
          {
              e.Handled = true;
          }
      }
    }

    private void OnOkButtonClick(object sender, EventArgs e)
    {
      // Both buttons pass a null parameter to the presenter's commands.
      m_Presenter.OkCommand.Execute(null);
    }

    private void OnCancelButtonClick(object sender, EventArgs e)
    {
      m_Presenter.InitiateCancelCommand.Execute(null);
    }
  }
}
