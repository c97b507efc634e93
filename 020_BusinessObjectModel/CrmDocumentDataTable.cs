/*
 * Defines a typed ADO.NET table and an abstract row base for records stored in the Crm.CrmDocument
 * source table, with RowVersion as the concurrency column. CrmDocumentDataTable looks up its
 * twelve DataColumn objects by name on first use and caches them. It also creates CrmDocument rows
 * and builds the persistence mapping. CrmDocumentDataRow reaches the same cached columns through
 * its TypedTable. Every row property sends reads and writes through GetInterceptor or
 * SetInterceptor first, and falls back to a private Impl method that works on the row's column.
 * Three relation properties resolve parent entities from the foreign-key columns and write those
 * keys back when they are assigned.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Columns are not created in this class; each is looked up by name through GetColumn the first
  /// time its property is read, and rows made by this table are CrmDocument instances.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CrmDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable{
    /// <summary>
    /// Cache fields for the column lookups. Each stays null until its property is first read, then
    /// holds the DataColumn returned by GetColumn for the rest of the table's life.
    /// </summary>
    private DataColumn mCrmDocumentIDColumn;
    private DataColumn mAccountIDColumn;
    private DataColumn mDocumentCodeIDColumn;
    private DataColumn mDocumentStatusIDColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mPartColumn;
    private DataColumn mQuantityColumn;
    private DataColumn mReferenceColumn;
    private DataColumn mReasonColumn;
    private DataColumn mAutomaticAddToDeclarationColumn;
    private DataColumn mCpcCodeColumn;
    /// <summary>
    /// RowVersion is also named as the concurrency column in CreateTableMappingInfo and given an
    /// update expression in UpdateTableMappingInfo.
    /// </summary>
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Adds nothing beyond the base constructor; every column is resolved lazily by the properties
    /// below.
    /// </summary>
    public CrmDocumentDataTable() {
    }

    /// <summary>
    /// Deserialization constructor needed by DataTable's ISerializable pattern. It sets none of the
    /// cache fields, so they start null and each column is looked up again after deserialization.
    /// </summary>
    protected CrmDocumentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
        base(pInfo, pContext) {
    }

    /// <summary>
    /// DataTable calls this whenever it builds a row. The type constructed here must stay the same
    /// as the one GetRowType reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new CrmDocument(pRowBuilder);
    }

    /// <summary>
    /// DataTable uses this to learn the row type; it has to name the same CrmDocument type that
    /// NewRowFromBuilder constructs.
    /// </summary>
    protected override System.Type GetRowType() {
      return typeof (CrmDocument);
    }

    /// <summary>
    /// Returns the same constant key for every instance of this table.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default";}
    }
    /// <summary>
    /// Lazy accessor: the first read calls GetColumn and stores the result, and later reads return
    /// the cached field. The other eleven column properties follow the same pattern with their own
    /// names.
    /// </summary>
    public DataColumn CrmDocumentIDColumn {
      get {
        if ((this.mCrmDocumentIDColumn != null)) {
          return this.mCrmDocumentIDColumn;
        }
        // If GetColumn returns null, the field stays null and the lookup is repeated on the next
        // read instead of being cached.
        this.mCrmDocumentIDColumn = this.GetColumn("CrmDocumentID", true);
        return this.mCrmDocumentIDColumn;		
      }		
    }
    public DataColumn AccountIDColumn {
      get {
        if ((this.mAccountIDColumn != null)) {
          return this.mAccountIDColumn;
        }
        this.mAccountIDColumn = this.GetColumn("AccountID", true);
        return this.mAccountIDColumn;		
      }		
    }
    public DataColumn DocumentCodeIDColumn {
      get {
        if ((this.mDocumentCodeIDColumn != null)) {
          return this.mDocumentCodeIDColumn;
        }
        this.mDocumentCodeIDColumn = this.GetColumn("DocumentCodeID", true);
        return this.mDocumentCodeIDColumn;		
      }		
    }
    public DataColumn DocumentStatusIDColumn {
      get {
        if ((this.mDocumentStatusIDColumn != null)) {
          return this.mDocumentStatusIDColumn;
        }
        this.mDocumentStatusIDColumn = this.GetColumn("DocumentStatusID", true);
        return this.mDocumentStatusIDColumn;		
      }		
    }
    public DataColumn DescriptionColumn {
      get {
        if ((this.mDescriptionColumn != null)) {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = this.GetColumn("Description", true);
        return this.mDescriptionColumn;		
      }		
    }
    public DataColumn PartColumn {
      get {
        if ((this.mPartColumn != null)) {
          return this.mPartColumn;
        }
        this.mPartColumn = this.GetColumn("Part", true);
        return this.mPartColumn;		
      }		
    }
    /// <summary>
    /// Row code reads this column as a nullable double.
    /// </summary>
    public DataColumn QuantityColumn {
      get {
        if ((this.mQuantityColumn != null)) {
          return this.mQuantityColumn;
        }
        this.mQuantityColumn = this.GetColumn("Quantity", true);
        return this.mQuantityColumn;		
      }		
    }
    public DataColumn ReferenceColumn {
      get {
        if ((this.mReferenceColumn != null)) {
          return this.mReferenceColumn;
        }
        this.mReferenceColumn = this.GetColumn("Reference", true);
        return this.mReferenceColumn;		
      }		
    }
    public DataColumn ReasonColumn {
      get {
        if ((this.mReasonColumn != null)) {
          return this.mReasonColumn;
        }
        this.mReasonColumn = this.GetColumn("Reason", true);
        return this.mReasonColumn;		
      }		
    }
    public DataColumn AutomaticAddToDeclarationColumn {
      get {
        if ((this.mAutomaticAddToDeclarationColumn != null)) {
          return this.mAutomaticAddToDeclarationColumn;
        }
        this.mAutomaticAddToDeclarationColumn = this.GetColumn("AutomaticAddToDeclaration", true);
        return this.mAutomaticAddToDeclarationColumn;		
      }		
    }
    public DataColumn CpcCodeColumn {
      get {
        if ((this.mCpcCodeColumn != null)) {
          return this.mCpcCodeColumn;
        }
        this.mCpcCodeColumn = this.GetColumn("CpcCode", true);
        return this.mCpcCodeColumn;		
      }		
    }
    /// <summary>
    /// Same lazy lookup; this column is also the concurrency column and carries the update
    /// expression set in UpdateTableMappingInfo.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((this.mRowVersionColumn != null)) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = this.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;		
      }		
    }
    /// <summary>
    /// Builds the persistence mapping: source owner Crm, table CrmDocument, all source columns
    /// through "*", and RowVersion for concurrency. The collection is cleared before the twelve
    /// entries are added, so no mapping placed there by the RdbTableMappingInfo constructor
    /// survives.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {        
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Crm";
      mappingInfo.SourceTableName = "CrmDocument";

      mappingInfo.ConcurrencyColumnName = "RowVersion";
      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      // DataColumnMappingCollection.Add takes the source column first and the DataColumn name
      // second. Every pair here uses identical names, so a column renamed on one side must be
      // changed on both sides.
      mappings.Add("CrmDocumentID", "CrmDocumentID");
      mappings.Add("AccountID", "AccountID");
      mappings.Add("DocumentCodeID", "DocumentCodeID");
      mappings.Add("DocumentStatusID", "DocumentStatusID");
      mappings.Add("Description", "Description");
      mappings.Add("Part", "Part");
      mappings.Add("Quantity", "Quantity");
      mappings.Add("Reference", "Reference");
      mappings.Add("Reason", "Reason");
      mappings.Add("AutomaticAddToDeclaration", "AutomaticAddToDeclaration");
      mappings.Add("CpcCode", "CpcCode");
      mappings.Add("RowVersion", "RowVersion");
      return mappingInfo;
    }

    /// <summary>
    /// Override to customize the TableMappingInfo immediately after it is created.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      // The base runs first, so the entry below is set after whatever the base does to the map and
      // is not replaced by it.
      base.UpdateTableMappingInfo();
      // Stores the text "RowVersion + 1" as the update entry for RowVersion. When that text is
      // applied as a column expression, a row stored at version 3 is written as 4. Together with
      // ConcurrencyColumnName, this moves the version forward on each update.
      base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }
    /// <summary>
    /// Runs the base setup, then gives each column a Caption equal to its own name. Each property
    /// access here also fills its lazy cache field, so after this call all twelve fields hold
    /// whatever GetColumn returned.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.CrmDocumentIDColumn.Caption = "CrmDocumentID";
      this.AccountIDColumn.Caption = "AccountID";
      this.DocumentCodeIDColumn.Caption = "DocumentCodeID";
      this.DocumentStatusIDColumn.Caption = "DocumentStatusID";
      this.DescriptionColumn.Caption = "Description";
      this.PartColumn.Caption = "Part";
      this.QuantityColumn.Caption = "Quantity";
      this.ReferenceColumn.Caption = "Reference";
      this.ReasonColumn.Caption = "Reason";
      this.AutomaticAddToDeclarationColumn.Caption = "AutomaticAddToDeclaration";
      this.CpcCodeColumn.Caption = "CpcCode";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
  
  /// <summary>
  /// Abstract row base that gives typed access to the twelve columns of CrmDocumentDataTable, to
  /// three parent entities, and to static descriptors of the same columns.
  /// </summary>
  [Serializable]
  public abstract class CrmDocumentDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// DataTable supplies the DataRowBuilder when it builds a row through NewRowFromBuilder.
    /// </summary>
    protected CrmDocumentDataRow(DataRowBuilder pRowBuilder) : 
        base(pRowBuilder) {
    }
    
    /// <summary>
    /// Hides the base TypedTable with the concrete table type. The cast throws InvalidCastException
    /// if the row's Table is any other table type.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CrmDocumentDataTable TypedTable {
      get { return (CrmDocumentDataTable)Table; }
    }

    /// <summary>
    /// Static hide of the base method. Static members are not virtual, so a call through the base
    /// type still gets the base result.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new System.Type GetTableType() {
      return typeof(CrmDocumentDataTable);
    }
    
    /// <summary>
    /// Virtual default that a derived row type can override; nothing in this class reads it.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return "";}
    }

    /// <summary>
    /// Virtual default of false, overridable in the same way as SqlWhereClause.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
        
    #region Parent Relations

        /// <summary>
        /// Gets or sets the Account. 
        /// </summary>
    [RelationProperty("Account_CrmDocument", QueryDirection.ParentQuery)]
    public virtual Account Account {
      // Any registered interceptor gets the first chance: GetInterceptor receives the property
      // name and a delegate to GetAccountImpl. If it returns true, its out value is returned as
      // is; otherwise the value comes from GetAccountImpl. Every property in this class uses this
      // pattern.
      get {
            Account val;
            if (this.GetInterceptor<Account>("Account", new PropertyGetterCore<Account>(this.GetAccountImpl), out val)) {
                return val;
            }
            return GetAccountImpl();
      }
      // SetInterceptor receives the new value and SetAccountImpl. Only when it returns false is
      // SetAccountImpl called here, so a true result means the interceptor took over the write or
      // dropped it.
      set {
            if (!this.SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(this.SetAccountImpl))) {
                this.SetAccountImpl(value);
            }
        }
    }

        /// <summary>
        /// Resolves the parent through the Account_CrmDocument relation using the persistence
        /// manager's default query strategy; the setter below keeps AccountID in step with this
        /// relation.
        /// </summary>
        private Account GetAccountImpl() {
      return this.GetParent<Account>(EntityRelations.Account_CrmDocument, this.PersistenceManager.DefaultQueryStrategy);
    }

        /// <summary>
        /// A null parent sets AccountID to null. Otherwise the value of the parent's
        /// AccountIDColumn is copied into this row's AccountID column, with the entity passed
        /// along. PropertyChanged for "Account" is raised in both branches, after the column write.
        /// The AccountID getter passes false as the third argument of GetColumnValue, so reading it
        /// after a null assignment depends on how GetColumnValue treats that flag.
        /// </summary>
        private void SetAccountImpl(Account value) {
      if (value == null) {
        SetNull(AccountIDColumn);
      }
      else {
        SetColumnValue( AccountIDColumn, (Entity)value, value.AccountIDColumn );        
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Account"));
    }

        /// <summary>
        /// Gets or sets the DocumentCode. 
        /// </summary>
    [RelationProperty("DocumentCode_CrmDocument", QueryDirection.ParentQuery)]
    public virtual DocumentCode DocumentCode {
      // Same interceptor routing as Account, with GetDocumentCodeImpl as the fallback.
      get {
            DocumentCode val;
            if (this.GetInterceptor<DocumentCode>("DocumentCode", new PropertyGetterCore<DocumentCode>(this.GetDocumentCodeImpl), out val)) {
                return val;
            }
            return GetDocumentCodeImpl();
      }
      set {
            if (!this.SetInterceptor<DocumentCode>("DocumentCode", value, new PropertySetterCore<DocumentCode>(this.SetDocumentCodeImpl))) {
                this.SetDocumentCodeImpl(value);
            }
        }
    }

        /// <summary>
        /// Resolves the parent through DocumentCode_CrmDocument with the default query strategy.
        /// </summary>
        private DocumentCode GetDocumentCodeImpl() {
      return this.GetParent<DocumentCode>(EntityRelations.DocumentCode_CrmDocument, this.PersistenceManager.DefaultQueryStrategy);
    }

        /// <summary>
        /// Null clears DocumentCodeID; otherwise the parent's DocumentCodeIDColumn value is copied
        /// in. PropertyChanged for "DocumentCode" is raised either way.
        /// </summary>
        private void SetDocumentCodeImpl(DocumentCode value) {
      if (value == null) {
        SetNull(DocumentCodeIDColumn);
      }
      else {
        SetColumnValue( DocumentCodeIDColumn, (Entity)value, value.DocumentCodeIDColumn );        
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DocumentCode"));
    }

        /// <summary>
        /// Gets or sets the DocumentStatus. 
        /// </summary>
    [RelationProperty("DocumentStatus_CrmDocument", QueryDirection.ParentQuery)]
    public virtual DocumentStatus DocumentStatus {
      // Same interceptor routing, with GetDocumentStatusImpl as the fallback.
      get {
            DocumentStatus val;
            if (this.GetInterceptor<DocumentStatus>("DocumentStatus", new PropertyGetterCore<DocumentStatus>(this.GetDocumentStatusImpl), out val)) {
                return val;
            }
            return GetDocumentStatusImpl();
      }
      set {
            if (!this.SetInterceptor<DocumentStatus>("DocumentStatus", value, new PropertySetterCore<DocumentStatus>(this.SetDocumentStatusImpl))) {
                this.SetDocumentStatusImpl(value);
            }
        }
    }

        private DocumentStatus GetDocumentStatusImpl() {
      return this.GetParent<DocumentStatus>(EntityRelations.DocumentStatus_CrmDocument, this.PersistenceManager.DefaultQueryStrategy);
    }

        /// <summary>
        /// DocumentStatusID is the only foreign key exposed as Guid?, so the null branch here
        /// matches a scalar property that can report no status.
        /// </summary>
        private void SetDocumentStatusImpl(DocumentStatus value) {
      if (value == null) {
        SetNull(DocumentStatusIDColumn);
      }
      else {
        SetColumnValue( DocumentStatusIDColumn, (Entity)value, value.DocumentStatusIDColumn );        
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DocumentStatus"));
    }
        #endregion
    
    #region COLUMN Definitions
    /// <summary>
    /// Row-level column properties forward to the table's cached DataColumn, so all rows of one
    /// table share the same column objects.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn CrmDocumentIDColumn {
            get {
        return TypedTable.CrmDocumentIDColumn;
      }
    }    
    
    /// <summary>
    /// Gets the CrmDocumentID. 
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CrmDocumentID {
      // This property has a getter only; this class offers no way to assign CrmDocumentID through
      // a property.
      get {
            System.Guid val;
            if (this.GetInterceptor<System.Guid>("CrmDocumentID", new PropertyGetterCore<System.Guid>(this.GetCrmDocumentIDImpl), out val)) {
                return val;
            }
            return GetCrmDocumentIDImpl();
      }
    }

        /// <summary>
        /// Passes false as the third argument, as every non-nullable column does. DocumentStatusID,
        /// Part, Quantity, Reference, Reason and CpcCode pass true instead.
        /// </summary>
        private System.Guid GetCrmDocumentIDImpl() {
            return (System.Guid)this.GetColumnValue(CrmDocumentIDColumn, typeof(System.Guid), false);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountIDColumn {
            get {
        return TypedTable.AccountIDColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the AccountID. 
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountID {
      // AccountID can be written here or through the Account relation setter. Both touch the same
      // column, and only the relation path raises PropertyChanged in this class.
      get {
            System.Guid val;
            if (this.GetInterceptor<System.Guid>("AccountID", new PropertyGetterCore<System.Guid>(this.GetAccountIDImpl), out val)) {
                return val;
            }
            return GetAccountIDImpl();
      }
      set {
            if (!this.SetInterceptor<System.Guid>("AccountID", value, new PropertySetterCore<System.Guid>(this.SetAccountIDImpl))) {
                this.SetAccountIDImpl(value);
            }
        }
    }

        private System.Guid GetAccountIDImpl() {
            return (System.Guid)this.GetColumnValue(AccountIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Writes the Guid straight to the column; unlike SetAccountImpl, this method makes no
        /// OnPropertyChanged call.
        /// </summary>
        private void SetAccountIDImpl(System.Guid value) {
            this.SetColumnValue(AccountIDColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DocumentCodeIDColumn {
            get {
        return TypedTable.DocumentCodeIDColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the DocumentCodeID. 
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DocumentCodeID {
      get {
            System.Guid val;
            if (this.GetInterceptor<System.Guid>("DocumentCodeID", new PropertyGetterCore<System.Guid>(this.GetDocumentCodeIDImpl), out val)) {
                return val;
            }
            return GetDocumentCodeIDImpl();
      }
      set {
            if (!this.SetInterceptor<System.Guid>("DocumentCodeID", value, new PropertySetterCore<System.Guid>(this.SetDocumentCodeIDImpl))) {
                this.SetDocumentCodeIDImpl(value);
            }
        }
    }

        private System.Guid GetDocumentCodeIDImpl() {
            return (System.Guid)this.GetColumnValue(DocumentCodeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Direct write to the column that SetDocumentCodeImpl also fills, with no
        /// OnPropertyChanged call here.
        /// </summary>
        private void SetDocumentCodeIDImpl(System.Guid value) {
            this.SetColumnValue(DocumentCodeIDColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DocumentStatusIDColumn {
            get {
        return TypedTable.DocumentStatusIDColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the DocumentStatusID. 
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DocumentStatusID {
      // The only foreign key typed Guid?; its EntityColumn below also has true as its first flag.
      get {
            System.Nullable<System.Guid> val;
            if (this.GetInterceptor<System.Nullable<System.Guid>>("DocumentStatusID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetDocumentStatusIDImpl), out val)) {
                return val;
            }
            return GetDocumentStatusIDImpl();
      }
      set {
            if (!this.SetInterceptor<System.Nullable<System.Guid>>("DocumentStatusID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetDocumentStatusIDImpl))) {
                this.SetDocumentStatusIDImpl(value);
            }
        }
    }

        private System.Nullable<System.Guid> GetDocumentStatusIDImpl() {
            // Reads with typeof(Guid) as the element type and true as the third argument, then
            // casts to Guid?.
            return (System.Nullable<System.Guid>)this.GetColumnValue(DocumentStatusIDColumn, typeof(System.Guid), true);
        }

        /// <summary>
        /// A null value is passed unchanged to SetColumnValue, which decides how it is stored.
        /// </summary>
        private void SetDocumentStatusIDImpl(System.Nullable<System.Guid> value) {
            this.SetColumnValue(DocumentStatusIDColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
            get {
        return TypedTable.DescriptionColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the Description. 
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual string Description {
      get {
            string val;
            if (this.GetInterceptor<string>("Description", new PropertyGetterCore<string>(this.GetDescriptionImpl), out val)) {
                return val;
            }
            return GetDescriptionImpl();
      }
      set {
            if (!this.SetInterceptor<string>("Description", value, new PropertySetterCore<string>(this.SetDescriptionImpl))) {
                this.SetDescriptionImpl(value);
            }
        }
    }

        /// <summary>
        /// Description passes false, unlike the other string columns, and its EntityColumn's first
        /// flag is false as well. The limit of 50 is declared only by the attribute and is not
        /// checked in this method or its setter.
        /// </summary>
        private string GetDescriptionImpl() {
            return (string)this.GetColumnValue(DescriptionColumn, typeof(System.String), false);
        }

        private void SetDescriptionImpl(string value) {
            this.SetColumnValue(DescriptionColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn PartColumn {
            get {
        return TypedTable.PartColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the Part. 
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(System.String))]
    public virtual string Part {
      get {
            string val;
            if (this.GetInterceptor<string>("Part", new PropertyGetterCore<string>(this.GetPartImpl), out val)) {
                return val;
            }
            return GetPartImpl();
      }
      set {
            if (!this.SetInterceptor<string>("Part", value, new PropertySetterCore<string>(this.SetPartImpl))) {
                this.SetPartImpl(value);
            }
        }
    }

        /// <summary>
        /// Part, Reference, Reason and CpcCode each pass true here, matching the true first flag of
        /// their EntityColumns. Their declared length limits are 5, 35, 70 and 7.
        /// </summary>
        private string GetPartImpl() {
            return (string)this.GetColumnValue(PartColumn, typeof(System.String), true);
        }

        private void SetPartImpl(string value) {
            this.SetColumnValue(PartColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn QuantityColumn {
            get {
        return TypedTable.QuantityColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the Quantity. 
    /// </summary>
    [DBDataType(typeof(System.Double))]
    public virtual System.Nullable<System.Double> Quantity {
      get {
            System.Nullable<System.Double> val;
            if (this.GetInterceptor<System.Nullable<System.Double>>("Quantity", new PropertyGetterCore<System.Nullable<System.Double>>(this.GetQuantityImpl), out val)) {
                return val;
            }
            return GetQuantityImpl();
      }
      set {
            if (!this.SetInterceptor<System.Nullable<System.Double>>("Quantity", value, new PropertySetterCore<System.Nullable<System.Double>>(this.SetQuantityImpl))) {
                this.SetQuantityImpl(value);
            }
        }
    }

        /// <summary>
        /// Reads with typeof(Double) and true, cast to double?, so a missing quantity is kept apart
        /// from 0.
        /// </summary>
        private System.Nullable<System.Double> GetQuantityImpl() {
            return (System.Nullable<System.Double>)this.GetColumnValue(QuantityColumn, typeof(System.Double), true);
        }

        private void SetQuantityImpl(System.Nullable<System.Double> value) {
            this.SetColumnValue(QuantityColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ReferenceColumn {
            get {
        return TypedTable.ReferenceColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the Reference. 
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual string Reference {
      get {
            string val;
            if (this.GetInterceptor<string>("Reference", new PropertyGetterCore<string>(this.GetReferenceImpl), out val)) {
                return val;
            }
            return GetReferenceImpl();
      }
      set {
            if (!this.SetInterceptor<string>("Reference", value, new PropertySetterCore<string>(this.SetReferenceImpl))) {
                this.SetReferenceImpl(value);
            }
        }
    }

        private string GetReferenceImpl() {
            // Nullable string read, as with Part.
            return (string)this.GetColumnValue(ReferenceColumn, typeof(System.String), true);
        }

        private void SetReferenceImpl(string value) {
            this.SetColumnValue(ReferenceColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ReasonColumn {
            get {
        return TypedTable.ReasonColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the Reason. 
    /// </summary>
    [MaxTextLength(70)]
    [DBDataType(typeof(System.String))]
    public virtual string Reason {
      get {
            string val;
            if (this.GetInterceptor<string>("Reason", new PropertyGetterCore<string>(this.GetReasonImpl), out val)) {
                return val;
            }
            return GetReasonImpl();
      }
      set {
            if (!this.SetInterceptor<string>("Reason", value, new PropertySetterCore<string>(this.SetReasonImpl))) {
                this.SetReasonImpl(value);
            }
        }
    }

        private string GetReasonImpl() {
            // Nullable string read, as with Part.
            return (string)this.GetColumnValue(ReasonColumn, typeof(System.String), true);
        }

        private void SetReasonImpl(string value) {
            this.SetColumnValue(ReasonColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AutomaticAddToDeclarationColumn {
            get {
        return TypedTable.AutomaticAddToDeclarationColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the AutomaticAddToDeclaration. 
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual bool AutomaticAddToDeclaration {
      // Non-nullable bool, read with false as the third argument like the other required columns.
      get {
            bool val;
            if (this.GetInterceptor<bool>("AutomaticAddToDeclaration", new PropertyGetterCore<bool>(this.GetAutomaticAddToDeclarationImpl), out val)) {
                return val;
            }
            return GetAutomaticAddToDeclarationImpl();
      }
      set {
            if (!this.SetInterceptor<bool>("AutomaticAddToDeclaration", value, new PropertySetterCore<bool>(this.SetAutomaticAddToDeclarationImpl))) {
                this.SetAutomaticAddToDeclarationImpl(value);
            }
        }
    }

        private bool GetAutomaticAddToDeclarationImpl() {
            return (bool)this.GetColumnValue(AutomaticAddToDeclarationColumn, typeof(System.Boolean), false);
        }

        private void SetAutomaticAddToDeclarationImpl(bool value) {
            this.SetColumnValue(AutomaticAddToDeclarationColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn CpcCodeColumn {
            get {
        return TypedTable.CpcCodeColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the CpcCode. 
    /// </summary>
    [MaxTextLength(7)]
    [DBDataType(typeof(System.String))]
    public virtual string CpcCode {
      get {
            string val;
            if (this.GetInterceptor<string>("CpcCode", new PropertyGetterCore<string>(this.GetCpcCodeImpl), out val)) {
                return val;
            }
            return GetCpcCodeImpl();
      }
      set {
            if (!this.SetInterceptor<string>("CpcCode", value, new PropertySetterCore<string>(this.SetCpcCodeImpl))) {
                this.SetCpcCodeImpl(value);
            }
        }
    }

        private string GetCpcCodeImpl() {
            // Nullable string read, as with Part.
            return (string)this.GetColumnValue(CpcCodeColumn, typeof(System.String), true);
        }

        private void SetCpcCodeImpl(string value) {
            this.SetColumnValue(CpcCodeColumn, value);
        }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
            get {
        return TypedTable.RowVersionColumn;
      }
    }    
    
    /// <summary>
    /// Gets or sets the RowVersion. 
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      // The setter writes the row column directly. Separately, the table maps this column to
      // "RowVersion + 1" for updates and names it as the concurrency column.
      get {
            int val;
            if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out val)) {
                return val;
            }
            return GetRowVersionImpl();
      }
      set {
            if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl))) {
                this.SetRowVersionImpl(value);
            }
        }
    }

        /// <summary>
        /// Read as a non-nullable Int32 with false as the third argument.
        /// </summary>
        private int GetRowVersionImpl() {
            return (int)this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }

        private void SetRowVersionImpl(int value) {
            this.SetColumnValue(RowVersionColumn, value);
        }
    #endregion
        
    #region EntityColumns

    /// <summary>
    /// Static descriptors for the twelve columns, built against typeof(CrmDocument). Of the three
    /// boolean flags, the first is true exactly for the columns whose getters pass true to
    /// GetColumnValue. The second is true only for CrmDocumentID, the third is false for all
    /// twelve, and every column is ReadWrite.
    /// </summary>
    public static readonly EntityColumn CrmDocumentIDEntityColumn = new EntityColumn(typeof(CrmDocument), "CrmDocumentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmDocument), "AccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn DocumentCodeIDEntityColumn = new EntityColumn(typeof(CrmDocument), "DocumentCodeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);    
    /// <summary>
    /// First flag true, matching the Guid? property and the true argument in
    /// GetDocumentStatusIDImpl.
    /// </summary>
    public static readonly EntityColumn DocumentStatusIDEntityColumn = new EntityColumn(typeof(CrmDocument), "DocumentStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);    
    /// <summary>
    /// First flag false, matching the false argument in GetDescriptionImpl even though the column
    /// holds a string.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CrmDocument), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn PartEntityColumn = new EntityColumn(typeof(CrmDocument), "Part", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(CrmDocument), "Quantity", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(CrmDocument), "Reference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(CrmDocument), "Reason", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn AutomaticAddToDeclarationEntityColumn = new EntityColumn(typeof(CrmDocument), "AutomaticAddToDeclaration", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);    
    public static readonly EntityColumn CpcCodeEntityColumn = new EntityColumn(typeof(CrmDocument), "CpcCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);    
    /// <summary>
    /// RowVersion carries the same flags as the other required columns; its concurrency role is set
    /// on the table's mapping, not here.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CrmDocument), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion
    }
}
