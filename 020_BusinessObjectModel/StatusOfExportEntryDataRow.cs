namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;
  using System.Data.Common;


  #region StatusOfExportEntry

 /// <summary>
 /// Base class for <see cref="StatusOfExportEntry"/>.
 /// </summary>

  [Serializable()]
  public abstract class StatusOfExportEntryDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Initializes a new instance of the StatusOfExportEntryDataRow class using the specified <see cref="DataRowBuilder"/>.
    /// </summary>
    
    protected StatusOfExportEntryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
     
    }

    #region TypedTable accessor
    
    /// <summary>
    /// Gets the typed table associated with this row. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public StatusOfExportEntryDataTable TypedTable { get { return (StatusOfExportEntryDataTable)this.Table; } }
    #endregion
    #region GetTableType method

    /// <summary>
    /// Gets the Type of the corresponding typed table. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
    	return typeof(StatusOfExportEntryDataTable);
    }

    #endregion
    #region WhereClause property
    
      /// <summary>
      /// Gets the complete Where clause for this generated entity type.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual string SqlWhereClause { get { return ""; }}    
    #endregion
    
    #region ForceSqlDistinct property
    
      /// <summary>
      /// Gets flag indicating whether a "Select Distinct" should always be sent to the database for this generated entity type.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct { get { return false; }}
    #endregion
    
        #region AcceptanceSummary property
        /// <summary>Parent <see cref="AcceptanceSummary"/> of this <see cref="StatusOfExportEntry"/>.
        /// Getting the AcceptanceSummary will result in a RDB query if it's not already loaded into memory.
        /// This property may be set to a <see cref="AcceptanceSummary"/> entity.
        /// </summary>

		#region Relationship Property Attributes 

		[RelationProperty("AcceptanceSummary_StatusOfExportEntry", QueryDirection.ParentQuery)]

		#endregion
		public virtual AcceptanceSummary AcceptanceSummary {
            get
            {
                AcceptanceSummary entity;
                if (GetInterceptor("AcceptanceSummary", GetAcceptanceSummaryImpl, out entity))
                    return entity;
                else 
                    return GetAcceptanceSummaryImpl();
            }
            set
            {
                if (!SetInterceptor<AcceptanceSummary>("AcceptanceSummary", value, SetAcceptanceSummaryImpl))
                    SetAcceptanceSummaryImpl(value);
            }
        }
        private AcceptanceSummary GetAcceptanceSummaryImpl()
        {
            return GetParent<AcceptanceSummary>(EntityRelations.AcceptanceSummary_StatusOfExportEntry, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAcceptanceSummaryImpl(AcceptanceSummary value)
        {
            // Set foreign key to record key or DBNull
        
            if (value == null) {
                SetNull(StatusOfExportEntryIDColumn);
            }
            else {
                SetColumnValue(StatusOfExportEntryIDColumn, value, value.StatusOfExportEntryIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AcceptanceSummary"));
        }
        #endregion



    // Persistent domain properties.
    
    #region StatusOfExportEntryID property

      /// <summary>
      /// Gets StatusOfExportEntryID.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn StatusOfExportEntryIDColumn { get { return TypedTable.StatusOfExportEntryIDColumn; } }
      /// <summary>
      /// Gets StatusOfExportEntryID.
      /// </summary>

		#region Validation Attributes

		// none

		#endregion

    	[DBDataType(typeof(System.Guid))]
      public virtual System.Guid StatusOfExportEntryID {
        get { return GetInterceptor("StatusOfExportEntryID", GetStatusOfExportEntryIDImpl, out System.Guid entity) ? entity : GetStatusOfExportEntryIDImpl(); }
      }
      private System.Guid GetStatusOfExportEntryIDImpl() {
        return (System.Guid) GetColumnValue(StatusOfExportEntryIDColumn, typeof(System.Guid), false);
      }
      #endregion

    #region Code property

      /// <summary>
      /// Gets Code.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }
      /// <summary>
      /// Gets or sets Code.
      /// </summary>

		#region Validation Attributes

		[MaxTextLength(1)]

		#endregion

    	[DBDataType(typeof(string))]
      public virtual string Code {
        get { return GetInterceptor("Code", GetCodeImpl, out string entity) ? entity : GetCodeImpl(); }
        set {             if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value);  }
      }
      private string GetCodeImpl() {
        return (string) GetColumnValue(CodeColumn, typeof(string), false);
      }
      private void SetCodeImpl(string value) {
        SetColumnValue(CodeColumn, value);
      }
      #endregion

    #region Description property

      /// <summary>
      /// Gets Description.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
      /// <summary>
      /// Gets or sets Description.
      /// </summary>

		#region Validation Attributes

		[MaxTextLength(200)]

		#endregion

    	[DBDataType(typeof(string))]
      public virtual string Description {
        get { return GetInterceptor("Description", GetDescriptionImpl, out string entity) ? entity : GetDescriptionImpl(); }
        set {             if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);  }
      }
      private string GetDescriptionImpl() {
        return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
      }
      private void SetDescriptionImpl(string value) {
        SetColumnValue(DescriptionColumn, value);
      }
      #endregion

  	// EntityColumns
    public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "StatusOfExportEntryID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
  	public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "Code", typeof(string), false, false, false, default(DataSourceAccessType));
  	public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "Description", typeof(string), false, false, false, default(DataSourceAccessType));
  	
  }

  #endregion


}
