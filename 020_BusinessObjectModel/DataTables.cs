/*
 * Defines a typed data table for NctsMovement rows that the persistence layer can map to a
 * relational source. Row creation is routed through NewRowFromBuilder, so every row the table
 * builds is an NctsMovement. Each of the 27 columns is reached through a property that looks the
 * column up by name on first use and caches it in a private field. CreateTableMappingInfo maps
 * each column one-to-one onto the NctsMovement table under the Ncts owner and names Rowversion as
 * the concurrency column, and UpdateTableMappingInfo makes each write raise that column by one.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Being serializable pairs with the protected constructor that takes SerializationInfo, which
    /// the formatter calls when a serialized table is rebuilt.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class NctsMovementDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Cached column references, one per mapped column, all null until the matching accessor
        /// runs for the first time and fills them.
        /// </summary>
        private DataColumn mNctsMovementIDColumn;
        private DataColumn mDispatchCountryIDColumn;
        private DataColumn mDestinationCountryIDColumn;
        private DataColumn mConsignorIDColumn;
        private DataColumn mConsigneeIDColumn;
        private DataColumn mTransportModeIDColumn;
        private DataColumn mTransportCountryIDColumn;
        private DataColumn mNctsStatusIDColumn;
        private DataColumn mFallbackIDColumn;
        private DataColumn mLocalReferenceColumn;
        private DataColumn mMovementReferenceColumn;
        private DataColumn mTransportIdentityColumn;
        private DataColumn mStatusDateTimeColumn;
        private DataColumn mFallbackDateTimeColumn;
        private DataColumn mWriteOffDateColumn;
        private DataColumn mIntoTransitDateColumn;
        private DataColumn mGoodsReleaseDateColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mMovementTypeColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mMovementTypeExplanationColumn;
        private DataColumn mIsFallbackColumn;
        private DataColumn mRowversionColumn;
        private DataColumn mNctsMovementStatusDescriptionColumn;

        /// <summary>
        /// Sets none of the cached column fields; each is filled lazily by its accessor on first
        /// use.
        /// </summary>
        public NctsMovementDataTable()
        {
        }
        /// <summary>
        /// Hands deserialization to the base class only; the cached column fields stay null on the
        /// new instance, so the accessors look every column up again by name.
        /// </summary>
        protected NctsMovementDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }
        
        /// <summary>
        /// Overrides the DataTable row factory so that NewRow and row loading yield NctsMovement
        /// instances built from the supplied builder instead of plain DataRow objects.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsMovement(pRowBuilder);
        }
        /// <summary>
        /// Must name the same type that NewRowFromBuilder constructs, because DataTable uses this
        /// type when it creates typed row arrays for this table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(NctsMovement);
        }
        /// <summary>
        /// Returns a fixed key, so every instance of this table resolves to the same data source
        /// entry, named "default".
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        
        /// <summary>
        /// Each accessor follows the same pattern: return the cached column when it is set,
        /// otherwise fetch it once through GetColumn by its exact name and store it. The name
        /// passed here must match the one used in the column mapping and in the caption, or the
        /// three will refer to different columns.
        /// </summary>
        public DataColumn NctsMovementIDColumn
        {
            get
            {
                // After the first successful lookup, the field is non-null, so later reads skip
                // GetColumn entirely.
                if(mNctsMovementIDColumn != null)
                    return mNctsMovementIDColumn;
                // GetColumn's result is cached as returned; if it is null, the check above fails
                // and the lookup is repeated on the next read.
                mNctsMovementIDColumn = GetColumn("NctsMovementID", true);
                return mNctsMovementIDColumn;
            }
        }
        
        public DataColumn DispatchCountryIDColumn
        {
            get
            {
                if(mDispatchCountryIDColumn != null)
                    return mDispatchCountryIDColumn;
                mDispatchCountryIDColumn = GetColumn("DispatchCountryID", true);
                return mDispatchCountryIDColumn;
            }
        }
        
        public DataColumn DestinationCountryIDColumn
        {
            get
            {
                if(mDestinationCountryIDColumn != null)
                    return mDestinationCountryIDColumn;
                mDestinationCountryIDColumn = GetColumn("DestinationCountryID", true);
                return mDestinationCountryIDColumn;
            }
        }
        
        public DataColumn ConsignorIDColumn
        {
            get
            {
                if(mConsignorIDColumn != null)
                    return mConsignorIDColumn;
                mConsignorIDColumn = GetColumn("ConsignorID", true);
                return mConsignorIDColumn;
            }
        }
        
        public DataColumn ConsigneeIDColumn
        {
            get
            {
                if(mConsigneeIDColumn != null)
                    return mConsigneeIDColumn;
                mConsigneeIDColumn = GetColumn("ConsigneeID", true);
                return mConsigneeIDColumn;
            }
        }
        
        public DataColumn TransportModeIDColumn
        {
            get
            {
                if(mTransportModeIDColumn != null)
                    return mTransportModeIDColumn;
                mTransportModeIDColumn = GetColumn("TransportModeID", true);
                return mTransportModeIDColumn;
            }
        }
        
        public DataColumn TransportCountryIDColumn
        {
            get
            {
                if(mTransportCountryIDColumn != null)
                    return mTransportCountryIDColumn;
                mTransportCountryIDColumn = GetColumn("TransportCountryID", true);
                return mTransportCountryIDColumn;
            }
        }
        
        public DataColumn NctsStatusIDColumn
        {
            get
            {
                if(mNctsStatusIDColumn != null)
                    return mNctsStatusIDColumn;
                mNctsStatusIDColumn = GetColumn("NctsStatusID", true);
                return mNctsStatusIDColumn;
            }
        }
        
        /// <summary>
        /// Follows the same lazy lookup as the accessors above, keyed by the FallbackID column
        /// name.
        /// </summary>
        public DataColumn FallbackIDColumn
        {
            get
            {
                if(mFallbackIDColumn != null)
                    return mFallbackIDColumn;
                mFallbackIDColumn = GetColumn("FallbackID", true);
                return mFallbackIDColumn;
            }
        }
        
        public DataColumn LocalReferenceColumn
        {
            get
            {
                if(mLocalReferenceColumn != null)
                    return mLocalReferenceColumn;
                mLocalReferenceColumn = GetColumn("LocalReference", true);
                return mLocalReferenceColumn;
            }
        }
        
        public DataColumn MovementReferenceColumn
        {
            get
            {
                if(mMovementReferenceColumn != null)
                    return mMovementReferenceColumn;
                mMovementReferenceColumn = GetColumn("MovementReference", true);
                return mMovementReferenceColumn;
            }
        }
        
        public DataColumn TransportIdentityColumn
        {
            get
            {
                if(mTransportIdentityColumn != null)
                    return mTransportIdentityColumn;
                mTransportIdentityColumn = GetColumn("TransportIdentity", true);
                return mTransportIdentityColumn;
            }
        }
        
        public DataColumn StatusDateTimeColumn
        {
            get
            {
                if(mStatusDateTimeColumn != null)
                    return mStatusDateTimeColumn;
                mStatusDateTimeColumn = GetColumn("StatusDateTime", true);
                return mStatusDateTimeColumn;
            }
        }
        
        public DataColumn FallbackDateTimeColumn
        {
            get
            {
                if(mFallbackDateTimeColumn != null)
                    return mFallbackDateTimeColumn;
                mFallbackDateTimeColumn = GetColumn("FallbackDateTime", true);
                return mFallbackDateTimeColumn;
            }
        }
        
        public DataColumn WriteOffDateColumn
        {
            get
            {
                if(mWriteOffDateColumn != null)
                    return mWriteOffDateColumn;
                mWriteOffDateColumn = GetColumn("WriteOffDate", true);
                return mWriteOffDateColumn;
            }
        }
        
        public DataColumn IntoTransitDateColumn
        {
            get
            {
                if(mIntoTransitDateColumn != null)
                    return mIntoTransitDateColumn;
                mIntoTransitDateColumn = GetColumn("IntoTransitDate", true);
                return mIntoTransitDateColumn;
            }
        }
        
        public DataColumn GoodsReleaseDateColumn
        {
            get
            {
                if(mGoodsReleaseDateColumn != null)
                    return mGoodsReleaseDateColumn;
                mGoodsReleaseDateColumn = GetColumn("GoodsReleaseDate", true);
                return mGoodsReleaseDateColumn;
            }
        }
        
        /// <summary>
        /// The IsDeleted column is exposed like any other column; nothing in this class filters
        /// rows on its value.
        /// </summary>
        public DataColumn IsDeletedColumn
        {
            get
            {
                if(mIsDeletedColumn != null)
                    return mIsDeletedColumn;
                mIsDeletedColumn = GetColumn("IsDeleted", true);
                return mIsDeletedColumn;
            }
        }
        
        public DataColumn MovementTypeColumn
        {
            get
            {
                if(mMovementTypeColumn != null)
                    return mMovementTypeColumn;
                mMovementTypeColumn = GetColumn("MovementType", true);
                return mMovementTypeColumn;
            }
        }
        
        public DataColumn CreatedByColumn
        {
            get
            {
                if(mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        
        public DataColumn CreatedOnColumn
        {
            get
            {
                if(mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        
        public DataColumn ModifiedByColumn
        {
            get
            {
                if(mModifiedByColumn != null)
                    return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        
        public DataColumn ModifiedOnColumn
        {
            get
            {
                if(mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        
        public DataColumn MovementTypeExplanationColumn
        {
            get
            {
                if(mMovementTypeExplanationColumn != null)
                    return mMovementTypeExplanationColumn;
                mMovementTypeExplanationColumn = GetColumn("MovementTypeExplanation", true);
                return mMovementTypeExplanationColumn;
            }
        }
        
        /// <summary>
        /// The IsFallback column is a separate column from FallbackID and FallbackDateTime, each
        /// with its own cached field and mapping entry.
        /// </summary>
        public DataColumn IsFallbackColumn
        {
            get
            {
                if(mIsFallbackColumn != null)
                    return mIsFallbackColumn;
                mIsFallbackColumn = GetColumn("IsFallback", true);
                return mIsFallbackColumn;
            }
        }
        
        /// <summary>
        /// This column is the one named as the concurrency column in CreateTableMappingInfo and
        /// given an update expression in UpdateTableMappingInfo, so renaming it means changing all
        /// three places together.
        /// </summary>
        public DataColumn RowversionColumn
        {
            get
            {
                if(mRowversionColumn != null)
                    return mRowversionColumn;
                mRowversionColumn = GetColumn("Rowversion", true);
                return mRowversionColumn;
            }
        }
        
        /// <summary>
        /// Last of the 27 accessors; its name also closes the mapping list and the caption list
        /// below.
        /// </summary>
        public DataColumn NctsMovementStatusDescriptionColumn
        {
            get
            {
                if(mNctsMovementStatusDescriptionColumn != null)
                    return mNctsMovementStatusDescriptionColumn;
                mNctsMovementStatusDescriptionColumn = GetColumn("NctsMovementStatusDescription", true);
                return mNctsMovementStatusDescriptionColumn;
            }
        }
        /// <summary>
        /// Builds the relational mapping for this table: the source owner and table name, the
        /// concurrency column, the source column selection and the column-name pairs that link
        /// source columns to DataTable columns.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var tableMappingInfo = new RdbTableMappingInfo(this);
            // Owner and table name are set separately, so the source is identified as the
            // NctsMovement table under the Ncts owner instead of by a single combined name.
            tableMappingInfo.SourceOwnerName = "Ncts";
            tableMappingInfo.SourceTableName = "NctsMovement";
            // Names Rowversion as the column the persistence layer uses for concurrency; the same
            // name gets an increment expression in UpdateTableMappingInfo.
            tableMappingInfo.ConcurrencyColumnName = "Rowversion";
            // Selects source columns with a wildcard instead of listing them, so the mapping pairs
            // below decide which columns are linked by name.
            tableMappingInfo.SourceColumnNames = "*";
            
            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Cleared first, so the mapping holds only the 27 pairs added below, whatever the new
            // RdbTableMappingInfo already contained.
            columnMappings.Clear();
            // Every pair uses the same name on both sides; a source column that is renamed needs
            // its left-hand name changed here while the right-hand name must still match the
            // accessor's GetColumn argument.
            columnMappings.Add("NctsMovementID", "NctsMovementID");
            columnMappings.Add("DispatchCountryID", "DispatchCountryID");
            columnMappings.Add("DestinationCountryID", "DestinationCountryID");
            columnMappings.Add("ConsignorID", "ConsignorID");
            columnMappings.Add("ConsigneeID", "ConsigneeID");
            columnMappings.Add("TransportModeID", "TransportModeID");
            columnMappings.Add("TransportCountryID", "TransportCountryID");
            columnMappings.Add("NctsStatusID", "NctsStatusID");
            columnMappings.Add("FallbackID", "FallbackID");
            columnMappings.Add("LocalReference", "LocalReference");
            columnMappings.Add("MovementReference", "MovementReference");
            columnMappings.Add("TransportIdentity", "TransportIdentity");
            columnMappings.Add("StatusDateTime", "StatusDateTime");
            columnMappings.Add("FallbackDateTime", "FallbackDateTime");
            columnMappings.Add("WriteOffDate", "WriteOffDate");
            columnMappings.Add("IntoTransitDate", "IntoTransitDate");
            columnMappings.Add("GoodsReleaseDate", "GoodsReleaseDate");
            columnMappings.Add("IsDeleted", "IsDeleted");
            columnMappings.Add("MovementType", "MovementType");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("MovementTypeExplanation", "MovementTypeExplanation");
            columnMappings.Add("IsFallback", "IsFallback");
            // Mapped like every other column, so its value is read back into the row together with
            // the rest of the data.
            columnMappings.Add("Rowversion", "Rowversion");
            columnMappings.Add("NctsMovementStatusDescription", "NctsMovementStatusDescription");
            // The returned object is the one the base class holds as TableMappingInfo, which
            // UpdateTableMappingInfo then extends.
            return tableMappingInfo;
        }
        /// <summary>
        /// Runs the base update first and only then sets the Rowversion entry in ColumnUpdateMap,
        /// so the increment expression is applied on top of whatever the base filled in.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            // Writes the expression Rowversion+1 for this column on update; for example, a row
            // loaded with Rowversion 5 is stored with Rowversion 6.
            base.TableMappingInfo.ColumnUpdateMap["Rowversion"] = "Rowversion+1";
            
        }
        
        /// <summary>
        /// Calls the base initialization first, then gives each column a caption equal to its name.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            // Reading each accessor here also fills its cached field, so after this method runs,
            // all 27 column fields are set.
            NctsMovementIDColumn.Caption = "NctsMovementID";
            DispatchCountryIDColumn.Caption = "DispatchCountryID";
            DestinationCountryIDColumn.Caption = "DestinationCountryID";
            ConsignorIDColumn.Caption = "ConsignorID";
            ConsigneeIDColumn.Caption = "ConsigneeID";
            TransportModeIDColumn.Caption = "TransportModeID";
            TransportCountryIDColumn.Caption = "TransportCountryID";
            NctsStatusIDColumn.Caption = "NctsStatusID";
            FallbackIDColumn.Caption = "FallbackID";
            LocalReferenceColumn.Caption = "LocalReference";
            MovementReferenceColumn.Caption = "MovementReference";
            TransportIdentityColumn.Caption = "TransportIdentity";
            StatusDateTimeColumn.Caption = "StatusDateTime";
            FallbackDateTimeColumn.Caption = "FallbackDateTime";
            WriteOffDateColumn.Caption = "WriteOffDate";
            IntoTransitDateColumn.Caption = "IntoTransitDate";
            GoodsReleaseDateColumn.Caption = "GoodsReleaseDate";
            IsDeletedColumn.Caption = "IsDeleted";
            MovementTypeColumn.Caption = "MovementType";
            CreatedByColumn.Caption = "CreatedBy";
            CreatedOnColumn.Caption = "CreatedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            MovementTypeExplanationColumn.Caption = "MovementTypeExplanation";
            IsFallbackColumn.Caption = "IsFallback";
            RowversionColumn.Caption = "Rowversion";
            // Captions are plain copies of the column names; a renamed column needs its caption
            // string changed here along with its accessor and mapping.
            NctsMovementStatusDescriptionColumn.Caption = "NctsMovementStatusDescription";
        }
    }
}
