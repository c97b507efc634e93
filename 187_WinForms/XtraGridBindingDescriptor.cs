using System;
using System.ComponentModel;

using FensaFen.UI;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// This class is used by <see cref="XtraGridControlBinder"/> to create and maintain a 
  /// REpositoryItem/GridColumn pair.  Hiurarchical collections and nested ViewDescriptors 
  /// will be implemented in a later release.
  /// </summary>
  [TypeConverter(
    "FensaFen.UI.WinForms.DevExpressControls.Design.XtraGridBindingDescriptorTypeConverter, FensaFen.UI.WinForms.DevExpressControls.v11_1_12.Design, Version=3.7.3.0, Culture=neutral, PublicKeyToken=572f12872741ad4c")]
  public class XtraGridBindingDescriptor : GridBindingDescriptor {

    #region Private Fields

    private GridColumn mColumn;

    #endregion

    #region Constructor Overloads

    /// <summary>
    /// An XtraGridBindingDescriptor instance constructed using this overload will assume
    /// the DefaultControlType defined by the map of GridBinders. 
    /// </summary>
    public XtraGridBindingDescriptor(ViewDescriptor pViewDescriptor) : this(null,pViewDescriptor) { }


    /// <summary>
    /// An XtraGridBindingDescriptor instance constructed using this overload will assume
    /// the ControlType indicated. The IUIBinder implementation responsible for use with the specified control type shold
    /// be used when calling the base Refresh
    /// </summary>
    public XtraGridBindingDescriptor(Type pControlType, ViewDescriptor pViewDescriptor) : base(pViewDescriptor) {
      if(pControlType != null) {
        mControlType = pControlType;
      } else {
        XtraGridColumnBinder binder =  XtraGridBinderMap.GetDataBinder(pViewDescriptor.DataConverter);
        if(binder == null) {
          throw new NotSupportedException("No XtraGridColumnBinder is compatible with column " + pViewDescriptor.DisplayName + ". Are you missing an assembly reference?");
        }
        mControlType = binder.PreferredControlType;
      }
    }

    public XtraGridBindingDescriptor(string pColumnTitle, Type pObjectType, string pPropertyPath) : this(pColumnTitle,pObjectType,pPropertyPath,null,null) {}

    public XtraGridBindingDescriptor(string pColumnTitle, Type pObjectType, string pPropertyPath, Type pControlType) : this(pColumnTitle,pObjectType,pPropertyPath,null,pControlType) {}

    public XtraGridBindingDescriptor(string pColumnTitle, Type pObjectType, string pPropertyPath, IDataConverter pConverter) : this(pColumnTitle,pObjectType,pPropertyPath,pConverter,null) {}

    public XtraGridBindingDescriptor(string pColumnTitle, Type pObjectType, string pPropertyPath, IDataConverter pConverter, Type pControlType) : this(pControlType, new ViewDescriptor(pColumnTitle, pObjectType, pPropertyPath, pConverter)) {}

    #endregion

    #region Public Properties

    /// <summary>
    /// The GridColumn associated with this GridBindingDescriptor.
    /// </summary>
    public GridColumn Column {
      get {return mColumn;}
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Forces the ColumnEdit to be updated based on the settings of the view descriptor. 
    /// </summary>
    protected override void RefreshCore() {
      if(this.Column == null) return;
      Type type = this.ControlType;
      XtraGridColumnBinder binder = XtraGridBinderMap.GetDataBinder(type);
      binder.BindColumn(this);
    }

    #endregion

    #region Internal Methods

    internal void SetColumn(GridColumn pColumn) {
      mColumn = pColumn;
    }

    #endregion
 
  }

  #region XtraGridBindingDescriptorCollection 

  /// <summary>
  /// A strongly typed collection of <see cref="XtraGridBindingDescriptor"/> objects.
  /// </summary>
  public class XtraGridBindingDescriptorCollection : BindingDescriptorCollection  {    
    
    #region Constructors

    public XtraGridBindingDescriptorCollection() : base() {}

    #endregion

    #region Public Add Methods

    /// <overloads>Creates a new <see cref="XtraGridBindingDescriptor"/> from the specified parameters 
    /// and adds it to the collection.</overloads>
    /// <summary>
    /// Creates a new <see cref="XtraGridBindingDescriptor"/> from the specified parameters 
    /// and adds it to the collection.
    /// </summary>
    /// <param name="pColumnTitle">Title of the data column.
    /// </param>
    /// <param name="pPropertyPath">
    /// PropertyPath required to extract data for this column from the FensaFenDataSource.
    /// </param>    
    /// <returns></returns>
    public XtraGridBindingDescriptor Add(string pColumnTitle, string pPropertyPath) {
      return Add(pColumnTitle, pPropertyPath, (IDataConverter) null, (System.Type) null);
    }

    /// <summary>
    /// Creates a new <see cref="XtraGridBindingDescriptor"/> from the specified parameters 
    /// and adds it to the collection.
    /// </summary>
    /// <param name="pColumnTitle">Title of the data column.
    /// </param>
    /// <param name="pPropertyPath">
    /// PropertyPath required to extract data for this column from the FensaFenDataSource.
    /// </param>    
    /// <param name="pConverter">
    /// An IDataConverter implementation used to customize the conversion from Object to control and back.
    /// </param>    
    /// <returns>The created XtraGridBindingDescriptor</returns>
    public XtraGridBindingDescriptor Add(string pColumnTitle, string pPropertyPath, IDataConverter pConverter) {
      return Add(pColumnTitle, pPropertyPath, pConverter, (System.Type) null);
    }

    /// <summary>
    /// Creates a new <see cref="XtraGridBindingDescriptor"/> from the specified parameters 
    /// and adds it to the collection.
    /// </summary>
    /// <param name="pColumnTitle">Title of the data column.
    /// </param>
    /// <param name="pPropertyPath">
    /// PropertyPath required to extract data for this column from the FensaFenDataSource.
    /// </param>    
    /// <param name="pControlType">
    /// The Type of the control to use for this width. The IUIBinder implementation responsible for use with the specified control type should
    /// be used when calling the base Refresh
    /// </param>    
    /// <returns>The created XtraGridBindingDescriptor</returns>
    public XtraGridBindingDescriptor Add(string pColumnTitle, string pPropertyPath, Type pControlType) {
      return Add(pColumnTitle, pPropertyPath, (IDataConverter) null, pControlType);
    }

    /// <summary>
    /// Creates a new <see cref="XtraGridBindingDescriptor"/> from the specified parameters 
    /// and adds it to the collection.
    /// </summary>
    /// <param name="pColumnTitle">Title of the data column.
    /// </param>
    /// <param name="pPropertyPath">
    /// PropertyPath required to extract data for this column from the FensaFenDataSource.
    /// </param>    
    /// <param name="pConverter">
    /// An IDataConverter implementation used to customize the conversion from Object to control and back.
    /// </param>    
    /// <param name="pControlType">
    /// The Type of the control to use for this width. The IUIBinder implementation responsible for use with the specified control type should
    /// be used when calling the base Refresh
    /// </param>    
    /// <returns>The created XtraGridBindingDescriptor</returns>
    public XtraGridBindingDescriptor Add(string pColumnTitle, string pPropertyPath, IDataConverter pConverter, Type pControlType) {
      if(this.BoundType == null) {
        throw new System.InvalidOperationException("Datasource or BoundType must be set before adding bindings with this signature.");
      }
      XtraGridBindingDescriptor descriptor = new XtraGridBindingDescriptor(pColumnTitle,this.BoundType,pPropertyPath, pConverter, pControlType);
      this.Add(descriptor);
      return descriptor;
    }

    /// <summary>
    /// Creates an <see cref="XtraGridBindingDescriptor"/> from the specified 
    /// <see cref="ViewDescriptor"/> and adds it to the collection.
    /// </summary>
    /// <param name="pViewDescriptor">ViewDescriptor to add to the collection</param>
    /// <returns>The added XtraGridBindingDescriptor.</returns>
    public XtraGridBindingDescriptor Add(ViewDescriptor pViewDescriptor) {
      return this.Add(pViewDescriptor,null);
    }

    /// <summary>
    /// Creates an <see cref="XtraGridBindingDescriptor"/> from the specified 
    /// <see cref="ViewDescriptor"/> and adds it to the collection.
    /// </summary>
    /// <param name="pViewDescriptor">The ViewDescriptor for the new XtraGridBindingDescriptor</param>
    /// <param name="pControlType">
    /// The Type of the editor control to use for this column. 
    /// </param>    
    /// <returns>The added XtraGridBindingDescriptor.</returns>
    public XtraGridBindingDescriptor Add(ViewDescriptor pViewDescriptor, Type pControlType) {
      XtraGridBindingDescriptor descriptor = new XtraGridBindingDescriptor(pControlType, pViewDescriptor);
      this.Add(descriptor);
      return descriptor;
    }

    /// <summary>
    /// Adds an existing <see cref="XtraGridBindingDescriptor"/> to the collection.
    /// </summary>
    /// <param name="pDescriptor">XtraGridBindingDescriptor to add to the collection</param>
    /// <returns>The added XtraGridBindingDescriptor.</returns>
    public XtraGridBindingDescriptor Add(XtraGridBindingDescriptor pDescriptor) {
      base.List.Add(pDescriptor);
      return pDescriptor;
    }

    #endregion
    
    #region Public Get Methods

    /// <summary>
    /// Gets the <see cref="XtraGridBindingDescriptor"/> that is bound to the indicated GridColumn contained
    /// in the collection. Returns null (Nothing in VB.Net) if no matching column is found.</summary>
    /// <param name="pColumn">The GridColumn value of the item to retrieve.</param>
    public XtraGridBindingDescriptor Get(GridColumn pColumn) {
      foreach(XtraGridBindingDescriptor bd in List){
        if(bd.Column == pColumn) {
          return bd;
        }
      }
      return null;
    }

    /// <summary>
    /// Gets the <see cref="XtraGridBindingDescriptor"/> with the specified PropertyPath contained
    /// in the collection. Returns null (Nothing in VB.Net) if no matching PropertyPath is found.</summary>
    /// <param name="pPropertyPath">The propertyPath of the item to find (case insensitive).</param>
    public new XtraGridBindingDescriptor Get(string pPropertyPath) {
      return (XtraGridBindingDescriptor)base.Get(pPropertyPath);
    }

    #endregion

    #region Public Remove Methods

    /// <summary>
    /// Removes the specified <see cref="XtraGridBindingDescriptor"/> object from the collection.
    /// </summary>
    /// <param name="pDescriptor">The <see cref="XtraGridBindingDescriptor"/> object to remove from the collection.</param>
    public void Remove(XtraGridBindingDescriptor pDescriptor) {
      if(pDescriptor == null) return;
      List.Remove(pDescriptor);
    }

    /// <summary>
    /// Removes the <see cref="XtraGridBindingDescriptor"/> object with the specified GridColumn.
    /// </summary>
    /// <param name="pColumn">The <see cref="GridColumn"/> of the item to remove from the collection.</param>
    public void Remove(GridColumn pColumn) {
      XtraGridBindingDescriptor descriptor = this.Get(pColumn);
      this.Remove(descriptor);
    }

    /// <summary>
    /// Removes the <see cref="XtraGridBindingDescriptor"/> object with the specified PropertyPath.
    /// </summary>
    /// <param name="pPropertyPath">The PropertyPath of the object to remove from the collection.</param>
    public void Remove(string pPropertyPath) {
      XtraGridBindingDescriptor descriptor = this.Get(pPropertyPath);
      this.Remove(descriptor);
    }

    #endregion

    #region this

    /// <summary>
    /// Gets the <see cref="XtraGridBindingDescriptor"/> with the indicated index contained
    /// in the collection.</summary>
    /// <param name="pIndex">The current index of the item to retrieve.</param>
    public new XtraGridBindingDescriptor this[int pIndex] {
      get {
        return (XtraGridBindingDescriptor)base[pIndex];
      }
    }

    protected override System.Type CollectionType {
      get {return typeof(XtraGridBindingDescriptor);}
    }

    #endregion

  #endregion
  
  }
}
