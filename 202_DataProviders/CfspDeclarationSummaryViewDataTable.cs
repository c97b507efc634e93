/*
 * Exposes the "CfspDeclarationSummaryView" source under owner "Declaration" as a strongly typed
 * DataTable whose rows are CfspDeclarationSummaryView objects. Eighteen column accessors each find
 * their DataColumn by name through base.GetColumn on first use and cache it in a private field, so
 * later calls skip the lookup. CreateTableMappingInfo pairs the same eighteen names, source to
 * table, one for one. InitColumnProperties runs the base setup first and then sets each column's
 * caption through those accessors, which also fills the cached fields. A column name appears as a
 * string in three places (accessor, mapping and caption), so renaming one means editing all three.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;

    using System.Data;

    using FensaFen.Persistence;

    using FensaFen.Persistence.Rdb;
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class CfspDeclarationSummaryViewDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
    {
        /// <summary>
        /// Each of these eighteen fields caches one column reference; it stays null until its
        /// accessor first runs and gets a non-null result from base.GetColumn.
        /// </summary>
        private DataColumn mDeclarationIDColumn;
        private DataColumn mDeclarationTypeColumn;
        private DataColumn mFsdDeclarationIDColumn;
        private DataColumn mDeclarationStatusDescriptionColumn;
        private DataColumn mAuthorisedTraderIDColumn;
        private DataColumn mTaxPointColumn;
        private DataColumn mEntryTimeColumn;
        private DataColumn mAcceptanceTimeColumn;
        private DataColumn mEpuNumberColumn;
        private DataColumn mEntryNumberColumn;
        private DataColumn mDeclarationUcrColumn;
        private DataColumn mDeclarationUcrPartColumn;
        private DataColumn mJobReferenceColumn;
        private DataColumn mJobHeaderIDColumn;
        private DataColumn mStatusColumn;
        private DataColumn mHasChildrenColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mBranchReferenceCodeColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="CfspDeclarationSummaryViewDataTable"/> class.
        /// </summary>
        public CfspDeclarationSummaryViewDataTable()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfspDeclarationSummaryViewDataTable"/> class.
        /// </summary>
        protected CfspDeclarationSummaryViewDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
            System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)
        { 
        }
        /// <summary>
        /// Creates the specific <see cref="CfspDeclarationSummaryView"/> row implementation.
        /// </summary>
        /// <param name="pRowBuilder">The data row builder.</param>
        /// <returns>The specific <see cref="CfspDeclarationSummaryView"/>.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // Returning the specific row subclass here means rows this table builds are
            // CfspDeclarationSummaryView objects, so callers can cast them; it must stay in step
            // with the type that GetRowType reports.
            return new CfspDeclarationSummaryView(pRowBuilder);
        }
        /// <summary>
        /// Gets the row type corresponding to this table.
        /// </summary>
        /// <returns>The specific type of row corresponding to this table.</returns>
        protected override Type GetRowType()
        {
            // Must name the same class that NewRowFromBuilder instantiates, or the reported row
            // type and the rows actually built would disagree.
            return typeof(CfspDeclarationSummaryView);
        }
        /// <summary>
        /// Gets the name of the <see cref="DataSource"/> key corresponding to this table.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                // A fixed string, so every instance of this table reports the same data source key
                // regardless of state.
                return "default";
            }
        }
        /// <summary>
        /// Gets the DeclarationID column.
        /// </summary>
        public DataColumn DeclarationIDColumn
        {
            get
            {
                // Cached path: once the field holds a column, the name lookup below is skipped on
                // every later call.
                if ((this.mDeclarationIDColumn != null))
                {
                    return this.mDeclarationIDColumn;
                }
                // The lookup result is stored before returning; if base.GetColumn yields null, the
                // field stays null and the lookup is repeated on the next call rather than cached.
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);

                return this.mDeclarationIDColumn;
            }
        }
        /// <summary>
        /// Gets the DeclarationType column.
        /// </summary>
        public DataColumn DeclarationTypeColumn
        {
            get
            {
                if ((this.mDeclarationTypeColumn != null))
                {
                    return this.mDeclarationTypeColumn;
                }
                // The name passed here must match the table-side name in the mapping list,
                // "DeclarationType", for the accessor and the mapping to refer to the same column.
                this.mDeclarationTypeColumn = base.GetColumn("DeclarationType", true);

                return this.mDeclarationTypeColumn;
            }
        }
        /// <summary>
        /// Gets the FsdDeclarationID column.
        /// </summary>
        public DataColumn FsdDeclarationIDColumn
        {
            get
            {
                if ((this.mFsdDeclarationIDColumn != null))
                {
                    return this.mFsdDeclarationIDColumn;
                }
                // Same lazy pattern as DeclarationIDColumn: look up "FsdDeclarationID" once, then
                // return the cached field.
                this.mFsdDeclarationIDColumn = base.GetColumn("FsdDeclarationID", true);

                return this.mFsdDeclarationIDColumn;
            }
        }
        /// <summary>
        /// Gets the DeclarationStatusDescription column.
        /// </summary>
        public DataColumn DeclarationStatusDescriptionColumn
        {
            get
            {
                if ((this.mDeclarationStatusDescriptionColumn != null))
                {
                    return this.mDeclarationStatusDescriptionColumn;
                }
                this.mDeclarationStatusDescriptionColumn = base.GetColumn("DeclarationStatusDescription", true);

                return this.mDeclarationStatusDescriptionColumn;
            }
        }
        /// <summary>
        /// Gets the AuthorisedTraderID column.
        /// </summary>
        public DataColumn AuthorisedTraderIDColumn
        {
            get
            {
                if ((this.mAuthorisedTraderIDColumn != null))
                {
                    return this.mAuthorisedTraderIDColumn;
                }
                // Looks up "AuthorisedTraderID"; the string is repeated verbatim in
                // CreateTableMappingInfo and InitColumnProperties.
                this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);

                return this.mAuthorisedTraderIDColumn;
            }
        }
        /// <summary>
        /// Gets the TaxPoint column.
        /// </summary>
        public DataColumn TaxPointColumn
        {
            get
            {
                if ((this.mTaxPointColumn != null))
                {
                    return this.mTaxPointColumn;
                }
                // Looks up "TaxPoint" once and caches it; a later call returns the same DataColumn
                // instance without searching again.
                this.mTaxPointColumn = base.GetColumn("TaxPoint", true);

                return this.mTaxPointColumn;
            }
        }
        /// <summary>
        /// Gets the EntryTime column.
        /// </summary>
        public DataColumn EntryTimeColumn
        {
            get
            {
                if ((this.mEntryTimeColumn != null))
                {
                    return this.mEntryTimeColumn;
                }
                this.mEntryTimeColumn = base.GetColumn("EntryTime", true);

                return this.mEntryTimeColumn;
            }
        }
        /// <summary>
        /// Gets the AcceptanceTime column.
        /// </summary>
        public DataColumn AcceptanceTimeColumn
        {
            get
            {
                if ((this.mAcceptanceTimeColumn != null))
                {
                    return this.mAcceptanceTimeColumn;
                }
                // Same lazy pattern for "AcceptanceTime": the first call looks the column up and
                // stores it, later calls return the stored field.
                this.mAcceptanceTimeColumn = base.GetColumn("AcceptanceTime", true);

                return this.mAcceptanceTimeColumn;
            }
        }
        /// <summary>
        /// Gets the EpuNumber column.
        /// </summary>
        public DataColumn EpuNumberColumn
        {
            get
            {
                if ((this.mEpuNumberColumn != null))
                {
                    return this.mEpuNumberColumn;
                }
                this.mEpuNumberColumn = base.GetColumn("EpuNumber", true);

                return this.mEpuNumberColumn;
            }
        }
        /// <summary>
        /// Gets the EntryNumber column.
        /// </summary>
        public DataColumn EntryNumberColumn
        {
            get
            {
                if ((this.mEntryNumberColumn != null))
                {
                    return this.mEntryNumberColumn;
                }
                this.mEntryNumberColumn = base.GetColumn("EntryNumber", true);

                return this.mEntryNumberColumn;
            }
        }
        /// <summary>
        /// Gets the DeclarationUcr column.
        /// </summary>
        public DataColumn DeclarationUcrColumn
        {
            get
            {
                if ((this.mDeclarationUcrColumn != null))
                {
                    return this.mDeclarationUcrColumn;
                }
                // "DeclarationUcr" and "DeclarationUcrPart" are separate columns with separate
                // cache fields, so changing one accessor does not affect the other.
                this.mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);

                return this.mDeclarationUcrColumn;
            }
        }
        /// <summary>
        /// Gets the DeclarationUcrPart column.
        /// </summary>
        public DataColumn DeclarationUcrPartColumn
        {
            get
            {
                if ((this.mDeclarationUcrPartColumn != null))
                {
                    return this.mDeclarationUcrPartColumn;
                }
                this.mDeclarationUcrPartColumn = base.GetColumn("DeclarationUcrPart", true);

                return this.mDeclarationUcrPartColumn;
            }
        }
        /// <summary>
        /// Gets the JobReference column.
        /// </summary>
        public DataColumn JobReferenceColumn
        {
            get
            {
                if ((this.mJobReferenceColumn != null))
                {
                    return this.mJobReferenceColumn;
                }
                this.mJobReferenceColumn = base.GetColumn("JobReference", true);

                return this.mJobReferenceColumn;
            }
        }
        /// <summary>
        /// Gets the JobHeaderID column.
        /// </summary>
        public DataColumn JobHeaderIDColumn
        {
            get
            {
                if ((this.mJobHeaderIDColumn != null))
                {
                    return this.mJobHeaderIDColumn;
                }
                // Looks up "JobHeaderID" once and caches it, like every other accessor in this
                // class.
                this.mJobHeaderIDColumn = base.GetColumn("JobHeaderID", true);

                return this.mJobHeaderIDColumn;
            }
        }
        /// <summary>
        /// Gets the Status column.
        /// </summary>
        public DataColumn StatusColumn
        {
            get
            {
                if ((this.mStatusColumn != null))
                {
                    return this.mStatusColumn;
                }
                this.mStatusColumn = base.GetColumn("Status", true);

                return this.mStatusColumn;
            }
        }
        /// <summary>
        /// Gets the HasChildren column.
        /// </summary>
        public DataColumn HasChildrenColumn
        {
            get
            {
                if ((this.mHasChildrenColumn != null))
                {
                    return this.mHasChildrenColumn;
                }
                // Same lazy pattern for "HasChildren".
                this.mHasChildrenColumn = base.GetColumn("HasChildren", true);

                return this.mHasChildrenColumn;
            }
        }
        /// <summary>
        /// Gets the IsDeleted column.
        /// </summary>
        public DataColumn IsDeletedColumn
        {
            get
            {
                if ((this.mIsDeletedColumn != null))
                {
                    return this.mIsDeletedColumn;
                }
                this.mIsDeletedColumn = base.GetColumn("IsDeleted", true);

                return this.mIsDeletedColumn;
            }
        }
        /// <summary>
        /// Gets the BranchReferenceCode column.
        /// </summary>
        public DataColumn BranchReferenceCodeColumn
        {
            get
            {
                if ((this.mBranchReferenceCodeColumn != null))
                {
                    return this.mBranchReferenceCodeColumn;
                }
                // Last of the eighteen accessors, caching "BranchReferenceCode"; adding a column
                // means adding a field, an accessor like this one, a mapping line and a caption
                // line.
                this.mBranchReferenceCodeColumn = base.GetColumn("BranchReferenceCode", true);

                return this.mBranchReferenceCodeColumn;
            }
        }
        #region TableMappingInfo
        /// <summary>
        /// Builds the mapping between source columns and table columns; the owner and table names
        /// set on the next line identify the source these rows are read from.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // The object initializer sets SourceOwnerName and SourceTableName right after
            // construction, before any column mappings are added below.
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "CfspDeclarationSummaryView" };
            tableMappingInfo.ConcurrencyColumnName = "";
            // The column list and the explicit mappings below are set separately; the mappings
            // alone decide which table column each source column name lands in.
            tableMappingInfo.SourceColumnNames = "*";
            // The local variable refers to the mapping object's own ColumnMappings collection, so
            // the Clear and Add calls below change tableMappingInfo itself.
            System.Data.Common.DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Clearing first leaves the collection holding exactly the eighteen pairs below,
            // whatever it held beforehand.
            mappings.Clear();
            // Each Add takes the source column name first and the table column name second; all
            // eighteen pairs use the same name on both sides, so a source column "DeclarationID"
            // fills the table column "DeclarationID".
            mappings.Add("DeclarationID", "DeclarationID");
            mappings.Add("DeclarationType", "DeclarationType");
            mappings.Add("FsdDeclarationID", "FsdDeclarationID");
            mappings.Add("DeclarationStatusDescription", "DeclarationStatusDescription");
            mappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
            mappings.Add("TaxPoint", "TaxPoint");
            mappings.Add("EntryTime", "EntryTime");
            mappings.Add("AcceptanceTime", "AcceptanceTime");
            mappings.Add("EpuNumber", "EpuNumber");
            mappings.Add("EntryNumber", "EntryNumber");
            mappings.Add("DeclarationUcr", "DeclarationUcr");
            mappings.Add("DeclarationUcrPart", "DeclarationUcrPart");
            mappings.Add("JobReference", "JobReference");
            mappings.Add("JobHeaderID", "JobHeaderID");
            // If the table-side name "Status" were changed here, the StatusColumn accessor and its
            // caption line would need the same new name to keep pointing at the mapped column.
            mappings.Add("Status", "Status");
            mappings.Add("HasChildren", "HasChildren");
            mappings.Add("IsDeleted", "IsDeleted");
            mappings.Add("BranchReferenceCode", "BranchReferenceCode");
            // The fully configured mapping object is handed back to the base class.
            return (tableMappingInfo);
        }
        protected override void UpdateTableMappingInfo()
        { 
            // Only defers to the base implementation and adds no table-specific steps.
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties()
        { 
            // The base setup runs before the captions are assigned, so these caption values are
            // the ones left on the columns when this method returns.
            base.InitColumnProperties();
            // Reading each accessor here also fills its cache field, so after this method every
            // non-null column lookup is already cached.
            this.DeclarationIDColumn.Caption = "DeclarationID";
            this.DeclarationTypeColumn.Caption = "DeclarationType";
            this.FsdDeclarationIDColumn.Caption = "FsdDeclarationID";
            this.DeclarationStatusDescriptionColumn.Caption = "DeclarationStatusDescription";
            this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
            this.TaxPointColumn.Caption = "TaxPoint";
            this.EntryTimeColumn.Caption = "EntryTime";
            this.AcceptanceTimeColumn.Caption = "AcceptanceTime";
            this.EpuNumberColumn.Caption = "EpuNumber";
            this.EntryNumberColumn.Caption = "EntryNumber";
            this.DeclarationUcrColumn.Caption = "DeclarationUcr";
            this.DeclarationUcrPartColumn.Caption = "DeclarationUcrPart";
            this.JobReferenceColumn.Caption = "JobReference";
            this.JobHeaderIDColumn.Caption = "JobHeaderID";
            // Every caption equals its column name, for example the Status column gets the caption
            // "Status".
            this.StatusColumn.Caption = "Status";
            this.HasChildrenColumn.Caption = "HasChildren";
            this.IsDeletedColumn.Caption = "IsDeleted";
            // Last caption assignment; the column set here matches the last accessor and the last
            // mapping pair, keeping the three lists the same length.
            this.BranchReferenceCodeColumn.Caption = "BranchReferenceCode";
        }
        #endregion TableMappingInfo
    }
}
