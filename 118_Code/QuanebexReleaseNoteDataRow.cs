/*
 * Maps one release-note record onto typed ADO.NET columns, and exposes each column, a parent
 * inventory and a child list of inventory releases as properties. Each getter first offers the
 * read to GetInterceptor and falls back to its private Impl method only when that call returns
 * false. Each setter does the same with SetInterceptor, passing its Impl method as the callback
 * that applies a possibly changed value. The Impl methods read and write through GetColumnValue
 * and SetColumnValue, using columns taken from the owning typed table, so a row must sit in a
 * QuanebexReleaseNoteDataTable before any column property is used. Static EntityColumn fields at
 * the end describe the same fourteen columns by name, CLR type and flags.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
  #region Base Class

  /// <summary>
  /// The base class for <see cref="QuanebexReleaseNote" />.
  /// </summary>
  [Serializable]
  public abstract class QuanebexReleaseNoteDataRow : QuanebexBusinessObjectBase, IRdbEntity
  {
    /// <summary>
    /// Only forwards the ADO.NET row builder, which the owning DataTable supplies when it creates a
    /// row. The class is abstract, so a concrete subclass must offer a constructor that passes the
    /// builder on.
    /// </summary>
    protected QuanebexReleaseNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    /// <summary>
    /// Casts the untyped Table to the generated table type. Every column accessor below goes
    /// through this cast, so a row held by a table of any other type fails here with an
    /// InvalidCastException instead of returning a column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public QuanebexReleaseNoteDataTable TypedTable
    {
      get
      {
        return ((QuanebexReleaseNoteDataTable)(this.Table));
      }
    }
    /// <summary>
    /// Static, so callers can learn the table type without a row instance. It has to stay in step
    /// with the cast in TypedTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType()
    {
      return typeof (QuanebexReleaseNoteDataTable);
    }

    /// <summary>
    /// The base returns an empty string and is virtual, so a subclass can supply its own text;
    /// nothing in this class reads it.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.String SqlWhereClause
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// Returns false here and is virtual like SqlWhereClause; no member of this class reads it
    /// either.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
      get
      {
        return false;
      }
    }
    #region QuanebexInventory (nestable, ManyToOne)

    /// <summary>
    /// Gets or sets the parent <see cref="QuanebexInventory" /> where <see cref="QuanebexInventory" />.<see cref="QuanebexInventory.QuanebexInventoryReleases" /> <c>==</c> <see cref="QuanebexReleaseNote" />.<see cref="QuanebexReleaseNote.QuanebexInventory" />.
    /// </summary>
    [RelationPropertyAttribute("QuanebexInventory_QuanebexReleaseNote", QueryDirection.ParentQuery)]
    public virtual QuanebexInventory QuanebexInventory
    {
      get
      {
        QuanebexInventory retVal;
        // When the interceptor reports true, its out value is returned as is and
        // GetQuanebexInventoryImpl is not called here; the lambda gives the interceptor access to
        // the normal lookup.
        if (this.GetInterceptor("QuanebexInventory", () => this.GetQuanebexInventoryImpl(), out retVal))
          return retVal;
        return this.GetQuanebexInventoryImpl();
      }
      set
      {
          // A false result means SetInterceptor did not handle the write, so the value is applied
          // directly. On true, this setter writes nothing further, and the callback is the only
          // path given for the intercepted value.
          if (!this.SetInterceptor<QuanebexInventory>("QuanebexInventory",value, (interceptedValue) => { this.SetQuanebexInventoryImpl(interceptedValue); }))
                this.SetQuanebexInventoryImpl(value);
      }
    }

    private QuanebexInventory GetQuanebexInventoryImpl()
    {
        // The query strategy is fetched from the persistence manager on every read rather than
        // fixed on the row, so changing that default changes how this parent is looked up.
        return base.GetParent<QuanebexInventory>(EntityRelations.QuanebexInventory_QuanebexReleaseNote, base.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetQuanebexInventoryImpl(QuanebexInventory value)
    {
        // Setting null clears the foreign key column through SetNull. Otherwise SetColumnValue is
        // given this row's key column together with the parent and the parent's key column. Either
        // way, the same column as the QuanebexInventoryID setter is written, so
        // QuanebexInventoryID reads the result afterwards.
        if (value == null)
            this.SetNull(this.QuanebexInventoryIDColumn);
        else
            SetColumnValue(this.QuanebexInventoryIDColumn, value, value.QuanebexInventoryIDColumn);

      // Raised after either branch and named after the navigation property, so bindings on
      // QuanebexInventory learn of the change even though only the ID column was written.
      OnPropertyChanged(new PropertyChangedEventArgs("QuanebexInventory"));
    }

    #endregion
    #region  QuanebexReleaseNote_QuanebexInventoryRelease (nestable, OneToMany)

    /// <summary>
    /// Gets an <see cref="ReadOnlyEntityList{QuanebexInventoryRelease}"/> 
    /// of all <see cref="QuanebexInventoryRelease" /> where <see cref="QuanebexInventoryRelease" />.<see cref="QuanebexInventoryRelease.QuanebexReleaseNote" /> <c>==</c> <see cref="QuanebexReleaseNote" />.<see cref="QuanebexReleaseNote.QuanebexInventoryReleases" />.
    /// </summary>
    [RelationPropertyAttribute("QuanebexReleaseNote_QuanebexInventoryRelease", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<QuanebexInventoryRelease> QuanebexInventoryReleases
    {
      get
      {
        ReadOnlyEntityList<QuanebexInventoryRelease> retVal;
        // The same interceptor pattern as the other getters, but the property has no setter and
        // returns a ReadOnlyEntityList, so callers cannot add or remove children through it.
        if (this.GetInterceptor("QuanebexInventoryReleases", () => this.GetQuanebexInventoryReleasesImpl(), out retVal))
          return retVal;
        return this.GetQuanebexInventoryReleasesImpl();
      }
    }

    private ReadOnlyEntityList<QuanebexInventoryRelease> GetQuanebexInventoryReleasesImpl()
    {
      // Unlike GetQuanebexInventoryImpl, this passes no query strategy, only the relation that
      // links a release note to its inventory releases.
      return base.GetManagedChildren<QuanebexInventoryRelease>(EntityRelations.QuanebexReleaseNote_QuanebexInventoryRelease);
    }

    #endregion
    #region  Columns 

    #region QuanebexReleaseNoteID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn QuanebexReleaseNoteIDColumn 
    {
      // Each column accessor like this one hands back the DataColumn from the typed table. The
      // Impl methods pass these properties to GetColumnValue and SetColumnValue, so an override
      // here changes which column they read and write.
      get { return this.TypedTable.QuanebexReleaseNoteIDColumn; }
    }

    /// <summary>
    /// Gets or sets the QuanebexReleaseNoteID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid QuanebexReleaseNoteID
    {
      // There is no setter: the ID can only be read through this class. Its EntityColumn entry is
      // also the only one with true as the fifth argument.
      get
      {        
        System.Guid retVal;
        if (this.GetInterceptor("QuanebexReleaseNoteID", () => this.GetQuanebexReleaseNoteIDImpl(), out retVal))
          return retVal;
        return this.GetQuanebexReleaseNoteIDImpl();
      }
    }

    private System.Guid GetQuanebexReleaseNoteIDImpl()
    {
      // Passes false, matching the non-nullable Guid return. The cast unboxes, so a null result
      // from GetColumnValue would throw a NullReferenceException at this line instead of producing
      // a value.
      return (Guid)GetColumnValue(this.QuanebexReleaseNoteIDColumn, typeof(Guid), false);
    }

    #endregion

    #region QuanebexInventoryID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn QuanebexInventoryIDColumn 
    {
      get { return this.TypedTable.QuanebexInventoryIDColumn; }
    }

    /// <summary>
    /// Writing this ID changes the same column that the QuanebexInventory setter writes. Unlike
    /// that setter, this path does not call OnPropertyChanged for QuanebexInventory itself.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid QuanebexInventoryID
    {
      get
      {        
        System.Guid retVal;
        if (this.GetInterceptor("QuanebexInventoryID", () => this.GetQuanebexInventoryIDImpl(), out retVal))
          return retVal;
        return this.GetQuanebexInventoryIDImpl();
      }
      set
      {
          // A false result from SetInterceptor means the Guid is written directly; on true, only
          // the callback is given the intercepted value.
          if (!this.SetInterceptor<System.Guid>("QuanebexInventoryID",value, (interceptedValue) => { this.SetQuanebexInventoryIDImpl(interceptedValue); }))
                this.SetQuanebexInventoryIDImpl(value);
      }
    }

    private System.Guid GetQuanebexInventoryIDImpl()
    {
      return (Guid)GetColumnValue(this.QuanebexInventoryIDColumn, typeof(Guid), false);
    }

    private void SetQuanebexInventoryIDImpl(System.Guid value)
    {
        SetColumnValue(this.QuanebexInventoryIDColumn, value);
    }

    #endregion

    #region QuanebexDeliveryID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn QuanebexDeliveryIDColumn 
    {
      get { return this.TypedTable.QuanebexDeliveryIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Nullable<System.Guid> QuanebexDeliveryID
    {
      get
      {        
        System.Nullable<System.Guid> retVal;
        if (this.GetInterceptor("QuanebexDeliveryID", () => this.GetQuanebexDeliveryIDImpl(), out retVal))
          return retVal;
        return this.GetQuanebexDeliveryIDImpl();
      }
      set
      {
          if (!this.SetInterceptor<System.Nullable<System.Guid>>("QuanebexDeliveryID",value, (interceptedValue) => { this.SetQuanebexDeliveryIDImpl(interceptedValue); }))
                this.SetQuanebexDeliveryIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetQuanebexDeliveryIDImpl()
    {
      // Passes true and casts to Guid?, so a null from GetColumnValue comes back as an empty Guid?
      // instead of throwing. This column and the three string columns ReleaseStatus, Comments and
      // AgentsReference are the only ones read with true. They are also the four whose
      // EntityColumn fourth argument is true.
      return (Guid?)GetColumnValue(this.QuanebexDeliveryIDColumn, typeof(Guid), true);
    }

    private void SetQuanebexDeliveryIDImpl(System.Nullable<System.Guid> value)
    {
        // A null Guid? is handed to SetColumnValue as it is. This method does not call SetNull
        // itself, unlike SetQuanebexInventoryImpl.
        SetColumnValue(this.QuanebexDeliveryIDColumn, value);
    }

    #endregion

    #region Reference

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ReferenceColumn 
    {
      get { return this.TypedTable.ReferenceColumn; }
    }

    /// <summary>
    /// MaxTextLength is only declared here. SetReferenceImpl passes the value on without any length
    /// check or trimming of its own, so a ten-character string reaches SetColumnValue unchanged.
    /// </summary>
    [MaxTextLength(9)]
    [DBDataType(typeof(string))]
    public virtual string Reference
    {
      get
      {        
        string retVal;
        if (this.GetInterceptor("Reference", () => this.GetReferenceImpl(), out retVal))
          return retVal;
        return this.GetReferenceImpl();
      }
      set
      {
          if (!this.SetInterceptor<string>("Reference",value, (interceptedValue) => { this.SetReferenceImpl(interceptedValue); }))
                this.SetReferenceImpl(value);
      }
    }

    private string GetReferenceImpl()
    {
      // Read with false, unlike the other three string columns. A string cast accepts null, so the
      // flag is the only difference between this getter and theirs.
      return (string)GetColumnValue(this.ReferenceColumn, typeof(string), false);
    }

    private void SetReferenceImpl(string value)
    {
        SetColumnValue(this.ReferenceColumn, value);
    }

    #endregion

    #region PrintedOn

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrintedOnColumn 
    {
      get { return this.TypedTable.PrintedOnColumn; }
    }

    [DBDataType(typeof(DateTime))]
    public virtual System.DateTime PrintedOn
    {
      get
      {        
        System.DateTime retVal;
        if (this.GetInterceptor("PrintedOn", () => this.GetPrintedOnImpl(), out retVal))
          return retVal;
        return this.GetPrintedOnImpl();
      }
      set
      {
          if (!this.SetInterceptor<System.DateTime>("PrintedOn",value, (interceptedValue) => { this.SetPrintedOnImpl(interceptedValue); }))
                this.SetPrintedOnImpl(value);
      }
    }

    private System.DateTime GetPrintedOnImpl()
    {
      // Unboxing cast, like the bool and int getters below. GetColumnValue must return a boxed
      // DateTime here, because a null would throw at this cast.
      return (DateTime)GetColumnValue(this.PrintedOnColumn, typeof(DateTime), false);
    }

    private void SetPrintedOnImpl(System.DateTime value)
    {
        SetColumnValue(this.PrintedOnColumn, value);
    }

    #endregion

    #region HasBeenPrinted

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn HasBeenPrintedColumn 
    {
      get { return this.TypedTable.HasBeenPrintedColumn; }
    }

    [DBDataType(typeof(bool))]
    public virtual bool HasBeenPrinted
    {
      get
      {        
        bool retVal;
        // The same pattern as the getters above. The intercepted value and the column value share
        // the bool type, so neither path can report "unknown".
        if (this.GetInterceptor("HasBeenPrinted", () => this.GetHasBeenPrintedImpl(), out retVal))
          return retVal;
        return this.GetHasBeenPrintedImpl();
      }
      set
      {
          if (!this.SetInterceptor<bool>("HasBeenPrinted",value, (interceptedValue) => { this.SetHasBeenPrintedImpl(interceptedValue); }))
                this.SetHasBeenPrintedImpl(value);
      }
    }

    private bool GetHasBeenPrintedImpl()
    {
      return (bool)GetColumnValue(this.HasBeenPrintedColumn, typeof(bool), false);
    }

    private void SetHasBeenPrintedImpl(bool value)
    {
        SetColumnValue(this.HasBeenPrintedColumn, value);
    }

    #endregion

    #region IsAutoGenerated

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsAutoGeneratedColumn 
    {
      get { return this.TypedTable.IsAutoGeneratedColumn; }
    }

    /// <summary>
    /// Like HasBeenPrinted and IsPartRelease, this is a non-nullable bool read with false, and each
    /// setter writes the given value without checking it against the other two flags.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsAutoGenerated
    {
      get
      {        
        bool retVal;
        if (this.GetInterceptor("IsAutoGenerated", () => this.GetIsAutoGeneratedImpl(), out retVal))
          return retVal;
        return this.GetIsAutoGeneratedImpl();
      }
      set
      {
          if (!this.SetInterceptor<bool>("IsAutoGenerated",value, (interceptedValue) => { this.SetIsAutoGeneratedImpl(interceptedValue); }))
                this.SetIsAutoGeneratedImpl(value);
      }
    }

    private bool GetIsAutoGeneratedImpl()
    {
      return (bool)GetColumnValue(this.IsAutoGeneratedColumn, typeof(bool), false);
    }

    private void SetIsAutoGeneratedImpl(bool value)
    {
        SetColumnValue(this.IsAutoGeneratedColumn, value);
    }

    #endregion

    #region IsPartRelease

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPartReleaseColumn 
    {
      get { return this.TypedTable.IsPartReleaseColumn; }
    }

    [DBDataType(typeof(bool))]
    public virtual bool IsPartRelease
    {
      get
      {        
        bool retVal;
        if (this.GetInterceptor("IsPartRelease", () => this.GetIsPartReleaseImpl(), out retVal))
          return retVal;
        return this.GetIsPartReleaseImpl();
      }
      set
      {
          if (!this.SetInterceptor<bool>("IsPartRelease",value, (interceptedValue) => { this.SetIsPartReleaseImpl(interceptedValue); }))
                this.SetIsPartReleaseImpl(value);
      }
    }

    private bool GetIsPartReleaseImpl()
    {
      return (bool)GetColumnValue(this.IsPartReleaseColumn, typeof(bool), false);
    }

    private void SetIsPartReleaseImpl(bool value)
    {
        SetColumnValue(this.IsPartReleaseColumn, value);
    }

    #endregion

    #region ReleaseStatus

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ReleaseStatusColumn 
    {
      get { return this.TypedTable.ReleaseStatusColumn; }
    }

    /// <summary>
    /// The limit of 30 is metadata only in this class; SetReleaseStatusImpl does not enforce it.
    /// </summary>
    [MaxTextLength(30)]
    [DBDataType(typeof(string))]
    public virtual string ReleaseStatus
    {
      get
      {        
        string retVal;
        if (this.GetInterceptor("ReleaseStatus", () => this.GetReleaseStatusImpl(), out retVal))
          return retVal;
        return this.GetReleaseStatusImpl();
      }
      set
      {
          if (!this.SetInterceptor<string>("ReleaseStatus",value, (interceptedValue) => { this.SetReleaseStatusImpl(interceptedValue); }))
                this.SetReleaseStatusImpl(value);
      }
    }

    private string GetReleaseStatusImpl()
    {
      // Passes true, in line with ReleaseStatusEntityColumn's fourth argument, so a null status is
      // expected to read back as a null string.
      return (string)GetColumnValue(this.ReleaseStatusColumn, typeof(string), true);
    }

    private void SetReleaseStatusImpl(string value)
    {
        SetColumnValue(this.ReleaseStatusColumn, value);
    }

    #endregion

    #region Comments

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CommentsColumn 
    {
      get { return this.TypedTable.CommentsColumn; }
    }

    /// <summary>
    /// At 100, this is the widest text limit declared on this row. Like Reference, the limit is not
    /// checked by the setter shown here.
    /// </summary>
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Comments
    {
      get
      {        
        string retVal;
        if (this.GetInterceptor("Comments", () => this.GetCommentsImpl(), out retVal))
          return retVal;
        return this.GetCommentsImpl();
      }
      set
      {
          if (!this.SetInterceptor<string>("Comments",value, (interceptedValue) => { this.SetCommentsImpl(interceptedValue); }))
                this.SetCommentsImpl(value);
      }
    }

    private string GetCommentsImpl()
    {
      return (string)GetColumnValue(this.CommentsColumn, typeof(string), true);
    }

    private void SetCommentsImpl(string value)
    {
        SetColumnValue(this.CommentsColumn, value);
    }

    #endregion

    #region AgentsReference

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentsReferenceColumn 
    {
      get { return this.TypedTable.AgentsReferenceColumn; }
    }

    /// <summary>
    /// The limit of 8 is declared only as metadata. The getter passes true, so the value may read
    /// back as null, unlike Reference.
    /// </summary>
    [MaxTextLength(8)]
    [DBDataType(typeof(string))]
    public virtual string AgentsReference
    {
      get
      {        
        string retVal;
        if (this.GetInterceptor("AgentsReference", () => this.GetAgentsReferenceImpl(), out retVal))
          return retVal;
        return this.GetAgentsReferenceImpl();
      }
      set
      {
          if (!this.SetInterceptor<string>("AgentsReference",value, (interceptedValue) => { this.SetAgentsReferenceImpl(interceptedValue); }))
                this.SetAgentsReferenceImpl(value);
      }
    }

    private string GetAgentsReferenceImpl()
    {
      return (string)GetColumnValue(this.AgentsReferenceColumn, typeof(string), true);
    }

    private void SetAgentsReferenceImpl(string value)
    {
        SetColumnValue(this.AgentsReferenceColumn, value);
    }

    #endregion

    #region CreatedBy

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn 
    {
      get { return this.TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// Unlike QuanebexReleaseNoteID, this Guid column has a public setter, and nothing in this
    /// class fills it in automatically when a row is created.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid CreatedBy
    {
      get
      {        
        System.Guid retVal;
        if (this.GetInterceptor("CreatedBy", () => this.GetCreatedByImpl(), out retVal))
          return retVal;
        return this.GetCreatedByImpl();
      }
      set
      {
          if (!this.SetInterceptor<System.Guid>("CreatedBy",value, (interceptedValue) => { this.SetCreatedByImpl(interceptedValue); }))
                this.SetCreatedByImpl(value);
      }
    }

    private System.Guid GetCreatedByImpl()
    {
      return (Guid)GetColumnValue(this.CreatedByColumn, typeof(Guid), false);
    }

    private void SetCreatedByImpl(System.Guid value)
    {
        SetColumnValue(this.CreatedByColumn, value);
    }

    #endregion

    #region CreatedOn

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn 
    {
      get { return this.TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// This class neither stamps nor converts the value: the setter writes exactly the DateTime it
    /// is given, including its Kind.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual System.DateTime CreatedOn
    {
      get
      {        
        System.DateTime retVal;
        if (this.GetInterceptor("CreatedOn", () => this.GetCreatedOnImpl(), out retVal))
          return retVal;
        return this.GetCreatedOnImpl();
      }
      set
      {
          if (!this.SetInterceptor<System.DateTime>("CreatedOn",value, (interceptedValue) => { this.SetCreatedOnImpl(interceptedValue); }))
                this.SetCreatedOnImpl(value);
      }
    }

    private System.DateTime GetCreatedOnImpl()
    {
      return (DateTime)GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(System.DateTime value)
    {
        SetColumnValue(this.CreatedOnColumn, value);
    }

    #endregion

    #region RowVersion

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn 
    {
      get { return this.TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// An ordinary int column with a public setter. This class neither increments nor compares it,
    /// so any versioning happens outside these accessors.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion
    {
      get
      {        
        int retVal;
        if (this.GetInterceptor("RowVersion", () => this.GetRowVersionImpl(), out retVal))
          return retVal;
        return this.GetRowVersionImpl();
      }
      set
      {
          if (!this.SetInterceptor<int>("RowVersion",value, (interceptedValue) => { this.SetRowVersionImpl(interceptedValue); }))
                this.SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl()
    {
      // Unboxing cast to int; a null or a value of another numeric type coming back from
      // GetColumnValue would throw here.
      return (int)GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value)
    {
        SetColumnValue(this.RowVersionColumn, value);
    }

    #endregion

    #endregion

    #region EntityColumns
    /// <summary>
    /// The arguments after the name and type are flags whose meaning lives in EntityColumn. Across
    /// this list, the fourth is true only for the four columns read as nullable, and the fifth is
    /// true only here, on the ID column. Every entry names QuanebexReleaseNote, not this base
    /// class, as its entity type.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn QuanebexReleaseNoteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "QuanebexReleaseNoteID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn QuanebexInventoryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "QuanebexInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
    /// <summary>
    /// The fourth argument is true, matching both the Guid? property type and the true passed in
    /// GetQuanebexDeliveryIDImpl.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn QuanebexDeliveryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "QuanebexDeliveryID", typeof(System.Guid), true, false, false, DataSourceAccessType.None);
    /// <summary>
    /// The name string equals both the property name and the interceptor key used in the Reference
    /// accessors. Keep all three together when renaming.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "Reference", typeof(System.String), false, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn PrintedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "PrintedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn HasBeenPrintedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "HasBeenPrinted", typeof(System.Boolean), false, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn IsAutoGeneratedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "IsAutoGenerated", typeof(System.Boolean), false, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn IsPartReleaseEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "IsPartRelease", typeof(System.Boolean), false, false, false, DataSourceAccessType.None);
    /// <summary>
    /// Declared as System.String with the nullable flag, in line with the getter passing true.
    /// Comments and AgentsReference follow the same pattern.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ReleaseStatusEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "ReleaseStatus", typeof(System.String), true, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn CommentsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "Comments", typeof(System.String), true, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn AgentsReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "AgentsReference", typeof(System.String), true, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.None);
    /// <summary>
    /// System.Int32 here agrees with the int cast in GetRowVersionImpl. Changing the column type
    /// would mean changing both this entry and that cast.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexReleaseNote), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.None);
    #endregion
  }

  #endregion

}
