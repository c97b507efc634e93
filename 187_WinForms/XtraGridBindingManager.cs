using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FensaFen.Util;
using DevExpress.XtraGrid.Views.Grid;
using FensaFen.UI;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// FensaFen DevForce grid binding support for the DevExpress XtraGrid.
  /// </summary>
  [Designer("FensaFen.UI.WinForms.DevExpressControls.Design.XtraGridBindingManagerDesigner, FensaFen.UI.WinForms.DevExpressControls.v11_1_12.Design, Version=3.7.3.0, Culture=neutral, PublicKeyToken=572f12872741ad4c")]
  [ToolboxItem(true),
  ToolboxBitmap(typeof(System.Drawing.Bitmap)),
  Description("FensaFen DevForce grid binding support for the DevExpress XtraGrid Version 10.1")]
  public class XtraGridBindingManager : GridBindingManager {

    /// <summary>
    /// Constructs an XtraGridBindingManager with default properties.
    /// </summary>
    public XtraGridBindingManager() { }

    /// <summary>
    /// Constructs an XtraGridBindingManager that receives and removes itself
    /// automatically from the given container.
    /// </summary>
    public XtraGridBindingManager(IContainer pContainer) : base(pContainer) { }

    /// <summary>
    /// Constructs an XtraGridBindingManager with the specified <see cref="Type"/>
    /// to which this grid will be bound.
    /// </summary>
    /// <param name="pBoundType">Type to which this grid will be bound.</param>
    public XtraGridBindingManager(Type pBoundType) : this((ColumnView) null, pBoundType) { }

    /// <summary>
    /// Constructs an XtraGridBindingManager with a <see cref="ColumnView"/>
    /// to bind and a <see cref="Type"/> to which the grid will be bound.
    /// </summary>
    /// <param name="pGridView">Grid view to bind.</param>
    /// <param name="pBoundType">Type to which this grid will be bound.</param>
    public XtraGridBindingManager(ColumnView pGridView, Type pBoundType)
      : this() {
      this.ColumnView = pGridView;
      this.BoundType = pBoundType;
    }

    /// <summary>
    /// Constructs an XtraGridBindingManager with a <see cref="GridView"/> and
    /// the <see cref="BindingSource"/> to which this grid will be bound.
    /// </summary>
    /// <param name="pGridView">Grid view to bind.</param>
    /// <param name="pBindingSource">Binding source to which this grid will be bound.</param>
    public XtraGridBindingManager(ColumnView pGridView, BindingSource pBindingSource)
      : this() {
      this.ColumnView = pGridView;
      this.BindingSource = pBindingSource;
    }

    /// <summary>
    /// Constructs an XtraGridBindingManager with a GridView and a 
    /// data source to which this grid will be bound.
    /// </summary>
    /// <param name="pGridView">Grid view to bind.</param>
    /// <param name="pDataSource">Data source to which this grid will be bound.</param>
    public XtraGridBindingManager(ColumnView pGridView, Object pDataSource)
      : this() {
      this.ColumnView = pGridView;
      this.BindingSource.DataSource = pDataSource;
    }

    /// <summary>
    /// Provides a strongly typed collection of bindings for the grid.
    /// </summary>
    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
    ]
    new public XtraGridBindingDescriptorCollection Descriptors {
      get { return (XtraGridBindingDescriptorCollection) base.Descriptors; }
    }

    /// <summary>Bindable view control</summary>
    /// <seealso cref="BoundControl"/>
    public override Control BoundControl {
      get { return (this.ColumnView == null) ? null : this.ColumnView.GridControl; }
    }

    /// <summary>
    /// The bindable view for the manager.
    /// </summary>
    /// <value>A native <c>CardView</c> or <c>null</c>.</value>
    /// <seealso cref="FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager.ColumnView"/>
    [
    DesignerSerializationVisibility(
      DesignerSerializationVisibility.Hidden),
    ]
    public CardView CardView {
      get {
        if (base.IsDesignMode)
          return this.ColumnView as CardView;
        return (CardView) this.ColumnView;
      }
      set {
        this.ColumnView = value;
      }
    }

    /// <summary>
    /// The bindable view for the manager.
    /// </summary>
    /// <value>A native <c>GridView</c> or <c>null</c>.</value>
    /// <seealso cref="FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager.ColumnView"/>
    [
    DesignerSerializationVisibility(
    DesignerSerializationVisibility.Hidden),
    ]
    public GridView GridView {
      get {
        if (base.IsDesignMode)
          return this.ColumnView as GridView;
        return (GridView) this.ColumnView;
      }
      set {
        this.ColumnView = value;
      }
    }

    /// <summary>
    /// The bindable view for the manager.
    /// </summary>
    /// <value>A native <c>ColumnView</c> or <c>null</c>.</value>
    [
    Browsable(false),
    DefaultValue(null),
    DesignerSerializationVisibility(
      DesignerSerializationVisibility.Visible),
    ]
    public ColumnView ColumnView {
      get { return this.mColumnView; }
      set {
        if (this.mColumnView == value) return;
        if ((this.mColumnView != null) && !base.DesignMode) {
          // Unbind from existing column view
          this.mColumnView.InvalidValueException -= new InvalidValueExceptionEventHandler(this.InvalidValueHandler);
          if (this.mColumnView.GridControl != null) {
            this.mColumnView.GridControl.DataSource = null;
            this.mColumnView.Columns.Clear();
          }
        }
        // Bind to new column view
        this.mColumnView = value;
        if ((this.mColumnView != null) && !base.DesignMode) {
          if (this.mColumnView.GridControl != null) {
            if (!IsDetailView(this.mColumnView)) {
              var lIsEmpty = (this.mColumnView.Columns.Count == 0);
              this.mColumnView.GridControl.DataSource = this.BindingSource;
              if (lIsEmpty) {
                this.mColumnView.Columns.Clear();
              }
            }
            this.mColumnView.GridControl.ShowOnlyPredefinedDetails = true;
            this.EnableMasterViewMode = false;
          }
          this.mColumnView.InvalidValueException += new InvalidValueExceptionEventHandler(this.InvalidValueHandler);
          if (!this.SuspendBinding && !base.DesignMode) {
            this.BindAll();
          }
          XtraGridFns.BestFitColumns(this.mColumnView);
        }
      }
    }

    /// <summary>
    /// Adds a relation view for an IList to the master view.
    /// </summary>
    /// <param name="pRelationDisplayName">The display name of the relation.</param>
    /// <param name="pPropertyPath">The property path of the relation being displayed.</param>
    /// <returns>The GridView that was created to represent the relation.</returns>
    /// <remarks>The bound type must have a property descriptor defined for the property to be displayed
    /// in the relation view.</remarks>
    public GridView AddRelationView(string pRelationDisplayName, string pPropertyPath) {
      var lDescriptor = PropertyDescriptorFns.GetPropertyDescriptor(this.BoundType, pPropertyPath);
      return this.AddRelationView(pRelationDisplayName, lDescriptor);
    }

    /// <summary>
    /// Adds a relation view for an IList.
    /// </summary>
    /// <param name="pRelationDisplayName">The display name of the relation.</param>
    /// <param name="pDescriptor">The property descriptor of the relation being displayed.</param>
    /// <returns>The GridView that was created to represent the relation.</returns>
    /// <remarks>The bound type must have a property descriptor defined for the property to be displayed
    /// in the relation view.</remarks>
    public GridView AddRelationView(
      string pRelationDisplayName,
      PropertyDescriptor pDescriptor
      ) {

      // Throw exception if this method is invoked on an instance that has a CardView assigned
      // to it.
      if (this.mColumnView is CardView) {
        throw new FensaFenException("The AddRelationView method can not be used with the associated CardView");
      }

      // Make sure the descriptor's component type is the same type as the manager's bound type
      // or a base class of it.
      if (!pDescriptor.ComponentType.IsAssignableFrom(this.BoundType)) {
        throw new ArgumentException("The descriptor's component type must be of type " + this.BoundType + " or one of its base classes");
      }

      // Add the property descriptor to the IList's dynamic property descriptor list if the
      // data source is an IAdaptiveList.
      var lAdaptive = this.DataSource as IAdaptiveList;
      if (lAdaptive != null) {
        ((IAdaptiveList) this.DataSource).AddPropertyDescriptor(pDescriptor);
      } else {
        PropertyDescriptorList.Get(this.BoundType).Add(pDescriptor);
      }

      // Fire the ListChanged event if the grid is already bound to a list containing entities.
      if (this.BindingSource.Count > 0) {
        this.BindingSource.ResetBindings(true);
      }

      // Relationship name
      var lRelationName = pDescriptor.Name;

      var lGridView = new GridView(this.mColumnView.GridControl);
      var lParentNode = GetNode(this.mColumnView);

      // Add the detail node to the host node
      var lNode = lParentNode.Nodes.Add(lRelationName, lGridView);

      // Set this here so we can see the detail views
      this.EnableMasterViewMode = true;

      lNode.LevelTemplate.ViewCaption = pRelationDisplayName;
      lGridView.OptionsView.ShowGroupPanel = false;

      lGridView.ShowButtonMode = this.mColumnView.ShowButtonMode;

      XtraGridFns.BestFitColumns(lGridView);

      return lGridView;
    }

    /// <summary>
    /// Dispose all necessary resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        foreach (var lColumn in this.mBoundColumns) {
          XtraGridColumnBinder.UnRegisterEvents(lColumn.ColumnEdit);
        }
        this.mRuntimeColumns.Clear();
        this.mBoundColumns.Clear();
        this.mDesignTimeColumns.Clear();
        if (this.mColumnView != null) {
          this.mColumnView.InvalidValueException -= new InvalidValueExceptionEventHandler(this.InvalidValueHandler);
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Invoked when the <c>BindingSource</c> property has changed.
    /// </summary>
    protected override void OnBindingSourceChanged() {
      base.OnBindingSourceChanged();

      if ((this.mColumnView != null)
        && (this.mColumnView.GridControl != null)
        && !base.DesignMode
        && !IsDetailView(this.mColumnView)
        ) {
        this.mColumnView.GridControl.DataSource = this.BindingSource;
      }
    }

    /// <summary>
    /// Invoked when the <c>DataSource</c> property has changed.
    /// </summary>
    protected override void OnDataSourceChanged() {
      base.OnDataSourceChanged();

      if ((this.mColumnView != null)
        && (this.mColumnView.GridControl != null)
        && !base.DesignMode
        && !IsDetailView(this.mColumnView)
        ) {
        this.mColumnView.GridControl.DataSource = this.BindingSource;
      }
    }

    /// <summary>
    /// End initialization of the component.
    /// </summary>
    public override void EndInit() {
      base.EndInit();

      // Ensure the bind occurs here since mColumnView.GridControl will not be valid
      // when this instance is created on a form or when being created in code.
      if ((this.mColumnView != null)
        && (this.mColumnView.GridControl != null)
        && !base.DesignMode
        ) {
        var lGridControl = this.mColumnView.GridControl;
        if (lGridControl.DataSource != this.BindingSource) {
          lGridControl.DataSource = this.BindingSource;
        }
        lGridControl.ShowOnlyPredefinedDetails = true;
        this.EnableMasterViewMode = false;
      }
    }

    /// <summary>
    /// Creates a strongly type collection of bindings for this grid.
    /// </summary>
    protected override BindingDescriptorCollection CreateBindingDescriptorCollection() {
      return new XtraGridBindingDescriptorCollection();
    }

    /// <summary>
    /// Inserts all of the bindings associated with the grid.
    /// </summary>
    protected override void BindAll() {
      if (this.mColumnView == null) {
        return;
      }
      // An instance that is bound at design-time has indeterminate columns. Not until
      // the bind occurs during component intialization can we determine those columns.
      this.DetermineDesignTimeColumns();

      // Bind all manages sequencing
      base.BindAll();
    }

    /// <summary>
    /// Inserts a binding for the supplied view descriptor.
    /// </summary>
    /// <param name="pDescriptor">The binding that should be bound to the grid.</param>
    protected override void BindCore(BindingDescriptor pDescriptor) {
      if (this.mColumnView == null) {
        return;
      }

      var lDescriptor = (XtraGridBindingDescriptor) pDescriptor;
      var lViewDescriptor = lDescriptor.ViewDescriptor;
      var lUniqueBindingName = lViewDescriptor.BindingName;

      this.EnsurePropertyExists(lViewDescriptor);
      this.ResetGridIfNoDescriptors();

      var lBinder = GetColumnBinder(lDescriptor);
      var lColumn = this.GetColumnByDescriptor(lDescriptor);

      // See whether an existing column exists
      if (lColumn == null) {
        lColumn = this.mColumnView.Columns.Add();
        this.ColumnVisibilityHack();
        lColumn.VisibleIndex = this.mColumnView.Columns.Count - 1;
        this.mRuntimeColumns.Add(lColumn);
      }
      this.mBoundColumns.Add(lColumn);
      
      lDescriptor.SetColumn(lColumn);

      // Properly associate the column with the view descriptor
      lColumn.Name = MakeUniqueColumnName(this.mColumnView, lUniqueBindingName);

      if (!this.IsDesignTimeColumn(lColumn)) {
        lColumn.Caption = lViewDescriptor.DisplayName;
      }

      lBinder.BindColumn(lDescriptor);
    }

    /// <summary>
    /// Returns <c>true</c> if the column being inspected is bound at design-time.
    /// </summary>
    /// <param name="column">The column to inspect.</param>
    /// <returns><c>True</c> if design column, <c>false</c> otherwise</returns>
    bool IsDesignTimeColumn(GridColumn column) {
      return this.mDesignTimeColumns.Contains(column);
    }

    /// <summary>
    /// Unbinds the specified binding descriptor.
    /// </summary>
    /// <param name="pDescriptor">The descriptor to unbind.</param>
    protected override void UnbindCore(BindingDescriptor pDescriptor) {
      var lDescriptor = (XtraGridBindingDescriptor) pDescriptor;
      var lGridColumn = lDescriptor.Column;
      if (lGridColumn == null) {
        return;
      }
      lDescriptor.SetColumn(null);
      if (this.mRuntimeColumns.Contains(lGridColumn)) {
        this.mColumnView.Columns.Remove(lGridColumn);
        this.mRuntimeColumns.Remove(lGridColumn);
      }
      this.mBoundColumns.Remove(lGridColumn);
    }

    /// <summary>
    /// Ensures the property exists in the property descriptor list. If not, it
    /// is added.
    /// </summary>
    /// <param name="pViewDescriptor">The descriptor to find.</param>
    void EnsurePropertyExists(ViewDescriptor pViewDescriptor) {
      var lAdaptive = this.DataSource as IAdaptiveList;
      if (lAdaptive != null) {
        ((IAdaptiveList) this.DataSource).AddPropertyDescriptor(pViewDescriptor.PropertyDescriptor);
      }
      else {
        PropertyDescriptorList.Get(this.BoundType).Add(pViewDescriptor.PropertyDescriptor);
      }
    }

    /// <summary>
    /// Clears the grid, if applicable.
    /// </summary>
    void ResetGridIfNoDescriptors() {
      if ((this.Descriptors.Count > 0) || (this.mColumnView.Columns.Count == 0)) {
        return;
      }
      foreach (GridColumn lColumn in new IterIsolate(this.mColumnView.Columns)) {
        if (lColumn.UnboundType == DevExpress.Data.UnboundColumnType.Bound) {
          this.mColumnView.Columns.Remove(lColumn);
        }
      }
    }

    /// <summary>
    /// This method inspects the gird to determine what columns are design-time bound in relation
    /// to the bindings that are managed by the underlying manager.
    /// </summary>
    void DetermineDesignTimeColumns() {

      if (this.mColumnView == null)
        return;

      // We do not care about the no case since it is a runtime instance of
      // a binding manager.
      if (this.mColumnView.Columns.Count == 0)
        return;

      if (this.mDesignTimeColumns.Count > 0)
        return;

      this.mDesignTimeColumns.Clear();
      foreach (GridColumn lColumn in this.mColumnView.Columns) {
        this.mDesignTimeColumns.Add(lColumn);
      }
    }

    /// <summary>
    /// Ensures a column has a unique name within the column collection.
    /// </summary>
    /// <param name="pGridView">The view whose columns are searched.</param>
    /// <param name="pBindingName">The binding name used as the stem of the column name.</param>
    /// <returns>A column name not yet used in the view.</returns>
    static string MakeUniqueColumnName(ColumnView pGridView, string pBindingName) {
      string lStem = pBindingName;
      int lCounter = 0;
      // Ensure unique name
      string lUniqueName = lStem;

      while (pGridView.Columns.ColumnByName(lUniqueName) != null) {
        lUniqueName = lStem + "_" + lCounter;
        lCounter++;
      }
      return lUniqueName;
    }

    /// <summary>
    /// Gets a data binder for the specified view descriptor.
    /// </summary>
    /// <param name="pBindingDescriptor">The binding descripto that requires a column binder</param>
    /// <returns>An <c>XtraGridColumnBinder</c>.</returns>
    static XtraGridColumnBinder GetColumnBinder(XtraGridBindingDescriptor pBindingDescriptor) {
      // If the user has specified a null control type in the binding
      // descriptor then we need to use the type specified in the view
      // descriptor to look up the appropriate binder. Otherwise, use
      // the control type provided in the binding descriptor.
      ViewDescriptor lViewDescriptor = pBindingDescriptor.ViewDescriptor;
      Type lControlType = pBindingDescriptor.ControlType;
      XtraGridColumnBinder lBinder;
      if (lControlType != null) {
        lBinder = (XtraGridColumnBinder) XtraGridBinderMap.GetDataBinder(lControlType);

        if (lBinder == null) {
          throw new NotSupportedException(
              "No suitable XtraGridColumnBinder could be found for a "
              + lControlType.Name + ". Are you missing an assembly reference?");
        }
      }
      else {
        lBinder = (XtraGridColumnBinder) XtraGridBinderMap.GetDataBinder(lViewDescriptor.DataConverter);

        if (lBinder == null) {
          throw new NotSupportedException(
            "No XtraGridColumnBinder is compatible with column " + lViewDescriptor.DisplayName
            + ". Are you missing an assembly reference?");
        }
      }
      return lBinder;
    }

    /// <summary>
    /// Gets a column associated with the supplied <c>BindinDescriptor</c>
    /// </summary>
    /// <param name="pBindingDescriptor">The binding descriptor used to find the column.</param>
    /// <returns>A hydrated <c>GridColumn</c>, or <c>null</c>.</returns>
    GridColumn GetColumnByDescriptor(XtraGridBindingDescriptor pBindingDescriptor) {
      if (pBindingDescriptor.Column != null) {
        if (pBindingDescriptor.Column.View == this.mColumnView) {
          return pBindingDescriptor.Column;
        }
      }

      // Have to search through the collection to find an existing column to ensure
      // they get reused correctly. This is required to support various scenarios that
      // happened as a result of pulling this into the control.
      var lBinding = pBindingDescriptor.ViewDescriptor.BindingName;
      foreach (GridColumn lColumn in this.mColumnView.Columns) {
        if (lBinding.Equals(lColumn.FieldName)) {
          if (!this.mBoundColumns.Contains(lColumn)) {
            return lColumn;
          }
        }
      }

      // No one exists even though the binding has been removed
      return null;
    }

    /// <summary>
    /// Returns <c>true</c> if the specified view is a detail relation.
    /// </summary>
    /// <param name="pGridView">The view to inspect.</param>
    bool IsDetailView(ColumnView pGridView) {
      return this.GetRelationName(pGridView) != null;
    }

    /// <summary>
    /// Returns the relation name for the given view.
    /// </summary>
    /// <param name="pGridView">The view for which the relation name should be provided.</param>
    /// <returns>The relation name; <c>null</c> if it the view is a root level.</returns>
    string GetRelationName(ColumnView pGridView) {
      GridLevelNode lParentNode = this.GetNode(pGridView);
      if ((lParentNode != null) && !lParentNode.IsRootLevel) {
        return lParentNode.RelationName;
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Gets the grid level node for the specified grid view.
    /// </summary>
    /// <param name="pGridView">The view for which the level node should be obtained.</param>
    GridLevelNode GetNode(ColumnView pGridView) {
      if (pGridView == null) return null;
      // Null can occur at design-time;
      var lGridControl = pGridView.GridControl;
      if (lGridControl == null) return null;
      var lNode = this.GetNode(lGridControl.LevelTree, pGridView);
      return lNode;
    }

    // Recursive method to find ending node
    GridLevelNode GetNode(GridLevelNode pNode, ColumnView pGridView) {
      if (pNode.LevelTemplate == pGridView) {
        return pNode;
      }
      foreach (GridLevelNode lNode in pNode.Nodes) {
        var lLevel = this.GetNode(lNode, pGridView);
        if (lLevel != null) {
          return lLevel;
        }
      }
      return null;
    }

    void InvalidValueHandler(object pSender, InvalidValueExceptionEventArgs pArgs) {
      // Our job is to make sure the user's property was updated properly.
      pArgs.ExceptionMode = ExceptionMode.DisplayError;

      XtraGridBindingDescriptor lDescriptor;
      var lView = (ColumnView) pSender;
      // Detect nested grids
      lDescriptor = this.Descriptors.Get(lView.FocusedColumn) as XtraGridBindingDescriptor;

      if (lDescriptor == null) lDescriptor = this.Descriptors.GetByBindingName(lView.FocusedColumn.FieldName) as XtraGridBindingDescriptor;
      if (lDescriptor == null) return;


      try {
        lDescriptor.DataConverter.Parse(lDescriptor.ViewDescriptor.PropertyDescriptor.PropertyType, pArgs.Value);
      }
      catch (Exception ex) {
        pArgs.ErrorText = ex.Message;
      }
    }

    public bool DisableColorAdjustment {
      get { return this.mDisableColorAdjustment; }
      set { this.mDisableColorAdjustment = value; }
    }
    void ColumnVisibilityHack() {
      if (this.mColumnView.Columns.Count == 0) return;
      if (this.mColumnView.VisibleColumns.Count > 0) return;

      var lColumn = this.mColumnView.Columns[0];
      if (lColumn.Visible) {
        var lIndex = lColumn.VisibleIndex;
        lColumn.Visible = false;
        lColumn.VisibleIndex = lIndex;
      }
      else {
        lColumn.Visible = true;
        lColumn.Visible = false;
      }
    }

    bool EnableMasterViewMode {
      set {
        var lView = this.mColumnView as GridView;
        if (lView != null) lView.OptionsDetail.EnableMasterViewMode = value;
      }
    }

    #region Private Fields

    ColumnView mColumnView;

    [Obsolete("Will be removed after 12/1/2008")]
    bool mDisableColorAdjustment = false;

    Set<GridColumn> mRuntimeColumns = new Set<GridColumn>();
    Set<GridColumn> mBoundColumns = new Set<GridColumn>();
    Set<GridColumn> mDesignTimeColumns = new Set<GridColumn>();

    #endregion

  }
}
