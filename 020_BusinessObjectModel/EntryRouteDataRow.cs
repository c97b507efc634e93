/*
 * Defines the abstract row base for the EntryRoute entity. It exposes the EntryRouteID, Code and
 * Description columns as typed properties, plus a parent link to AcceptanceSummary. Each getter
 * first offers the read to GetInterceptor and falls back to a private Impl method that reads the
 * column through TypedTable; setters do the same with SetInterceptor. Column properties resolve
 * their DataColumn from the row's EntryRouteDataTable, so every accessor relies on the row
 * belonging to that table type. Static EntityColumn fields describe the same three columns for the
 * persistence layer.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // Entiy Class
  [Serializable()]
  public abstract class EntryRouteDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Constructor

    /// <summary>
    /// Protected, so rows are built only by derived classes; the DataRowBuilder is handed straight
    /// to the base row constructor.
    /// </summary>
    protected EntryRouteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    
    #endregion

    #region TypedTable

    /// <summary>
    /// Gets the typed table for this row.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public new EntryRouteDataTable TypedTable {
      // Hides the base TypedTable with a typed version. The cast throws InvalidCastException if
      // the row sits in any other table type, and all three column properties below go through
      // this getter.
      get { return (EntryRouteDataTable)Table; }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Reports the table type statically, without needing a row instance.
      return typeof(EntryRouteDataTable);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual so a derived entity can override it; this base returns a fixed value, and nothing
      // in this class reads it.
      get{
        return "";
      }
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Defaults to false; like SqlWhereClause it is a virtual hook for subclasses.
      get{
        return false;
      }
    }

    #endregion

    #region 1:1 Relations

    /// <summary>
    /// Gets the related <see cref="AcceptanceSummary"/> entity.
    /// </summary>
    [RelationProperty("AcceptanceSummary_EntryRoute", QueryDirection.ParentQuery)]
    public virtual AcceptanceSummary AcceptanceSummary {
      get {
        AcceptanceSummary __value;
        // If the interceptor handles the read, it supplies the result through __value; otherwise
        // the parent is loaded directly by GetAcceptanceSummaryImpl.
        if (this.GetInterceptor("AcceptanceSummary", new PropertyGetterCore<AcceptanceSummary>(GetAcceptanceSummaryImpl), out __value))
          return __value;
        return GetAcceptanceSummaryImpl();
      }
      
      set {
        // A true result from SetInterceptor means the write was handled there, so the direct
        // setter runs only when it returns false.
        if (!this.SetInterceptor("AcceptanceSummary", value, new PropertySetterCore<AcceptanceSummary>(SetAcceptanceSummaryImpl))) {
          SetAcceptanceSummaryImpl(value);
        }

      }
    }
    
    private AcceptanceSummary GetAcceptanceSummaryImpl() {
          // Looks up the parent through the AcceptanceSummary_EntryRoute relation, using the
          // persistence manager's default query strategy.
          return GetParent<AcceptanceSummary>(EntityRelations.AcceptanceSummary_EntryRoute, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAcceptanceSummaryImpl(AcceptanceSummary value) {
      // Assigning the relation writes this row's EntryRouteID column: null clears it, otherwise
      // the value comes from the related entity via its EntryRouteIDColumn. Within this class this
      // is the only code that writes that column, since EntryRouteID has no setter.
      if (value == null) {
        SetNull(EntryRouteIDColumn);
      } else {
        SetColumnValue(EntryRouteIDColumn, value, value.EntryRouteIDColumn);
      }
      // Raised in both branches, so listeners see the relation change whether it was cleared or
      // set.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AcceptanceSummary"));
    }
    
    #endregion

    #region Column Mappings

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteIDColumn {
      get { return TypedTable.EntryRouteIDColumn; }
    }
    
    /// <summary>
    /// Gets the EntryRouteID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid EntryRouteID {
      get {
        Guid __value;
        if (this.GetInterceptor("EntryRouteID", new PropertyGetterCore<Guid>(GetEntryRouteIDImpl), out __value))
          return __value;
        return GetEntryRouteIDImpl();
      }
    }

    private System.Guid GetEntryRouteIDImpl() {
        // The unboxing cast needs a boxed Guid, and any other returned value throws. The third
        // argument is false here and for Code, and true only for Description.
        return (System.Guid)GetColumnValue(EntryRouteIDColumn, typeof(System.Guid), false);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }
    
    /// <summary>
    /// Gets or sets the Code.
    /// </summary>
    [MaxTextLength(2)]
    [DBDataType(typeof(string))]
    public virtual string Code {
      get {
        string __value;
        if (this.GetInterceptor("Code", new PropertyGetterCore<string>(GetCodeImpl), out __value))
          return __value;
        return GetCodeImpl();
      }
      
      set {
        if (!this.SetInterceptor("Code", value, new PropertySetterCore<string>(SetCodeImpl))) {
          SetCodeImpl(value);
        }

      }
    }

    private string GetCodeImpl() {
        return (string)GetColumnValue(CodeColumn, typeof(string), false);
    }

    private void SetCodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }
    
    /// <summary>
    /// Gets or sets the Description.
    /// </summary>
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string __value;
        if (this.GetInterceptor("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out __value))
          return __value;
        return GetDescriptionImpl();
      }
      
      set {
        if (!this.SetInterceptor("Description", value, new PropertySetterCore<string>(SetDescriptionImpl))) {
          SetDescriptionImpl(value);
        }

      }
    }

    private string GetDescriptionImpl() {
        return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
    }

    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    #endregion

    #region EntityColumns

    /// <summary>
    /// The fourth argument is true only for Description, matching the true flag its getter passes
    /// to GetColumnValue. The fifth argument is true only for EntryRouteID.
    /// </summary>
    public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(typeof(EntryRoute), "EntryRouteID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(EntryRoute), "Code", typeof(string), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(EntryRoute), "Description", typeof(string), true, false, false, DataSourceAccessType.None);

    #endregion

  }
}
