/*
 * Creates, deletes and maps OfflineImport rows. Create makes a Declaration typed by
 * DeclarationTypeDataRow.OLI, then makes the OfflineImport row and links it to that Declaration
 * and to the given declaration type, all under one persistence manager. Delete keeps rows in the
 * Unchanged or Modified state and only overwrites their two reference columns with random
 * characters. OfflineImportDataTable supplies the row class, lazily cached column objects, the
 * mapping to the Declaration.OfflineImport source with RowVersion as the concurrency column, and
 * the column captions.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// Sealed row class; properties such as DeclarationUcr, used in Delete, come from
    /// OfflineImportDataRow.
    /// </summary>
    [Serializable]
    public sealed class OfflineImport : OfflineImportDataRow
    {
        #region Constructor/Create

        /// <summary>
        /// Forwards a null DataRowBuilder to the public constructor; being private, only this class
        /// can call it directly.
        /// </summary>
        private OfflineImport() : this(null) { }
        public OfflineImport(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Takes the persistence manager from declarationType and uses it for both new entities, so
        /// the Declaration and the OfflineImport share one manager. The argument becomes the
        /// import's DeclarationSubType, while the parent Declaration's DeclarationType is always
        /// the OLI row, whatever type was passed in. A null declarationType throws
        /// NullReferenceException on the first line.
        /// </summary>
        internal static OfflineImport Create(DeclarationType declarationType)
        {
            var declaration = Create<Declaration>(declarationType.PersistenceManager);
            declaration.DeclarationType = DeclarationTypeDataRow.OLI(declarationType.PersistenceManager);
            var oegImport = Create<OfflineImport>(declarationType.PersistenceManager);
            oegImport.DeclarationSubType = declarationType;
            // Only the import is returned; callers reach the new Declaration through its
            // Declaration property.
            oegImport.Declaration = declaration;
            return oegImport;
        }

        #endregion

        /// <summary>
        /// Rows in the Unchanged or Modified state are not removed. Instead their DeclarationUcr is
        /// replaced by 35 random characters and DeclarationUcrPartNumber by 3. Rows in any other
        /// state, such as Added or Detached, go through the normal base delete. Example: a freshly
        /// created, unsaved import is deleted outright, while one loaded unchanged from the store
        /// stays, with scrambled references.
        /// </summary>
        public override void Delete()
        {
            if (RowState == DataRowState.Unchanged || RowState == DataRowState.Modified)
            {
                DeclarationUcr = MangleReference(35);
                DeclarationUcrPartNumber = MangleReference(3);
            }
            else
            {
                base.Delete();
            }
        }

        /// <summary>
        /// Builds a string of exactly length characters, each from its own draw. The character code
        /// is floor(32 * d), where d is rand.NextDouble(), so d = 0.5 gives code 16, and if d lies
        /// in [0, 1) every code falls between 0 and 31. A length of 0 yields an empty string.
        /// </summary>
        private static string MangleReference(int length)
        {
            var ret = new System.Text.StringBuilder();
            var rand = new RandomWrapper();
            for (var i = 0; i < length; i++)
            {
                // Math.Floor runs before Convert.ToInt32, so the value is truncated rather than
                // rounded; Convert.ToInt32 alone would turn 31.7 into 32.
                var chr = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * rand.NextDouble())));
                ret.Append(chr);
            }
            return ret.ToString();
        }
    }

    #region Domain Class
    #region OfflineImport
    /// <summary>
    /// Represents the 'OfflineImport' Table.
    /// </summary>
    [Serializable, FensaFen.Util.BindingBrowsable(false)]
    public class OfflineImportDataTable : CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {
    
        /// <summary>
        /// Each field caches the DataColumn returned by the matching property below; all start null
        /// and are filled on first access.
        /// </summary>
        private System.Data.DataColumn mOfflineImportIDColumn;
        private System.Data.DataColumn mDeclarationIDColumn;
        private System.Data.DataColumn mDeclarationSubTypeIDColumn;
        private System.Data.DataColumn mAuthorisedTraderIDColumn;
        private System.Data.DataColumn mWarehousePremesisIDColumn;
        private System.Data.DataColumn mWarehouseSiteIDColumn;
        private System.Data.DataColumn mDeclarationUcrColumn;
        private System.Data.DataColumn mDeclarationUcrPartNumberColumn;
        private System.Data.DataColumn mEntryEpuNumberColumn;
        private System.Data.DataColumn mEntryNumberColumn;
        private System.Data.DataColumn mEntryTimeColumn;
        private System.Data.DataColumn mAcceptanceTimeColumn;
        private System.Data.DataColumn mCpcCodeColumn;
        private System.Data.DataColumn mIsCfspColumn;
        private System.Data.DataColumn mRowVersionColumn;
    
        /// <summary>
        /// Class constructor.
        /// </summary>
        public OfflineImportDataTable() : base() {
        }
        
        /// <summary>
        /// Serialization constructor
        /// </summary>
        protected OfflineImportDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)  {
        }
    
        /// <summary>
        /// Creates/instantiates an instance of the Entity class.
        /// </summary>
        /// <param name="pRowBuilder">Row builder to pass to constructor.</param>
        /// <returns>Instance of new row.</returns>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            // Makes the table produce OfflineImport instances, so every row it builds can be cast
            // to the sealed class; GetRowType names the same type.
            return new OfflineImport(pRowBuilder);
        }
    
        protected override System.Type GetRowType() {
            return typeof(OfflineImport);
        }
    
        public override string DataSourceKeyName {
            get {
                // Every instance reports "default" as its data source key.
                return "default";
            }
        }
    
    // Column OfflineImportID
    /// <summary>
    /// Represents the DataColumn Wrapper for "OfflineImportID"
    /// </summary>    
    public System.Data.DataColumn OfflineImportIDColumn {
        // Lazy lookup: the first call asks base.GetColumn for the column by name and stores it,
        // and later calls return the stored object; if GetColumn returns null, the lookup repeats
        // on the next call. The other column properties follow the same pattern with their own
        // names.
        get {
            if ((this.mOfflineImportIDColumn == null)) {
                this.mOfflineImportIDColumn = base.GetColumn("OfflineImportID", true);
            }
            return this.mOfflineImportIDColumn;
        }
    }
    
    // Column DeclarationID
    /// <summary>
    /// Represents the DataColumn Wrapper for "DeclarationID"
    /// </summary>    
    public System.Data.DataColumn DeclarationIDColumn {
        get {
            if ((this.mDeclarationIDColumn == null)) {
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
            }
            return this.mDeclarationIDColumn;
        }
    }
    
    // Column DeclarationSubTypeID
    /// <summary>
    /// Represents the DataColumn Wrapper for "DeclarationSubTypeID"
    /// </summary>    
    public System.Data.DataColumn DeclarationSubTypeIDColumn {
        get {
            if ((this.mDeclarationSubTypeIDColumn == null)) {
                this.mDeclarationSubTypeIDColumn = base.GetColumn("DeclarationSubTypeID", true);
            }
            return this.mDeclarationSubTypeIDColumn;
        }
    }
    
    // Column AuthorisedTraderID
    /// <summary>
    /// Represents the DataColumn Wrapper for "AuthorisedTraderID"
    /// </summary>    
    public System.Data.DataColumn AuthorisedTraderIDColumn {
        get {
            if ((this.mAuthorisedTraderIDColumn == null)) {
                this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
            }
            return this.mAuthorisedTraderIDColumn;
        }
    }
    
    // Column WarehousePremesisID
    /// <summary>
    /// Represents the DataColumn Wrapper for "WarehousePremesisID"
    /// </summary>    
    public System.Data.DataColumn WarehousePremesisIDColumn {
        get {
            if ((this.mWarehousePremesisIDColumn == null)) {
                this.mWarehousePremesisIDColumn = base.GetColumn("WarehousePremesisID", true);
            }
            return this.mWarehousePremesisIDColumn;
        }
    }
    
    // Column WarehouseSiteID
    /// <summary>
    /// Represents the DataColumn Wrapper for "WarehouseSiteID"
    /// </summary>    
    public System.Data.DataColumn WarehouseSiteIDColumn {
        get {
            if ((this.mWarehouseSiteIDColumn == null)) {
                this.mWarehouseSiteIDColumn = base.GetColumn("WarehouseSiteID", true);
            }
            return this.mWarehouseSiteIDColumn;
        }
    }
    
    // Column DeclarationUcr
    /// <summary>
    /// Represents the DataColumn Wrapper for "DeclarationUcr"
    /// </summary>    
    public System.Data.DataColumn DeclarationUcrColumn {
        get {
            if ((this.mDeclarationUcrColumn == null)) {
                this.mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
            }
            return this.mDeclarationUcrColumn;
        }
    }
    
    // Column DeclarationUcrPartNumber
    /// <summary>
    /// Represents the DataColumn Wrapper for "DeclarationUcrPartNumber"
    /// </summary>    
    public System.Data.DataColumn DeclarationUcrPartNumberColumn {
        get {
            if ((this.mDeclarationUcrPartNumberColumn == null)) {
                this.mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
            }
            return this.mDeclarationUcrPartNumberColumn;
        }
    }
    
    // Column EntryEpuNumber
    /// <summary>
    /// Represents the DataColumn Wrapper for "EntryEpuNumber"
    /// </summary>    
    public System.Data.DataColumn EntryEpuNumberColumn {
        get {
            if ((this.mEntryEpuNumberColumn == null)) {
                this.mEntryEpuNumberColumn = base.GetColumn("EntryEpuNumber", true);
            }
            return this.mEntryEpuNumberColumn;
        }
    }
    
    // Column EntryNumber
    /// <summary>
    /// Represents the DataColumn Wrapper for "EntryNumber"
    /// </summary>    
    public System.Data.DataColumn EntryNumberColumn {
        get {
            if ((this.mEntryNumberColumn == null)) {
                this.mEntryNumberColumn = base.GetColumn("EntryNumber", true);
            }
            return this.mEntryNumberColumn;
        }
    }
    
    // Column EntryTime
    /// <summary>
    /// Represents the DataColumn Wrapper for "EntryTime"
    /// </summary>    
    public System.Data.DataColumn EntryTimeColumn {
        get {
            if ((this.mEntryTimeColumn == null)) {
                this.mEntryTimeColumn = base.GetColumn("EntryTime", true);
            }
            return this.mEntryTimeColumn;
        }
    }
    
    // Column AcceptanceTime
    /// <summary>
    /// Represents the DataColumn Wrapper for "AcceptanceTime"
    /// </summary>    
    public System.Data.DataColumn AcceptanceTimeColumn {
        get {
            if ((this.mAcceptanceTimeColumn == null)) {
                this.mAcceptanceTimeColumn = base.GetColumn("AcceptanceTime", true);
            }
            return this.mAcceptanceTimeColumn;
        }
    }
    
    // Column CpcCode
    /// <summary>
    /// Represents the DataColumn Wrapper for "CpcCode"
    /// </summary>    
    public System.Data.DataColumn CpcCodeColumn {
        get {
            if ((this.mCpcCodeColumn == null)) {
                this.mCpcCodeColumn = base.GetColumn("CpcCode", true);
            }
            return this.mCpcCodeColumn;
        }
    }
    
    // Column IsCfsp
    /// <summary>
    /// Represents the DataColumn Wrapper for "IsCfsp"
    /// </summary>    
    public System.Data.DataColumn IsCfspColumn {
        get {
            if ((this.mIsCfspColumn == null)) {
                this.mIsCfspColumn = base.GetColumn("IsCfsp", true);
            }
            return this.mIsCfspColumn;
        }
    }
    
    // Column RowVersion
    /// <summary>
    /// Represents the DataColumn Wrapper for "RowVersion"
    /// </summary>    
    public System.Data.DataColumn RowVersionColumn {
        get {
            if ((this.mRowVersionColumn == null)) {
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
            }
            return this.mRowVersionColumn;
        }
    }
        
    #region Initialize Table Mapping        
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
        // Maps this table to the OfflineImport source table under the Declaration owner and names
        // RowVersion as the concurrency column.
        var tableMapping = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
        tableMapping.SourceOwnerName = "Declaration";
        tableMapping.SourceTableName = "OfflineImport";
        tableMapping.ConcurrencyColumnName = "RowVersion";
        // The column list is "*", while the mappings below pair each of the fifteen DataColumns
        // with a source column of the identical name.
        tableMapping.SourceColumnNames = "*";
        System.Data.Common.DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
        // Clearing first means the fifteen Add calls leave one mapping per column, even if the
        // collection already held entries.
        columnMappings.Clear();
        columnMappings.Add("OfflineImportID", "OfflineImportID");
        columnMappings.Add("DeclarationID", "DeclarationID");
        columnMappings.Add("DeclarationSubTypeID", "DeclarationSubTypeID");
        columnMappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
        columnMappings.Add("WarehousePremesisID", "WarehousePremesisID");
        columnMappings.Add("WarehouseSiteID", "WarehouseSiteID");
        columnMappings.Add("DeclarationUcr", "DeclarationUcr");
        columnMappings.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
        columnMappings.Add("EntryEpuNumber", "EntryEpuNumber");
        columnMappings.Add("EntryNumber", "EntryNumber");
        columnMappings.Add("EntryTime", "EntryTime");
        columnMappings.Add("AcceptanceTime", "AcceptanceTime");
        columnMappings.Add("CpcCode", "CpcCode");
        columnMappings.Add("IsCfsp", "IsCfsp");
        columnMappings.Add("RowVersion", "RowVersion");
        return tableMapping;
    }
    
    /// <summary>
    /// The base update runs first and the RowVersion entry is set afterwards, so this assignment
    /// replaces any entry the base put there. The column is mapped to the expression "RowVersion +
    /// 1", so a stored 7 would be written as 8 rather than receiving the in-memory value.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
        base.UpdateTableMappingInfo();
        this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }
    #endregion

    #region Initialize Column Properties        
    /// <summary>
    /// Base initialisation runs first, then each column's caption is set to its own name; reading
    /// each property here also fills its cached column field.
    /// </summary>
    public override void InitColumnProperties() {
        base.InitColumnProperties();
        this.OfflineImportIDColumn.Caption = "OfflineImportID";
        this.DeclarationIDColumn.Caption = "DeclarationID";
        this.DeclarationSubTypeIDColumn.Caption = "DeclarationSubTypeID";
        this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
        this.WarehousePremesisIDColumn.Caption = "WarehousePremesisID";
        this.WarehouseSiteIDColumn.Caption = "WarehouseSiteID";
        this.DeclarationUcrColumn.Caption = "DeclarationUcr";
        this.DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
        this.EntryEpuNumberColumn.Caption = "EntryEpuNumber";
        this.EntryNumberColumn.Caption = "EntryNumber";
        this.EntryTimeColumn.Caption = "EntryTime";
        this.AcceptanceTimeColumn.Caption = "AcceptanceTime";
        this.CpcCodeColumn.Caption = "CpcCode";
        this.IsCfspColumn.Caption = "IsCfsp";
        this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
    }
    #endregion
    #endregion
}
