using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region Entity Class

  /// <summary> 
  /// Entity class which represents the Data Table ErtsReleaseNoteDataTable.
  /// </summary>
  /// <remarks>
  /// <para>
	/// Each property of an Entity class is defined as being one of three

	/// types: Standard, Calculated, or Navigation properties.
	/// </para>
	/// <para>
	/// <u>Standard</u> properties are the 'normal' properties of this class whose values are

	/// maintained in a data cache managed by the BusinessObjectManager. 
	/// </para>
	/// <para>
	/// <u>Calculated</u> properties are those whose value is always derived from the 
	/// evaluation of an expression, aggregation, or query, rather than from any 
	/// stored value. All of the Entity properties corresponding to the columns 
	/// of the related Data Table are Standard properties, but Calculated properties 
	/// can also be made up of those columns combined with some additional expression.

	/// </para>
	/// <para>
	/// <u>Navigation</u> properties are those whose values consist of references to 
	/// other EntityObjects or collections of them. These references are derived 
	/// from Foreign-Key/Primary-Key relationships established at the database level and
	/// are initially represented by RelatedTo/RelatedFrom clauses within an FromClause;
	/// examples of Navigation properties include those whose type is an EntityObject, 
	/// a collection of such, or an EntityList.
	/// </para>
	/// <para>
	/// When developing databound applications, particularly with Windows Forms, 
	/// it is best to restrict bindings to the Standard properties of an Entity 
	/// rather than Calculated or Navigation properties.
	/// </para>
  /// <para>
  /// The Entity class defines a static EntityColumn object for 
  /// each Standard Property. These objects represent metadata about underlying columns in the

  /// database; containing such items as the column's data type and whether the column allows nulls, etc.
  /// </para>
  /// </remarks>
  /// <seealso cref="ErtsReleaseNoteDataTable" />
	[Serializable]
  public abstract class ErtsReleaseNoteDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructors
    /// <summary>
		/// Constructs an instance of this EntityObject class using the specified DataRowBuilder. 
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder provided by the DataTable.NewRow() method or through a Query.</param>
    protected ErtsReleaseNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#endregion
		#region EntityBase Members
    /// <summary>
    /// Return the generated Data Table associated with this Business Entity.	
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public new ErtsReleaseNoteDataTable TypedTable { get { return (ErtsReleaseNoteDataTable)((DataRow)this).Table; } }
		/// <summary>
		/// Return the type of the generated Data Table associated with this Business Entity.
		/// </summary>
		/// <returns>
		/// type of ErtsReleaseNoteDataTable.
		/// </returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
      return typeof(ErtsReleaseNoteDataTable);
		}
		/// <summary>
    /// Allows one to override the default where clause to supply one that will be used with every retrieve;
    /// for example, retrievalPredicate = UserFirmColumn.EqualTo(someValue).
    /// By default, this is the empty string.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return @""; } }
    /// <summary>
    /// If set to true will override the default behavior so that every select generated from a query will
    /// have a SQL distinct clause applied to it.  This allows one to
    /// use distinct semantics when one knows in advance that the where restrictions on a select
    /// will still return unique results; in which case this provides a means of override the default 
    /// functionality to use EntityFlags to detect 'duplicate' rows.
    /// By default, this is false.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
		#endregion
		#region Navigation Properties
		
    /// <summary>
    /// Gets the child ErtsInventoryRelease Business Entities via the ErtsReleaseNote_ErtsInventoryRelease relation.
    /// </summary>
    /// <value>List of ErtsInventoryRelease</value>
    [RelationProperty("ErtsReleaseNote_ErtsInventoryRelease", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsInventoryRelease> ErtsInventoryReleases
    {
      get
      {
        ReadOnlyEntityList<ErtsInventoryRelease> c;
        if (GetInterceptor<ReadOnlyEntityList<ErtsInventoryRelease>>("ErtsInventoryReleases", GetErtsInventoryReleasesImpl, out c)) return c;
        return GetErtsInventoryReleasesImpl();
      }
	  }
	  private ReadOnlyEntityList<ErtsInventoryRelease> GetErtsInventoryReleasesImpl()
	  {
      return GetManagedChildren<ErtsInventoryRelease>(EntityRelations.ErtsReleaseNote_ErtsInventoryRelease);
	  }

    /// <summary>
    /// Gets the 'parent' ErtsInventory Business Entity via the ErtsInventory_ErtsReleaseNote relation.
    /// </summary>
    /// <value>ErtsInventory</value>
    [RelationProperty("ErtsInventory_ErtsReleaseNote", QueryDirection.ParentQuery)]
    public virtual ErtsInventory ErtsInventory
    {
      get
      {
        ErtsInventory c;
        if (GetInterceptor<ErtsInventory>("ErtsInventory", GetErtsInventoryImpl, out c)) return c;
        return GetErtsInventoryImpl();
      }
      set { if (!SetInterceptor("ErtsInventory", value, SetErtsInventoryImpl)) SetErtsInventoryImpl(value); }
    }
    private ErtsInventory GetErtsInventoryImpl()
    {
      return GetParent<ErtsInventory>(EntityRelations.ErtsInventory_ErtsReleaseNote, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetErtsInventoryImpl(ErtsInventory value)
    {
      if (value == null)
        SetNull(ErtsInventoryIDColumn);
      else
        SetColumnValue(ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventory"));
    }

    /// <summary>
    /// Gets the 'parent' ErtsDelivery Business Entity via the ErtsDelivery_ErtsReleaseNote relation.
    /// </summary>
    /// <value>ErtsDelivery</value>
    [RelationProperty("ErtsDelivery_ErtsReleaseNote", QueryDirection.ParentQuery)]
    public virtual ErtsDelivery ErtsDelivery
    {
      get
      {
        ErtsDelivery c;
        if (GetInterceptor<ErtsDelivery>("ErtsDelivery", GetErtsDeliveryImpl, out c)) return c;
        return GetErtsDeliveryImpl();
      }
      set { if (!SetInterceptor("ErtsDelivery", value, SetErtsDeliveryImpl)) SetErtsDeliveryImpl(value); }
    }
    private ErtsDelivery GetErtsDeliveryImpl()
    {
      return GetParent<ErtsDelivery>(EntityRelations.ErtsDelivery_ErtsReleaseNote, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetErtsDeliveryImpl(ErtsDelivery value)
    {
      if (value == null)
        SetNull(ErtsDeliveryIDColumn);
      else
        SetColumnValue(ErtsDeliveryIDColumn, value, value.ErtsDeliveryIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsDelivery"));
    }
    #endregion
		#region Property Definitions
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="ErtsReleaseNoteIDColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsReleaseNoteIDColumn
		{
      get { return this.TypedTable.ErtsReleaseNoteIDColumn; }
		}
		/// <summary>
		/// This property returns the ErtsReleaseNoteID value.
		/// </summary>
		/// <value>
    /// The ErtsReleaseNoteID property is defined with an ErtsReleaseNoteIDColumn column of the following type: System.Guid
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="ErtsReleaseNoteID"/> 
    /// <seealso cref="ErtsReleaseNoteIDColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="ErtsReleaseNoteID"/>
		[DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsReleaseNoteID
		{
      get
      {
        System.Guid c;
        if (GetInterceptor<System.Guid>("ErtsReleaseNoteID", GetErtsReleaseNoteIDImpl, out c)) return c;
        return GetErtsReleaseNoteIDImpl();
      }
	  }
    private System.Guid GetErtsReleaseNoteIDImpl()
    {
      return (System.Guid)this.GetColumnValue(this.ErtsReleaseNoteIDColumn, typeof(System.Guid) , false);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="ErtsInventoryIDColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsInventoryIDColumn
		{
      get { return this.TypedTable.ErtsInventoryIDColumn; }
		}
		/// <summary>
		/// This property returns the ErtsInventoryID value.
		/// </summary>
		/// <value>
    /// The ErtsInventoryID property is defined with an ErtsInventoryIDColumn column of the following type: System.Guid
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="ErtsInventoryID"/> 
    /// <seealso cref="ErtsInventoryIDColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="ErtsInventoryID"/>
		[DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsInventoryID
		{
      get
      {
        System.Guid c;
        if (GetInterceptor<System.Guid>("ErtsInventoryID", GetErtsInventoryIDImpl, out c)) return c;
        return GetErtsInventoryIDImpl();
      }
      set { if (!SetInterceptor("ErtsInventoryID", value, SetErtsInventoryIDImpl)) SetErtsInventoryIDImpl(value); }
    }
    private System.Guid GetErtsInventoryIDImpl()
    {
      return (System.Guid)this.GetColumnValue(this.ErtsInventoryIDColumn, typeof(System.Guid) , false);
    }
    private void SetErtsInventoryIDImpl(System.Guid value)
    {
      this.SetColumnValue(this.ErtsInventoryIDColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="ErtsDeliveryIDColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsDeliveryIDColumn
		{
      get { return this.TypedTable.ErtsDeliveryIDColumn; }
		}
		/// <summary>
		/// This property returns the ErtsDeliveryID value.
		/// </summary>
		/// <value>
    /// The ErtsDeliveryID property is defined with an ErtsDeliveryIDColumn column of the following type: System.Guid
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="ErtsDeliveryID"/> 
    /// <seealso cref="ErtsDeliveryIDColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="ErtsDeliveryID"/>
		[DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ErtsDeliveryID
		{
      get
      {
        System.Nullable<System.Guid> c;
        if (GetInterceptor<System.Nullable<System.Guid>>("ErtsDeliveryID", GetErtsDeliveryIDImpl, out c)) return c;
        return GetErtsDeliveryIDImpl();
      }
      set { if (!SetInterceptor("ErtsDeliveryID", value, SetErtsDeliveryIDImpl)) SetErtsDeliveryIDImpl(value); }
    }
    private System.Nullable<System.Guid> GetErtsDeliveryIDImpl()
    {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.ErtsDeliveryIDColumn, typeof(System.Guid), true);
    }
    private void SetErtsDeliveryIDImpl(System.Nullable<System.Guid> value)
    {
      this.SetColumnValue(this.ErtsDeliveryIDColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="ReferenceColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReferenceColumn
		{
      get { return this.TypedTable.ReferenceColumn; }
		}
		/// <summary>
		/// This property returns the Reference value.
		/// </summary>
		/// <value>
    /// The Reference property is defined with an ReferenceColumn column of the following type: System.String
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="Reference"/> 
    /// <seealso cref="ReferenceColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="Reference"/>
		[DBDataType(typeof(System.String))]
		[MaxTextLengthAttribute(9)]
    public virtual System.String Reference
		{
      get
      {
        System.String c;
        if (GetInterceptor<System.String>("Reference", GetReferenceImpl, out c)) return c;
        return GetReferenceImpl();
      }
      set { if (!SetInterceptor("Reference", value, SetReferenceImpl)) SetReferenceImpl(value); }
    }
    private System.String GetReferenceImpl()
    {
      return (System.String)this.GetColumnValue(this.ReferenceColumn, typeof(System.String) , false);
    }
    private void SetReferenceImpl(System.String value)
    {
      this.SetColumnValue(this.ReferenceColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="PrintedOnColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintedOnColumn
		{
      get { return this.TypedTable.PrintedOnColumn; }
		}
		/// <summary>
		/// This property returns the PrintedOn value.
		/// </summary>
		/// <value>
    /// The PrintedOn property is defined with an PrintedOnColumn column of the following type: System.DateTime
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="PrintedOn"/> 
    /// <seealso cref="PrintedOnColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="PrintedOn"/>
		[DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime PrintedOn
		{
      get
      {
        System.DateTime c;
        if (GetInterceptor<System.DateTime>("PrintedOn", GetPrintedOnImpl, out c)) return c;
        return GetPrintedOnImpl();
      }
      set { if (!SetInterceptor("PrintedOn", value, SetPrintedOnImpl)) SetPrintedOnImpl(value); }
    }
    private System.DateTime GetPrintedOnImpl()
    {
      return (System.DateTime)this.GetColumnValue(this.PrintedOnColumn, typeof(System.DateTime) , false);
    }
    private void SetPrintedOnImpl(System.DateTime value)
    {
      this.SetColumnValue(this.PrintedOnColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="HasBeenPrintedColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn HasBeenPrintedColumn
		{
      get { return this.TypedTable.HasBeenPrintedColumn; }
		}
		/// <summary>
		/// This property returns the HasBeenPrinted value.
		/// </summary>
		/// <value>
    /// The HasBeenPrinted property is defined with an HasBeenPrintedColumn column of the following type: System.Boolean
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="HasBeenPrinted"/> 
    /// <seealso cref="HasBeenPrintedColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="HasBeenPrinted"/>
		[DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean HasBeenPrinted
		{
      get
      {
        System.Boolean c;
        if (GetInterceptor<System.Boolean>("HasBeenPrinted", GetHasBeenPrintedImpl, out c)) return c;
        return GetHasBeenPrintedImpl();
      }
      set { if (!SetInterceptor("HasBeenPrinted", value, SetHasBeenPrintedImpl)) SetHasBeenPrintedImpl(value); }
    }
    private System.Boolean GetHasBeenPrintedImpl()
    {
      return (System.Boolean)this.GetColumnValue(this.HasBeenPrintedColumn, typeof(System.Boolean) , false);
    }
    private void SetHasBeenPrintedImpl(System.Boolean value)
    {
      this.SetColumnValue(this.HasBeenPrintedColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="IsAutoGeneratedColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAutoGeneratedColumn
		{
      get { return this.TypedTable.IsAutoGeneratedColumn; }
		}
		/// <summary>
		/// This property returns the IsAutoGenerated value.
		/// </summary>
		/// <value>
    /// The IsAutoGenerated property is defined with an IsAutoGeneratedColumn column of the following type: System.Boolean
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="IsAutoGenerated"/> 
    /// <seealso cref="IsAutoGeneratedColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="IsAutoGenerated"/>
		[DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsAutoGenerated
		{
      get
      {
        System.Boolean c;
        if (GetInterceptor<System.Boolean>("IsAutoGenerated", GetIsAutoGeneratedImpl, out c)) return c;
        return GetIsAutoGeneratedImpl();
      }
      set { if (!SetInterceptor("IsAutoGenerated", value, SetIsAutoGeneratedImpl)) SetIsAutoGeneratedImpl(value); }
    }
    private System.Boolean GetIsAutoGeneratedImpl()
    {
      return (System.Boolean)this.GetColumnValue(this.IsAutoGeneratedColumn, typeof(System.Boolean) , false);
    }
    private void SetIsAutoGeneratedImpl(System.Boolean value)
    {
      this.SetColumnValue(this.IsAutoGeneratedColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="IsPartReleaseColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPartReleaseColumn
		{
      get { return this.TypedTable.IsPartReleaseColumn; }
		}
		/// <summary>
		/// This property returns the IsPartRelease value.
		/// </summary>
		/// <value>
    /// The IsPartRelease property is defined with an IsPartReleaseColumn column of the following type: System.Boolean
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="IsPartRelease"/> 
    /// <seealso cref="IsPartReleaseColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="IsPartRelease"/>
		[DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsPartRelease
		{
      get
      {
        System.Boolean c;
        if (GetInterceptor<System.Boolean>("IsPartRelease", GetIsPartReleaseImpl, out c)) return c;
        return GetIsPartReleaseImpl();
      }
      set { if (!SetInterceptor("IsPartRelease", value, SetIsPartReleaseImpl)) SetIsPartReleaseImpl(value); }
    }
    private System.Boolean GetIsPartReleaseImpl()
    {
      return (System.Boolean)this.GetColumnValue(this.IsPartReleaseColumn, typeof(System.Boolean) , false);
    }
    private void SetIsPartReleaseImpl(System.Boolean value)
    {
      this.SetColumnValue(this.IsPartReleaseColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="ReleaseStatusColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReleaseStatusColumn
		{
      get { return this.TypedTable.ReleaseStatusColumn; }
		}
		/// <summary>
		/// This property returns the ReleaseStatus value.
		/// </summary>
		/// <value>
    /// The ReleaseStatus property is defined with an ReleaseStatusColumn column of the following type: System.String
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="ReleaseStatus"/> 
    /// <seealso cref="ReleaseStatusColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="ReleaseStatus"/>
		[DBDataType(typeof(System.String))]
		[MaxTextLengthAttribute(30)]
    public virtual System.String ReleaseStatus
		{
      get
      {
        System.String c;
        if (GetInterceptor<System.String>("ReleaseStatus", GetReleaseStatusImpl, out c)) return c;
        return GetReleaseStatusImpl();
      }
      set { if (!SetInterceptor("ReleaseStatus", value, SetReleaseStatusImpl)) SetReleaseStatusImpl(value); }
    }
    private System.String GetReleaseStatusImpl()
    {
      return (System.String)this.GetColumnValue(this.ReleaseStatusColumn, typeof(System.String), true);
    }
    private void SetReleaseStatusImpl(System.String value)
    {
      this.SetColumnValue(this.ReleaseStatusColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="CommentsColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn CommentsColumn
		{
      get { return this.TypedTable.CommentsColumn; }
		}
		/// <summary>
		/// This property returns the Comments value.
		/// </summary>
		/// <value>
    /// The Comments property is defined with an CommentsColumn column of the following type: System.String
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="Comments"/> 
    /// <seealso cref="CommentsColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="Comments"/>
		[DBDataType(typeof(System.String))]
		[MaxTextLengthAttribute(100)]
    public virtual System.String Comments
		{
      get
      {
        System.String c;
        if (GetInterceptor<System.String>("Comments", GetCommentsImpl, out c)) return c;
        return GetCommentsImpl();
      }
      set { if (!SetInterceptor("Comments", value, SetCommentsImpl)) SetCommentsImpl(value); }
    }
    private System.String GetCommentsImpl()
    {
      return (System.String)this.GetColumnValue(this.CommentsColumn, typeof(System.String), true);
    }
    private void SetCommentsImpl(System.String value)
    {
      this.SetColumnValue(this.CommentsColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="AgentsReferenceColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentsReferenceColumn
		{
      get { return this.TypedTable.AgentsReferenceColumn; }
		}
		/// <summary>
		/// This property returns the AgentsReference value.
		/// </summary>
		/// <value>
    /// The AgentsReference property is defined with an AgentsReferenceColumn column of the following type: System.String
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="AgentsReference"/> 
    /// <seealso cref="AgentsReferenceColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="AgentsReference"/>
		[DBDataType(typeof(System.String))]
		[MaxTextLengthAttribute(8)]
    public virtual System.String AgentsReference
		{
      get
      {
        System.String c;
        if (GetInterceptor<System.String>("AgentsReference", GetAgentsReferenceImpl, out c)) return c;
        return GetAgentsReferenceImpl();
      }
      set { if (!SetInterceptor("AgentsReference", value, SetAgentsReferenceImpl)) SetAgentsReferenceImpl(value); }
    }
    private System.String GetAgentsReferenceImpl()
    {
      return (System.String)this.GetColumnValue(this.AgentsReferenceColumn, typeof(System.String), true);
    }
    private void SetAgentsReferenceImpl(System.String value)
    {
      this.SetColumnValue(this.AgentsReferenceColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="CreatedByColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn
		{
      get { return this.TypedTable.CreatedByColumn; }
		}
		/// <summary>
		/// This property returns the CreatedBy value.
		/// </summary>
		/// <value>
    /// The CreatedBy property is defined with an CreatedByColumn column of the following type: System.Guid
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="CreatedBy"/> 
    /// <seealso cref="CreatedByColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="CreatedBy"/>
		[DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy
		{
      get
      {
        System.Guid c;
        if (GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out c)) return c;
        return GetCreatedByImpl();
      }
      set { if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value); }
    }
    private System.Guid GetCreatedByImpl()
    {
      return (System.Guid)this.GetColumnValue(this.CreatedByColumn, typeof(System.Guid) , false);
    }
    private void SetCreatedByImpl(System.Guid value)
    {
      this.SetColumnValue(this.CreatedByColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="CreatedOnColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn
		{
      get { return this.TypedTable.CreatedOnColumn; }
		}
		/// <summary>
		/// This property returns the CreatedOn value.
		/// </summary>
		/// <value>
    /// The CreatedOn property is defined with an CreatedOnColumn column of the following type: System.DateTime
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="CreatedOn"/> 
    /// <seealso cref="CreatedOnColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="CreatedOn"/>
		[DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn
		{
      get
      {
        System.DateTime c;
        if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out c)) return c;
        return GetCreatedOnImpl();
      }
      set { if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value); }
    }
    private System.DateTime GetCreatedOnImpl()
    {
      return (System.DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime) , false);
    }
    private void SetCreatedOnImpl(System.DateTime value)
    {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }
		/// <summary>
		/// This DataColumn property provides 
		/// access to the metadata for the associated column by returning an 
		/// instance of the DataColumn class.
		/// </summary>
    /// <seealso cref="RowVersionColumn"/>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn
		{
      get { return this.TypedTable.RowVersionColumn; }
		}
		/// <summary>
		/// This property returns the RowVersion value.
		/// </summary>
		/// <value>
    /// The RowVersion property is defined with an RowVersionColumn column of the following type: System.Int32
		/// </value>
    /// <remarks> 
    /// Standard property.
    /// </remarks>
    /// <seealso cref="RowVersion"/> 
    /// <seealso cref="RowVersionColumn"/> 
    /// <seealso cref="EntityColumn"/> 
    /// <seealso cref="RowVersion"/>
		[DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion
		{
      get
      {
        System.Int32 c;
        if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out c)) return c;
        return GetRowVersionImpl();
      }
      set { if (!SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value); }
    }
    private System.Int32 GetRowVersionImpl()
    {
      return (System.Int32)this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32) , false);
    }
    private void SetRowVersionImpl(System.Int32 value)
    {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
		#endregion
    #region EntityColumns, EntityProperties, and EntityFlags

    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn ErtsReleaseNoteIDEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "ErtsReleaseNoteID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "ErtsInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn ErtsDeliveryIDEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "ErtsDeliveryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "Reference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn PrintedOnEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "PrintedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn HasBeenPrintedEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "HasBeenPrinted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn IsAutoGeneratedEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "IsAutoGenerated", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn IsPartReleaseEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "IsPartRelease", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn ReleaseStatusEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "ReleaseStatus", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn CommentsEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "Comments", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn AgentsReferenceEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "AgentsReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Provides a means of obtaining the EntityColumn class which corresponds to a specific
    /// property without actually creating an instance of the EntityColumn class.  
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsReleaseNote), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion

	}
	#endregion
} 

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region ErtsRole Entity Class
	
	/// <summary>
	/// <see cref="ErtsRole" /> entity business object.
	/// </summary>
	[Serializable]
	public sealed class ErtsRole : ErtsRoleDataRow, IRole, ICyretixBusinessObject, ICommonEntity
	{
		#region Constructors	
		/// <summary>
		/// Constructs an instance of <see cref="ErtsRole" /> entity class using default construction parameters.
		/// </summary>
		private ErtsRole()
			 : this(null)
		{
		}	

		/// <summary>
		/// Constructs an instance of <see cref="ErtsRole" /> entity class using the specified DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder provided by the DataTable.NewRow() method or through a Query.</param>
		public ErtsRole(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{	
		}
		#endregion		
		
		#region IRole Members
		PersistenceManager IRole.PersistenceManager 
		{ 
			get { return this.PersistenceManager; } 
		}
		#endregion
	}
	#endregion
}
