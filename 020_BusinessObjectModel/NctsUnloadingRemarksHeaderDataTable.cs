/*
 * Describes the database table behind NctsUnloadingRemarksHeader rows. It tells the data-table
 * framework to build rows of that class, exposes each of its twenty columns through a property
 * that caches its lookup, maps those columns to a source table under the Ncts owner, and sets
 * their captions. NewRowFromBuilder and GetRowType have to agree on the row class so that rows
 * created by the table are the header type the business code works with. CreateTableMappingInfo
 * and InitColumnProperties both reach the columns through the cached properties, so the first of
 * them to run fills the cache.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class NctsUnloadingRemarksHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		
        /// <summary>
        /// Backing fields for the column properties below. Each field stays null until its property
        /// is first read; the property then stores whatever GetColumn returns and hands back that
        /// stored reference on later reads.
        /// </summary>
        private global::System.Data.DataColumn mNctsUnloadingRemarksHeaderIDColumn;
		private global::System.Data.DataColumn mNctsMovementIDColumn;
		private global::System.Data.DataColumn mNationalityOfMeansOfTransportAtDepartureIDColumn;
		private global::System.Data.DataColumn mPresentationCustomsOfficeIDColumn;
		private global::System.Data.DataColumn mDestinationTraderIDColumn;
		private global::System.Data.DataColumn mIdentityOfMeansOfTransportAtDepartureColumn;
		private global::System.Data.DataColumn mTotalNumberOfItemsColumn;
		private global::System.Data.DataColumn mTotalNumberOfPackagesColumn;
		private global::System.Data.DataColumn mTotalGrossMassColumn;
		private global::System.Data.DataColumn mStateOfSealsColumn;
		private global::System.Data.DataColumn mUnloadingRemarksColumn;
		private global::System.Data.DataColumn mUnloadingCompletionColumn;
		private global::System.Data.DataColumn mConformColumn;
		private global::System.Data.DataColumn mUnloadingDateColumn;
		private global::System.Data.DataColumn mCreatedByColumn;
		private global::System.Data.DataColumn mCreatedOnColumn;
		private global::System.Data.DataColumn mModifiedByColumn;
		private global::System.Data.DataColumn mModifiedOnColumn;
		private global::System.Data.DataColumn mRowVersionColumn;
		private global::System.Data.DataColumn mNctsDeclarationHeaderIDColumn;

        /// <summary>
        /// Default constructor for an empty table. All setup comes from the base class and from the
        /// overrides below.
        /// </summary>
        public NctsUnloadingRemarksHeaderDataTable() :
        base() { }

        ///<summary>
        /// Serialization constructor.
        ///</summary>
        protected NctsUnloadingRemarksHeaderDataTable(
          SerializationInfo pInfo,
          StreamingContext pContext) :
            base(pInfo, pContext)
        {
        }

        /// <summary>
        /// Every row the table creates through its row builder becomes a
        /// NctsUnloadingRemarksHeader, which is why that class exposes a public constructor taking
        /// a DataRowBuilder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new NctsUnloadingRemarksHeader(pRowBuilder);
        }
        
        /// <summary>
        /// The custom row Type for this DataTable.
        /// </summary>
        protected override Type GetRowType() {
            // Must name the same class that NewRowFromBuilder constructs, so that the reported row
            // type matches the rows actually created.
            return typeof(NctsUnloadingRemarksHeader);
        }
        
        public override string DataSourceKeyName
        {
            // A fixed key naming the data source this table belongs to; every instance reports the
            // same value.
            get { return "default"; }
        }

        #region Column Properties

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> NctsUnloadingRemarksHeaderID.
        /// </summary>
        public global::System.Data.DataColumn NctsUnloadingRemarksHeaderIDColumn
        {
            get {
                // Once the field holds a column, later reads return it directly and GetColumn is
                // not called again for this property.
                if (this.mNctsUnloadingRemarksHeaderIDColumn != null) {
                    return this.mNctsUnloadingRemarksHeaderIDColumn;
                }
                // The name string here matches the one used in CreateTableMappingInfo and in
                // InitColumnProperties, so renaming the column means changing all three places.
                this.mNctsUnloadingRemarksHeaderIDColumn = base.GetColumn("NctsUnloadingRemarksHeaderID", true);
                return this.mNctsUnloadingRemarksHeaderIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> NctsMovementID.
        /// </summary>
        public global::System.Data.DataColumn NctsMovementIDColumn
        {
            get {
                if (this.mNctsMovementIDColumn != null) {
                    return this.mNctsMovementIDColumn;
                }
                // Each header row belongs to one movement; the header's Create and SenderBadgeCode
                // both go through that movement.
                this.mNctsMovementIDColumn = base.GetColumn("NctsMovementID", true);
                return this.mNctsMovementIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> NationalityOfMeansOfTransportAtDepartureID.
        /// </summary>
        public global::System.Data.DataColumn NationalityOfMeansOfTransportAtDepartureIDColumn
        {
            get {
                if (this.mNationalityOfMeansOfTransportAtDepartureIDColumn != null) {
                    return this.mNationalityOfMeansOfTransportAtDepartureIDColumn;
                }
                this.mNationalityOfMeansOfTransportAtDepartureIDColumn = base.GetColumn("NationalityOfMeansOfTransportAtDepartureID", true);
                return this.mNationalityOfMeansOfTransportAtDepartureIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> PresentationCustomsOfficeID.
        /// </summary>
        public global::System.Data.DataColumn PresentationCustomsOfficeIDColumn
        {
            get {
                if (this.mPresentationCustomsOfficeIDColumn != null) {
                    return this.mPresentationCustomsOfficeIDColumn;
                }
                this.mPresentationCustomsOfficeIDColumn = base.GetColumn("PresentationCustomsOfficeID", true);
                return this.mPresentationCustomsOfficeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> DestinationTraderID.
        /// </summary>
        public global::System.Data.DataColumn DestinationTraderIDColumn
        {
            get {
                if (this.mDestinationTraderIDColumn != null) {
                    return this.mDestinationTraderIDColumn;
                }
                this.mDestinationTraderIDColumn = base.GetColumn("DestinationTraderID", true);
                return this.mDestinationTraderIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> IdentityOfMeansOfTransportAtDeparture.
        /// </summary>
        public global::System.Data.DataColumn IdentityOfMeansOfTransportAtDepartureColumn
        {
            get {
                if (this.mIdentityOfMeansOfTransportAtDepartureColumn != null) {
                    return this.mIdentityOfMeansOfTransportAtDepartureColumn;
                }
                this.mIdentityOfMeansOfTransportAtDepartureColumn = base.GetColumn("IdentityOfMeansOfTransportAtDeparture", true);
                return this.mIdentityOfMeansOfTransportAtDepartureColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> TotalNumberOfItems.
        /// </summary>
        public global::System.Data.DataColumn TotalNumberOfItemsColumn
        {
            get {
                if (this.mTotalNumberOfItemsColumn != null) {
                    return this.mTotalNumberOfItemsColumn;
                }
                this.mTotalNumberOfItemsColumn = base.GetColumn("TotalNumberOfItems", true);
                return this.mTotalNumberOfItemsColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> TotalNumberOfPackages.
        /// </summary>
        public global::System.Data.DataColumn TotalNumberOfPackagesColumn
        {
            get {
                if (this.mTotalNumberOfPackagesColumn != null) {
                    return this.mTotalNumberOfPackagesColumn;
                }
                this.mTotalNumberOfPackagesColumn = base.GetColumn("TotalNumberOfPackages", true);
                return this.mTotalNumberOfPackagesColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> TotalGrossMass.
        /// </summary>
        public global::System.Data.DataColumn TotalGrossMassColumn
        {
            get {
                if (this.mTotalGrossMassColumn != null) {
                    return this.mTotalGrossMassColumn;
                }
                this.mTotalGrossMassColumn = base.GetColumn("TotalGrossMass", true);
                return this.mTotalGrossMassColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> StateOfSeals.
        /// </summary>
        public global::System.Data.DataColumn StateOfSealsColumn
        {
            get {
                if (this.mStateOfSealsColumn != null) {
                    return this.mStateOfSealsColumn;
                }
                this.mStateOfSealsColumn = base.GetColumn("StateOfSeals", true);
                return this.mStateOfSealsColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> UnloadingRemarks.
        /// </summary>
        public global::System.Data.DataColumn UnloadingRemarksColumn
        {
            get {
                if (this.mUnloadingRemarksColumn != null) {
                    return this.mUnloadingRemarksColumn;
                }
                this.mUnloadingRemarksColumn = base.GetColumn("UnloadingRemarks", true);
                return this.mUnloadingRemarksColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> UnloadingCompletion.
        /// </summary>
        public global::System.Data.DataColumn UnloadingCompletionColumn
        {
            get {
                if (this.mUnloadingCompletionColumn != null) {
                    return this.mUnloadingCompletionColumn;
                }
                this.mUnloadingCompletionColumn = base.GetColumn("UnloadingCompletion", true);
                return this.mUnloadingCompletionColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> Conform.
        /// </summary>
        public global::System.Data.DataColumn ConformColumn
        {
            get {
                if (this.mConformColumn != null) {
                    return this.mConformColumn;
                }
                this.mConformColumn = base.GetColumn("Conform", true);
                return this.mConformColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> UnloadingDate.
        /// </summary>
        public global::System.Data.DataColumn UnloadingDateColumn
        {
            get {
                if (this.mUnloadingDateColumn != null) {
                    return this.mUnloadingDateColumn;
                }
                // The header class sets its UnloadingDate to the creation time in Create, and
                // rejects a value later than today in ValidateUnloadingDate.
                this.mUnloadingDateColumn = base.GetColumn("UnloadingDate", true);
                return this.mUnloadingDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> CreatedBy.
        /// </summary>
        public global::System.Data.DataColumn CreatedByColumn
        {
            get {
                if (this.mCreatedByColumn != null) {
                    return this.mCreatedByColumn;
                }
                this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> CreatedOn.
        /// </summary>
        public global::System.Data.DataColumn CreatedOnColumn
        {
            get {
                if (this.mCreatedOnColumn != null) {
                    return this.mCreatedOnColumn;
                }
                // The header's Create writes one DateTime.Now value to both CreatedOn and
                // ModifiedOn, so the two start out equal for a new row.
                this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> ModifiedBy.
        /// </summary>
        public global::System.Data.DataColumn ModifiedByColumn
        {
            get {
                if (this.mModifiedByColumn != null) {
                    return this.mModifiedByColumn;
                }
                this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> ModifiedOn.
        /// </summary>
        public global::System.Data.DataColumn ModifiedOnColumn
        {
            get {
                if (this.mModifiedOnColumn != null) {
                    return this.mModifiedOnColumn;
                }
                // Stays equal to CreatedOn for a new header until something else writes a later
                // modification time.
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> RowVersion.
        /// </summary>
        public global::System.Data.DataColumn RowVersionColumn
        {
            get {
                if (this.mRowVersionColumn != null) {
                    return this.mRowVersionColumn;
                }
                // RowVersion gets no special handling in this class; it is looked up, mapped and
                // captioned like every other column.
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> NctsDeclarationHeaderID.
        /// </summary>
        public global::System.Data.DataColumn NctsDeclarationHeaderIDColumn
        {
            get {
                if (this.mNctsDeclarationHeaderIDColumn != null) {
                    return this.mNctsDeclarationHeaderIDColumn;
                }
                // The header's Create fills this from the movement's first non-deleted
                // declaration.
                this.mNctsDeclarationHeaderIDColumn = base.GetColumn("NctsDeclarationHeaderID", true);
                return this.mNctsDeclarationHeaderIDColumn;
            }
        }

        #endregion
        /// <summary>
        /// Creates the table mapping info with the source table and its column mappings.
        /// </summary>        
        protected override TableMappingInfo CreateTableMappingInfo()
		{
            // The mapping info is built for this table instance; the owner name and the table name
            // set next together identify the source table.
            RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
            mi.SourceOwnerName = @"Ncts";
            mi.SourceTableName = @"NctsUnloadingRemarksHeader";
            mi.ConcurrencyColumnName = "";
            // The value is an asterisk, the usual wildcard for all columns, rather than a list of
            // column names.
            mi.SourceColumnNames = "*";
			
            DataColumnMappingCollection mappings = mi.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the twenty pairs added below, whatever the collection
            // held when the mapping info was created, so no mapping appears twice.
            mappings.Clear();
            // Each pair maps a source column to a table column of the same name, so names coming
            // from the source need no translation. A renamed column has to change here, in its
            // column property and in InitColumnProperties.
            mappings.Add("NctsUnloadingRemarksHeaderID","NctsUnloadingRemarksHeaderID");
			mappings.Add("NctsMovementID","NctsMovementID");
			mappings.Add("NationalityOfMeansOfTransportAtDepartureID","NationalityOfMeansOfTransportAtDepartureID");
			mappings.Add("PresentationCustomsOfficeID","PresentationCustomsOfficeID");
			mappings.Add("DestinationTraderID","DestinationTraderID");
			mappings.Add("IdentityOfMeansOfTransportAtDeparture","IdentityOfMeansOfTransportAtDeparture");
			mappings.Add("TotalNumberOfItems","TotalNumberOfItems");
			mappings.Add("TotalNumberOfPackages","TotalNumberOfPackages");
			mappings.Add("TotalGrossMass","TotalGrossMass");
			mappings.Add("StateOfSeals","StateOfSeals");
			mappings.Add("UnloadingRemarks","UnloadingRemarks");
			mappings.Add("UnloadingCompletion","UnloadingCompletion");
			mappings.Add("Conform","Conform");
			mappings.Add("UnloadingDate","UnloadingDate");
			mappings.Add("CreatedBy","CreatedBy");
			mappings.Add("CreatedOn","CreatedOn");
			mappings.Add("ModifiedBy","ModifiedBy");
			mappings.Add("ModifiedOn","ModifiedOn");
			mappings.Add("RowVersion","RowVersion");	
			// NctsDeclarationHeaderID comes last in every list in this class (fields, properties,
			// mappings and captions), so the twenty entries line up one for one across them.
			mappings.Add("NctsDeclarationHeaderID","NctsDeclarationHeaderID");	
 
            // The finished mapping info goes back to the base class, which owns it from here on.
            return mi;
        }

        /// <summary>
        /// Updates table mapping info with any property (ColumnMappings, PrimaryKey columns, etc)
        /// changes that were made at runtime.
        /// </summary>        
        protected override void UpdateTableMappingInfo()
        {
            // Only the base behaviour runs; this class adds no handling of its own for mapping
            // changes made at runtime.
            base.UpdateTableMappingInfo();
        }

		
		/// <summary>
        /// Inits column properties like Caption.
        /// </summary>		
		
        public override void InitColumnProperties()
		{
			// The base initialisation runs first, so the captions set below are the ones left on
			// the columns afterwards.
			base.InitColumnProperties();
            // Each caption equals its column name. Reading each column property here also fills
            // its cached field, so after this call every backing field is set, unless GetColumn
            // returned null for one of them.
            this.NctsUnloadingRemarksHeaderIDColumn.Caption = "NctsUnloadingRemarksHeaderID";
			this.NctsMovementIDColumn.Caption = "NctsMovementID";
			this.NationalityOfMeansOfTransportAtDepartureIDColumn.Caption = "NationalityOfMeansOfTransportAtDepartureID";
			this.PresentationCustomsOfficeIDColumn.Caption = "PresentationCustomsOfficeID";
			this.DestinationTraderIDColumn.Caption = "DestinationTraderID";
			this.IdentityOfMeansOfTransportAtDepartureColumn.Caption = "IdentityOfMeansOfTransportAtDeparture";
			this.TotalNumberOfItemsColumn.Caption = "TotalNumberOfItems";
			this.TotalNumberOfPackagesColumn.Caption = "TotalNumberOfPackages";
			this.TotalGrossMassColumn.Caption = "TotalGrossMass";
			this.StateOfSealsColumn.Caption = "StateOfSeals";
			this.UnloadingRemarksColumn.Caption = "UnloadingRemarks";
			this.UnloadingCompletionColumn.Caption = "UnloadingCompletion";
			this.ConformColumn.Caption = "Conform";
			this.UnloadingDateColumn.Caption = "UnloadingDate";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.RowVersionColumn.Caption = "RowVersion";
			// This is the twentieth and last caption, matching the final field and mapping, so
			// every column declared in this class ends up with a caption.
			this.NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
        }

    }	
}
