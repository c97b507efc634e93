/*
 * Binds the Ncts MovementGuarantee source table to a sealed typed row class and a typed DataTable.
 * The table creates MovementGuarantee rows from a DataRowBuilder and finds its ten DataColumn
 * objects by name on first use, caching them. It maps each column to the source column of the same
 * name and sets no concurrency column. Besides the key it holds three more ID columns, a Reference
 * column, creation and modification columns, and an IsDeleted column. InitColumnProperties sets
 * each caption to the column's name after the base setup has run.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
	using System.Data;
	using System.Data.SqlTypes;

	using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	[Serializable]
	public sealed class MovementGuarantee : MovementGuaranteeDataRow {
		/// <summary>
		/// Being private, this constructor can be reached only from inside the class or by
		/// reflection. It passes a null builder to the public constructor.
		/// </summary>
		private MovementGuarantee() : this(null) {}

		/// <summary>
		/// NewRowFromBuilder calls this constructor, and the builder is passed straight to the base
		/// row class.
		/// </summary>
		public MovementGuarantee(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

	}

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class MovementGuaranteeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		// Columns ...
		private DataColumn mMovementGuaranteeIDColumn;
		private DataColumn mNctsMovementIDColumn;
		private DataColumn mTransitGuaranteeIDColumn;
		private DataColumn mMovementGuaranteeStatusIDColumn;
		private DataColumn mReferenceColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mIsDeletedColumn;

		public MovementGuaranteeDataTable() {}

#region Constructors
		// Serialiation ctor
		protected MovementGuaranteeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
#endregion

#region Methods
		/// <summary>
		/// Creates a typed row from any DataRowBuilder object.
		/// </summary>
		/// <param name="rowBuilder">The DataRowBuilder to use to create the new MovementGuarantee object.</param>
		/// <returns>A new MovementGuarantee object.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// The object returned must match GetRowType; both name MovementGuarantee, the sealed
			// class above.
			return new MovementGuarantee(pRowBuilder);
		}

		/// <summary>
		/// Get the Type for the row objects in this table.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(MovementGuarantee);
		}
		#endregion

		#region Properties
		public override String DataSourceKeyName {
			// Every instance returns the same fixed data source key.
			get { return "default"; }
		}
		#endregion

#region Columns
		public DataColumn MovementGuaranteeIDColumn {
			get {
				// On first access the column is found by name and stored, and later accesses
				// return the stored object. A null result is not stored, so the column is looked
				// up again next time; the nine properties below follow the same pattern.
				if (null != mMovementGuaranteeIDColumn) return mMovementGuaranteeIDColumn;
				mMovementGuaranteeIDColumn = GetColumn("MovementGuaranteeID", true);
				return mMovementGuaranteeIDColumn;
			}
		}
		public DataColumn NctsMovementIDColumn {
			get {
				if (null != mNctsMovementIDColumn) return mNctsMovementIDColumn;
				mNctsMovementIDColumn = GetColumn("NctsMovementID", true);
				return mNctsMovementIDColumn;
			}
		}
		public DataColumn TransitGuaranteeIDColumn {
			get {
				if (null != mTransitGuaranteeIDColumn) return mTransitGuaranteeIDColumn;
				mTransitGuaranteeIDColumn = GetColumn("TransitGuaranteeID", true);
				return mTransitGuaranteeIDColumn;
			}
		}
		public DataColumn MovementGuaranteeStatusIDColumn {
			get {
				if (null != mMovementGuaranteeStatusIDColumn) return mMovementGuaranteeStatusIDColumn;
				mMovementGuaranteeStatusIDColumn = GetColumn("MovementGuaranteeStatusID", true);
				return mMovementGuaranteeStatusIDColumn;
			}
		}
		public DataColumn ReferenceColumn {
			get {
				if (null != mReferenceColumn) return mReferenceColumn;
				mReferenceColumn = GetColumn("Reference", true);
				return mReferenceColumn;
			}
		}
		public DataColumn CreatedOnColumn {
			get {
				if (null != mCreatedOnColumn) return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		public DataColumn CreatedByColumn {
			get {
				if (null != mCreatedByColumn) return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		public DataColumn ModifiedOnColumn {
			get {
				if (null != mModifiedOnColumn) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		public DataColumn ModifiedByColumn {
			get {
				if (null != mModifiedByColumn) return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		public DataColumn IsDeletedColumn {
			get {
				if (null != mIsDeletedColumn) return mIsDeletedColumn;
				mIsDeletedColumn = GetColumn("IsDeleted", true);
				return mIsDeletedColumn;
			}
		}
#endregion
		protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
            mi.SourceOwnerName = "Ncts";
            mi.SourceTableName = "MovementGuarantee";
			// The string is empty, so no concurrency column is named for this table.
			mi.ConcurrencyColumnName = "";
			mi.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection columnMappings = mi.TableMapping.ColumnMappings;
			// Clearing first makes the collection hold exactly the ten same-name mappings below.
			// Any DataTable column that should be mapped needs its own entry here.
			columnMappings.Clear();
			columnMappings.Add("MovementGuaranteeID", "MovementGuaranteeID");
			columnMappings.Add("NctsMovementID", "NctsMovementID");
			columnMappings.Add("TransitGuaranteeID", "TransitGuaranteeID");
			columnMappings.Add("MovementGuaranteeStatusID", "MovementGuaranteeStatusID");
			columnMappings.Add("Reference", "Reference");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("IsDeleted", "IsDeleted");
            return mi;
		}

		protected override void UpdateTableMappingInfo() {
			// This only calls the base method and adds no table-specific change.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base setup runs first, and then each caption is set to its column name. Reading each
			// property also fills its cached field, so after this call all ten fields are set
			// unless a lookup returned null.
			base.InitColumnProperties();
        	MovementGuaranteeIDColumn.Caption = "MovementGuaranteeID";
			NctsMovementIDColumn.Caption = "NctsMovementID";
			TransitGuaranteeIDColumn.Caption = "TransitGuaranteeID";
			MovementGuaranteeStatusIDColumn.Caption = "MovementGuaranteeStatusID";
			ReferenceColumn.Caption = "Reference";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			IsDeletedColumn.Caption = "IsDeleted";
		}
	}
}
