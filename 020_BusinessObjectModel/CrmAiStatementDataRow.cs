/*
 * Defines the typed table and the abstract typed row for CrmAiStatement records, which the
 * persistence layer maps onto the CrmAiStatement table owned by Crm in the "default" data source.
 * The table builds its rows as CrmAiStatement objects and looks up each of its eight columns by
 * name on first use, then keeps it. It also builds a one-to-one column mapping in which RowVersion
 * is the concurrency column and is written as RowVersion + 1 on update. The row reaches every
 * column through its table, and each public property first offers the get or set to an
 * interceptor, falling back to a private Impl method that reads or writes the column. The Account
 * and AIStatementCode properties resolve parent rows through named relations and write the
 * matching foreign key column, while static EntityColumn fields describe the same eight columns
 * with their types and access.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    
    
    /// <summary>
    ///A strongly-typed DataTable based class for contained  CrmAiStatement objects.
    ///</summary>
    [global::System.Serializable()]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class CrmAiStatementDataTable : CYRETIXBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        
        #region Constructors

        /// <summary>
        /// Constructor for the CrmAiStatementDataTable class.
        /// </summary>
        public CrmAiStatementDataTable() {
        }
        
        /// <summary>
        /// Deserialization Constructor for the CrmAiStatementDataTable class.
        /// </summary>
        protected CrmAiStatementDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : 
            base(pInfo, pContext) {
        }
        #endregion

        /// <summary>
        /// NewRowFromBuilder Method
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) 
        {
            // Every row this table builds is a CrmAiStatement. The row base class in this file is
            // abstract, so the table needs this concrete type, and it has to agree with the type
            // GetRowType returns.
            return new CrmAiStatement(pRowBuilder);
        }
        
        /// <summary>
        /// GetRowType Method
        /// </summary>
        protected override global::System.Type GetRowType() 
        {
            // Reports the same CrmAiStatement type that NewRowFromBuilder creates; if the two
            // drift apart, the table describes one row type and builds another.
            return typeof(CrmAiStatement);
        }

        /// <summary>
        /// This is a key name that should be used when working with IPersistenceManager to refer to this data source.
        /// </summary>
        public override global::System.String DataSourceKeyName { 
            get {
                // The key is a constant, so every CrmAiStatementDataTable refers to the data
                // source registered under "default" when working with the persistence manager.
                return "default";
            }
        }

        #region CrmAiStatementID

        /// <summary>
        /// Cached column, null until CrmAiStatementIDColumn is first read; the row class reaches it
        /// through TypedTable.CrmAiStatementIDColumn.
        /// </summary>
        private global::System.Data.DataColumn mCrmAiStatementIDColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'CrmAiStatement' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn CrmAiStatementIDColumn { 
            get {
                // Once a lookup has succeeded, the cached column is returned without searching the
                // table again.
                if ((this.mCrmAiStatementIDColumn != null)) {
                    return this.mCrmAiStatementIDColumn;
                }
                // The name must match the "CrmAiStatementID" strings in CreateTableMappingInfo and
                // InitColumnProperties. A lookup that comes back null is not cached, so the next
                // read searches again.
                this.mCrmAiStatementIDColumn = this.GetColumn("CrmAiStatementID", true);
                return this.mCrmAiStatementIDColumn;
            }
        }

        #endregion
        #region AccountID

        /// <summary>
        /// Cached AccountID column. Besides backing the AccountID property, it is the column
        /// SetAccountImpl writes or sets to null when the Account parent is assigned.
        /// </summary>
        private global::System.Data.DataColumn mAccountIDColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'Account' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn AccountIDColumn { 
            get {
                // Same lazy pattern as CrmAiStatementIDColumn: the name lookup runs on first read
                // and the result is kept for later reads.
                if ((this.mAccountIDColumn != null)) {
                    return this.mAccountIDColumn;
                }
                // "AccountID" here, in the column mapping and in InitColumnProperties has to stay
                // spelled identically in all three places.
                this.mAccountIDColumn = this.GetColumn("AccountID", true);
                return this.mAccountIDColumn;
            }
        }

        #endregion
        #region AiStatementCodeID

        /// <summary>
        /// Cached AiStatementCodeID column, the foreign key that SetAIStatementCodeImpl writes or
        /// nulls when the AIStatementCode parent is assigned.
        /// </summary>
        private global::System.Data.DataColumn mAiStatementCodeIDColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'AiStatementCode' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn AiStatementCodeIDColumn { 
            get {
                if ((this.mAiStatementCodeIDColumn != null)) {
                    return this.mAiStatementCodeIDColumn;
                }
                // Looked up as "AiStatementCodeID" with a lower-case "i", while the relation
                // property and the parent's column property spell it "AIStatementCode"; only this
                // spelling names the column of this table.
                this.mAiStatementCodeIDColumn = this.GetColumn("AiStatementCodeID", true);
                return this.mAiStatementCodeIDColumn;
            }
        }

        #endregion
        #region Description

        /// <summary>
        /// Cached Description column; the row property over it carries a MaxTextLengthAttribute of
        /// 50.
        /// </summary>
        private global::System.Data.DataColumn mDescriptionColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'Description' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn DescriptionColumn { 
            get {
                if ((this.mDescriptionColumn != null)) {
                    return this.mDescriptionColumn;
                }
                this.mDescriptionColumn = this.GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }

        #endregion
        #region AiStatementText

        /// <summary>
        /// Cached AiStatementText column. With CpcCode, it is one of the two columns whose row
        /// getter passes true as the last GetColumnValue argument.
        /// </summary>
        private global::System.Data.DataColumn mAiStatementTextColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'AiStatementText' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn AiStatementTextColumn { 
            get {
                if ((this.mAiStatementTextColumn != null)) {
                    return this.mAiStatementTextColumn;
                }
                this.mAiStatementTextColumn = this.GetColumn("AiStatementText", true);
                return this.mAiStatementTextColumn;
            }
        }

        #endregion
        #region CpcCode

        /// <summary>
        /// Cached CpcCode column; the row property over it carries a MaxTextLengthAttribute of 7.
        /// </summary>
        private global::System.Data.DataColumn mCpcCodeColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'CpcCode' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn CpcCodeColumn { 
            get {
                if ((this.mCpcCodeColumn != null)) {
                    return this.mCpcCodeColumn;
                }
                this.mCpcCodeColumn = this.GetColumn("CpcCode", true);
                return this.mCpcCodeColumn;
            }
        }

        #endregion
        #region AutomaticAddToDeclaration

        /// <summary>
        /// Cached AutomaticAddToDeclaration column, which the row reads and writes as a bool.
        /// </summary>
        private global::System.Data.DataColumn mAutomaticAddToDeclarationColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'AutomaticAddToDeclaration' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn AutomaticAddToDeclarationColumn { 
            get {
                if ((this.mAutomaticAddToDeclarationColumn != null)) {
                    return this.mAutomaticAddToDeclarationColumn;
                }
                this.mAutomaticAddToDeclarationColumn = this.GetColumn("AutomaticAddToDeclaration", true);
                return this.mAutomaticAddToDeclarationColumn;
            }
        }

        #endregion
        #region RowVersion

        /// <summary>
        /// Cached RowVersion column. CreateTableMappingInfo names it as the concurrency column, and
        /// UpdateTableMappingInfo makes updates write it as RowVersion + 1.
        /// </summary>
        private global::System.Data.DataColumn mRowVersionColumn;
        
        /// <summary>
        ///Gets the DataColumn object that contains the 'RowVersion' value set for this row.
        ///</summary>
        public global::System.Data.DataColumn RowVersionColumn { 
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        #endregion


        /// <summary>
        /// Creates the TableMappingInfo object for this table.
        /// </summary>		
        protected override global::FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            // The mapping is built around this table instance, so the column mappings added below
            // describe this table's DataColumns.
            global::FensaFen.Persistence.Rdb.RdbTableMappingInfo mapping = new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            // Owner name and table name together name the source as the CrmAiStatement table owned
            // by Crm.
            mapping.SourceOwnerName = "Crm";
            mapping.SourceTableName = "CrmAiStatement";
            // Use the RowVersion column for concurrency checks
            mapping.ConcurrencyColumnName = "RowVersion";
            // Given as "*" rather than a named list of source columns; the explicit mappings below
            // still decide which DataColumn each source column is paired with.
            mapping.SourceColumnNames = "*";
            // The ColumnMappings collection of the TableMapping is edited in place, not replaced.
            System.Data.Common.DataColumnMappingCollection mappings = mapping.TableMapping.ColumnMappings;
            // Cleared first, so the collection ends up with exactly the eight entries added below,
            // whatever it held before.
            mappings.Clear();
            // Each entry pairs a source column with the DataColumn of the same name. Renaming a
            // column means changing it here, in the lazy column lookups, in InitColumnProperties
            // and in the static EntityColumn fields.
            mappings.Add("CrmAiStatementID", "CrmAiStatementID");
            mappings.Add("AccountID", "AccountID");
            mappings.Add("AiStatementCodeID", "AiStatementCodeID");
            mappings.Add("Description", "Description");
            mappings.Add("AiStatementText", "AiStatementText");
            mappings.Add("CpcCode", "CpcCode");
            mappings.Add("AutomaticAddToDeclaration", "AutomaticAddToDeclaration");
            // RowVersion is mapped like the other columns; its special handling comes from
            // ConcurrencyColumnName above and from the update map set in UpdateTableMappingInfo.
            mappings.Add("RowVersion", "RowVersion");
            return mapping;
        }
        
        /// <summary>
        /// This method updates the table mapping of the table.		
        /// </summary>	
        protected override void UpdateTableMappingInfo() {
            // The base map is built first, and the RowVersion entry is then set on top of it, so
            // this entry comes after whatever the base put there. On update, the column is written
            // as the expression RowVersion + 1; for example, a row read with version 3 is written
            // back as 4.
            base.UpdateTableMappingInfo();
            // Update the RowVersion column
            this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
        }

        /// <summary>
        /// This method sets the captions for the properties associated with this table.	
        /// </summary>	
        public override void InitColumnProperties() {
            // Base setup runs before the captions are assigned.
            base.InitColumnProperties();
            // Each caption equals its column name. Reading each column property here also performs
            // its first lookup if no earlier code has done so.
            this.CrmAiStatementIDColumn.Caption = "CrmAiStatementID";
            this.AccountIDColumn.Caption = "AccountID";
            this.AiStatementCodeIDColumn.Caption = "AiStatementCodeID";
            this.DescriptionColumn.Caption = "Description";
            this.AiStatementTextColumn.Caption = "AiStatementText";
            this.CpcCodeColumn.Caption = "CpcCode";
            this.AutomaticAddToDeclarationColumn.Caption = "AutomaticAddToDeclaration";
            this.RowVersionColumn.Caption = "RowVersion";
        }
    }
    
    /// <summary>
    /// Represents a strongly named DataRow class.
    /// </summary>
    [global::System.Serializable()]
    public abstract class CrmAiStatementDataRow : CYRETIXBusinessObject, global::FensaFen.Persistence.Rdb.IRdbEntity {
        
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the CrmAiStatementDataRow class.
        /// </summary>
        /// <param name="rowBuilder">A builder object used by an inherited class's constructor.</param>
        protected CrmAiStatementDataRow(global::System.Data.DataRowBuilder rowBuilder) : 
            base(rowBuilder) {
        }
        #endregion


        ///<summary>
        /// Strongly typed accessor for the associated CrmAiStatementDataTable
        ///</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public CrmAiStatementDataTable TypedTable 
        {
            get {
                // Casts the row's Table to the typed table. Every ...Column property on the row
                // goes through this cast, so a row held by any other kind of table throws
                // InvalidCastException on first column access.
                return ((CrmAiStatementDataTable)(this.Table));
            }
        }

        ///<summary>
        /// Returns the type of the associated DataTable.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new global::System.Type GetTableType()
        {
            // Hides the base GetTableType with new, so the result depends on the type named in the
            // call; a call through CrmAiStatementDataRow gets CrmAiStatementDataTable.
            return typeof(CrmAiStatementDataTable);
        }

        ///<summary>
        /// Returns the SQL where clause used when querying this class; empty by default.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.String SqlWhereClause 
        {
            get{
                // An empty string adds no extra condition; a subclass can override this property
                // to narrow what a query for this class returns.
                return "";
            }
        }

        ///<summary>
        /// Returns a boolean value indicating if 'Select Distinct' should be enforced when querying this class.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Boolean ForceSqlDistinct
        {
            // Defaults to false, so no DISTINCT is forced unless a subclass overrides this
            // property.
            get{return false;}
        }

        #region Account (Parent relation property)

        /// <summary>
        /// Accesses the parent 'Account' relation.
        /// </summary>
        /// <value>
        /// A parent 'Account' relation.
        /// </value>
        [global::FensaFen.Persistence.RelationPropertyAttribute("Account_CrmAiStatement", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.Account Account {
            get {
                global::CYRETIX.Sequoia.BusinessObjectModel.Account interceptorValue;
                // GetInterceptor receives the property name and a delegate to GetAccountImpl. When
                // it returns true, its out value is the result; when it returns false, the getter
                // calls GetAccountImpl itself. Every property below follows this pattern.
                if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.Account>(this.GetAccountImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetAccountImpl();
            }
            set {
                // The setter test is inverted: SetInterceptor returns true when it has handled the
                // assignment. Only on false does this setter call SetAccountImpl directly, so on
                // true it writes nothing itself.
                if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.Account>(this.SetAccountImpl))) {
                    this.SetAccountImpl(value);
                }
            }
        }
        
        private global::CYRETIX.Sequoia.BusinessObjectModel.Account GetAccountImpl() {
            // Loads the parent through the Account_CrmAiStatement relation, the same name given in
            // RelationPropertyAttribute, using the persistence manager's default query strategy.
            return this.GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.Account>(global::CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.Account_CrmAiStatement, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetAccountImpl(CYRETIX.Sequoia.BusinessObjectModel.Account value) {
            // Assigning null sets AccountID to null through SetNull rather than writing
            // Guid.Empty. Both branches are then followed by a PropertyChanged notification named
            // "Account", the property name, not the column name.
            if ((value == null)) {
                this.SetNull(this.AccountIDColumn);
            }
            else {
                // The three-argument SetColumnValue receives the parent and its AccountIDColumn,
                // so the key written into this row's AccountID column comes from that parent
                // column.
                this.SetColumnValue(this.AccountIDColumn, value, value.AccountIDColumn);
            }
            // Raise DataTable.OnPropertyChanged event.
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Account"));
        }
        #endregion
        #region AIStatementCode (Parent relation property)

        /// <summary>
        /// Accesses the parent 'AIStatementCode' relation.
        /// </summary>
        /// <value>
        /// A parent 'AIStatementCode' relation.
        /// </value>
        [global::FensaFen.Persistence.RelationPropertyAttribute("AIStatementCode_CrmAiStatement", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode AIStatementCode {
            get {
                global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode interceptorValue;
                // Same interceptor-then-Impl pattern as the Account property, with
                // GetAIStatementCodeImpl as the fallback.
                if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode>("AIStatementCode", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode>(this.GetAIStatementCodeImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetAIStatementCodeImpl();
            }
            set {
                // As with Account, SetAIStatementCodeImpl runs directly only when SetInterceptor
                // returns false.
                if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode>("AIStatementCode", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode>(this.SetAIStatementCodeImpl))) {
                    this.SetAIStatementCodeImpl(value);
                }
            }
        }
        
        private global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode GetAIStatementCodeImpl() {
            // Resolves the parent through the AIStatementCode_CrmAiStatement relation, the name
            // given in RelationPropertyAttribute, with the default query strategy.
            return this.GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode>(global::CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AIStatementCode_CrmAiStatement, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetAIStatementCodeImpl(CYRETIX.Sequoia.BusinessObjectModel.AIStatementCode value) {
            // Null clears AiStatementCodeID. Either branch then raises PropertyChanged for
            // "AIStatementCode".
            if ((value == null)) {
                this.SetNull(this.AiStatementCodeIDColumn);
            }
            else {
                // The parent exposes its key as AIStatementCodeIDColumn with upper-case "AI",
                // while this row's column property is AiStatementCodeIDColumn.
                this.SetColumnValue(this.AiStatementCodeIDColumn, value, value.AIStatementCodeIDColumn);
            }
            // Raise DataTable.OnPropertyChanged event.
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AIStatementCode"));
        }
        #endregion
        
        #region Properties
        #region CrmAiStatementID

        /// <summary>
        /// Accesses the associated DataColumn object that contains the Id value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn CrmAiStatementIDColumn {
            get {
                // Returns the table's cached column, so all rows of one table share the same
                // DataColumn object.
                return this.TypedTable.CrmAiStatementIDColumn;
            }
        }

        /// <summary>
        /// Gets the Id; assigned on creation and never updated.
        /// </summary> 		
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
        public virtual global::System.Guid CrmAiStatementID {
            // CrmAiStatementID has only a getter; this class offers no property that writes the
            // id.
            get {
                global::System.Guid interceptorValue;
                if (this.GetInterceptor<global::System.Guid>("CrmAiStatementID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Guid>(this.GetCrmAiStatementIDImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetCrmAiStatementIDImpl();
            }
        }

        private global::System.Guid GetCrmAiStatementIDImpl() {
            // Passes false as the last argument, as every column here does except AiStatementText
            // and CpcCode.
            return (global::System.Guid)(this.GetColumnValue(this.CrmAiStatementIDColumn, typeof(global::System.Guid), false));
        }
        #endregion
        #region AccountID

        /// <summary>
        /// Accesses the associated DataColumn object that contains the Id value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn AccountIDColumn {
            get {
                // Forwards to the table's cached AccountID column.
                return this.TypedTable.AccountIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets 
        /// </summary> 		
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
        public virtual global::System.Guid AccountID {
            get {
                global::System.Guid interceptorValue;
                // Interceptor first; GetAccountIDImpl is the fallback when GetInterceptor returns
                // false.
                if (this.GetInterceptor<global::System.Guid>("AccountID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Guid>(this.GetAccountIDImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetAccountIDImpl();
            }
            set {
                // SetAccountIDImpl runs only when no interceptor has handled the assignment.
                if (!this.SetInterceptor<global::System.Guid>("AccountID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::System.Guid>(this.SetAccountIDImpl))) {
                    this.SetAccountIDImpl(value);
                }
            }
        }

        private global::System.Guid GetAccountIDImpl() {
            // AccountID and the Account relation property read and write the same column, so the
            // Guid here changes whenever a parent Account is assigned.
            return (global::System.Guid)(this.GetColumnValue(this.AccountIDColumn, typeof(global::System.Guid), false));
        }

        private void SetAccountIDImpl(global::System.Guid value) {
            // Writes the raw Guid. Unlike SetAccountImpl, this method raises no PropertyChanged
            // for "Account" of its own.
            this.SetColumnValue(this.AccountIDColumn, value);
        }
        #endregion
        #region AiStatementCodeID

        /// <summary>
        /// Accesses the associated DataColumn object that contains the Id value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn AiStatementCodeIDColumn {
            get {
                // Forwards to the table's cached AiStatementCodeID column.
                return this.TypedTable.AiStatementCodeIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets 
        /// </summary> 		
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
        public virtual global::System.Guid AiStatementCodeID {
            get {
                global::System.Guid interceptorValue;
                // Interceptor first, then GetAiStatementCodeIDImpl.
                if (this.GetInterceptor<global::System.Guid>("AiStatementCodeID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Guid>(this.GetAiStatementCodeIDImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetAiStatementCodeIDImpl();
            }
            set {
                // SetAiStatementCodeIDImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<global::System.Guid>("AiStatementCodeID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::System.Guid>(this.SetAiStatementCodeIDImpl))) {
                    this.SetAiStatementCodeIDImpl(value);
                }
            }
        }

        private global::System.Guid GetAiStatementCodeIDImpl() {
            // Reads the same column that the AIStatementCode relation property writes.
            return (global::System.Guid)(this.GetColumnValue(this.AiStatementCodeIDColumn, typeof(global::System.Guid), false));
        }

        private void SetAiStatementCodeIDImpl(global::System.Guid value) {
            // Like SetAccountIDImpl, this method raises no PropertyChanged for "AIStatementCode"
            // of its own.
            this.SetColumnValue(this.AiStatementCodeIDColumn, value);
        }
        #endregion
        #region Description

        /// <summary>
        /// Accesses the associated DataColumn object that contains the value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn DescriptionColumn {
            get {
                // Forwards to the table's cached Description column.
                return this.TypedTable.DescriptionColumn;
            }
        }

        /// <summary>
        /// Gets or sets Maximum length: '50'.
        /// </summary> 		
        [global::FensaFen.Util.MaxTextLengthAttribute(50)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string Description {
            get {
                string interceptorValue;
                // Interceptor first, then GetDescriptionImpl.
                if (this.GetInterceptor<string>("Description", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetDescriptionImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetDescriptionImpl();
            }
            set {
                // SetDescriptionImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<string>("Description", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetDescriptionImpl))) {
                    this.SetDescriptionImpl(value);
                }
            }
        }

        private string GetDescriptionImpl() {
            // Description passes false as the last argument even though it is text, unlike
            // AiStatementText and CpcCode.
            return (string)(this.GetColumnValue(this.DescriptionColumn, typeof(string), false));
        }

        private void SetDescriptionImpl(string value) {
            // The string is passed through unchanged, null included; the limit of 50 recorded by
            // MaxTextLengthAttribute is not checked in this method.
            this.SetColumnValue(this.DescriptionColumn, value);
        }
        #endregion
        #region AiStatementText

        /// <summary>
        /// Accesses the associated DataColumn object that contains the value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn AiStatementTextColumn {
            get {
                // Forwards to the table's cached AiStatementText column.
                return this.TypedTable.AiStatementTextColumn;
            }
        }

        /// <summary>
        /// Gets or sets Maximum length: '70'.
        /// </summary> 		
        [global::FensaFen.Util.MaxTextLengthAttribute(70)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string AiStatementText {
            get {
                string interceptorValue;
                if (this.GetInterceptor<string>("AiStatementText", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetAiStatementTextImpl), out interceptorValue)) {
                    // Interceptor first, then GetAiStatementTextImpl.
                    return interceptorValue;
                }
                return this.GetAiStatementTextImpl();
            }
            set {
                // SetAiStatementTextImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<string>("AiStatementText", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetAiStatementTextImpl))) {
                    this.SetAiStatementTextImpl(value);
                }
            }
        }

        private string GetAiStatementTextImpl() {
            // Passes true as the last argument. Its EntityColumn also passes true as the fourth
            // argument; only AiStatementText and CpcCode do both.
            return (string)(this.GetColumnValue(this.AiStatementTextColumn, typeof(string), true));
        }

        private void SetAiStatementTextImpl(string value) {
            // The string is passed through unchanged; the limit of 70 recorded by
            // MaxTextLengthAttribute is not checked here.
            this.SetColumnValue(this.AiStatementTextColumn, value);
        }
        #endregion
        #region CpcCode

        /// <summary>
        /// Accesses the associated DataColumn object that contains the value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn CpcCodeColumn {
            get {
                // Forwards to the table's cached CpcCode column.
                return this.TypedTable.CpcCodeColumn;
            }
        }

        /// <summary>
        /// Gets or sets Maximum length: '7'.
        /// </summary> 		
        [global::FensaFen.Util.MaxTextLengthAttribute(7)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string CpcCode {
            get {
                string interceptorValue;
                if (this.GetInterceptor<string>("CpcCode", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetCpcCodeImpl), out interceptorValue)) {
                    // Interceptor first, then GetCpcCodeImpl.
                    return interceptorValue;
                }
                return this.GetCpcCodeImpl();
            }
            set {
                // SetCpcCodeImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<string>("CpcCode", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetCpcCodeImpl))) {
                    this.SetCpcCodeImpl(value);
                }
            }
        }

        private string GetCpcCodeImpl() {
            // Passes true as the last argument, as AiStatementText does.
            return (string)(this.GetColumnValue(this.CpcCodeColumn, typeof(string), true));
        }

        private void SetCpcCodeImpl(string value) {
            // A string longer than the 7 characters recorded by MaxTextLengthAttribute is neither
            // trimmed nor rejected in this method.
            this.SetColumnValue(this.CpcCodeColumn, value);
        }
        #endregion
        #region AutomaticAddToDeclaration

        /// <summary>
        /// Accesses the associated DataColumn object that contains the value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn AutomaticAddToDeclarationColumn {
            get {
                // Forwards to the table's cached AutomaticAddToDeclaration column.
                return this.TypedTable.AutomaticAddToDeclarationColumn;
            }
        }

        /// <summary>
        /// Gets or sets 
        /// </summary> 		
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(bool))]
        public virtual bool AutomaticAddToDeclaration {
            get {
                bool interceptorValue;
                // Interceptor first, then GetAutomaticAddToDeclarationImpl.
                if (this.GetInterceptor<bool>("AutomaticAddToDeclaration", new global::FensaFen.Persistence.Entity.PropertyGetterCore<bool>(this.GetAutomaticAddToDeclarationImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetAutomaticAddToDeclarationImpl();
            }
            set {
                // SetAutomaticAddToDeclarationImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<bool>("AutomaticAddToDeclaration", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<bool>(this.SetAutomaticAddToDeclarationImpl))) {
                    this.SetAutomaticAddToDeclarationImpl(value);
                }
            }
        }

        private bool GetAutomaticAddToDeclarationImpl() {
            // The column value is cast to bool after being read with false as the last argument.
            return (bool)(this.GetColumnValue(this.AutomaticAddToDeclarationColumn, typeof(bool), false));
        }

        private void SetAutomaticAddToDeclarationImpl(bool value) {
            // Stores the bool as given.
            this.SetColumnValue(this.AutomaticAddToDeclarationColumn, value);
        }
        #endregion
        #region RowVersion

        /// <summary>
        /// Accesses the associated DataColumn object that contains the value set for this row.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn RowVersionColumn {
            get {
                // Forwards to the table's cached RowVersion column, the column named as the
                // concurrency column in the mapping.
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Gets or sets 
        /// </summary> 		
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion {
            get {
                int interceptorValue;
                // Interceptor first, then GetRowVersionImpl.
                if (this.GetInterceptor<int>("RowVersion", new global::FensaFen.Persistence.Entity.PropertyGetterCore<int>(this.GetRowVersionImpl), out interceptorValue)) {
                    return interceptorValue;
                }
                return this.GetRowVersionImpl();
            }
            set {
                // SetRowVersionImpl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<int>("RowVersion", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<int>(this.SetRowVersionImpl))) {
                    this.SetRowVersionImpl(value);
                }
            }
        }

        private int GetRowVersionImpl() {
            // The column value is read and cast to int.
            return (int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false));
        }

        private void SetRowVersionImpl(int value) {
            // Writes the in-memory version only. When the row is updated, the map from
            // UpdateTableMappingInfo writes the stored column as RowVersion + 1.
            this.SetColumnValue(this.RowVersionColumn, value);
        }
        #endregion
        #endregion

        #region Column Static Fields

        /// <summary>Static EntityColumn instance for CrmAiStatementID</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn CrmAiStatementIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "CrmAiStatementID", typeof(global::System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for AccountID</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn AccountIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "AccountID", typeof(global::System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for AiStatementCodeID</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn AiStatementCodeIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "AiStatementCodeID", typeof(global::System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for Description</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "Description", typeof(string), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for AiStatementText</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn AiStatementTextEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "AiStatementText", typeof(string), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for CpcCode</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn CpcCodeEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "CpcCode", typeof(string), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for AutomaticAddToDeclaration</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn AutomaticAddToDeclarationEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "AutomaticAddToDeclaration", typeof(bool), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>Static EntityColumn instance for RowVersion</summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CrmAiStatement), "RowVersion", typeof(int), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        #endregion

    } //End of class CrmAiStatementDataRow
    
}
