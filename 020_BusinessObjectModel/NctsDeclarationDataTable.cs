namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Data.Common;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Represents a data table which extends the EntityTable class
	/// allowing it to be made strongly typed.</summary>
	/// <remarks>
	/// The typed table allows for strongly typed references to the underlying
	/// columns. This inheritance also adds additional properties to the TableMappingInfo
	/// object which is used to map entity property names to column names and data soures
	/// at runtime. </remarks>
	[Serializable]
    [BindingBrowsable(false)]
	public class NctsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		private DataColumn mNctsDeclarationIDColumn;
		private DataColumn mNctsDeclarationTypeIDColumn;
		private DataColumn mNctsDeclarationStatusIDColumn;
		private DataColumn mNctsMovementIDColumn;
		private DataColumn mDeclarantTradersIdentityColumn;
		private DataColumn mIsLockedColumn;
		private DataColumn mIsDeletedColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mNctsDeclarationStatusDescriptionColumn;


		/// <summary>
		/// Constructor</summary>
		public NctsDeclarationDataTable() { }

		/// <summary>
		/// Serialization constructor</summary>
		protected NctsDeclarationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext) {
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsDeclaration(pRowBuilder);
		}

		protected override System.Type GetRowType() {
			return typeof(NctsDeclaration);
		}

		/// <summary>
		/// PersistenceManager can use this value to resolve the physical data source when
		/// utilizing the WithDataSourceKeyNames queyr extension method.</summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		///<summary>
		/// Returns the NctsDeclarationID column definition.</summary>
		public DataColumn NctsDeclarationIDColumn {
			get {
				if (mNctsDeclarationIDColumn != null) return mNctsDeclarationIDColumn;
				mNctsDeclarationIDColumn = base.GetColumn("NctsDeclarationID", true);
        		return mNctsDeclarationIDColumn;
			}
		}

		///<summary>
		/// Returns the NctsDeclarationTypeID column definition.</summary>
		public DataColumn NctsDeclarationTypeIDColumn {
			get {
				if (mNctsDeclarationTypeIDColumn != null) return mNctsDeclarationTypeIDColumn;
				mNctsDeclarationTypeIDColumn = base.GetColumn("NctsDeclarationTypeID", true);
        		return mNctsDeclarationTypeIDColumn;
			}
		}

		///<summary>
		/// Returns the NctsDeclarationStatusID column definition.</summary>
		public DataColumn NctsDeclarationStatusIDColumn {
			get {
				if (mNctsDeclarationStatusIDColumn != null) return mNctsDeclarationStatusIDColumn;
				mNctsDeclarationStatusIDColumn = base.GetColumn("NctsDeclarationStatusID", true);
        		return mNctsDeclarationStatusIDColumn;
			}
		}

		///<summary>
		/// Returns the NctsMovementID column definition.</summary>
		public DataColumn NctsMovementIDColumn {
			get {
				if (mNctsMovementIDColumn != null) return mNctsMovementIDColumn;
				mNctsMovementIDColumn = base.GetColumn("NctsMovementID", true);
        		return mNctsMovementIDColumn;
			}
		}

		///<summary>
		/// Returns the DeclarantTradersIdentity column definition.</summary>
		public DataColumn DeclarantTradersIdentityColumn {
			get {
				if (mDeclarantTradersIdentityColumn != null) return mDeclarantTradersIdentityColumn;
				mDeclarantTradersIdentityColumn = base.GetColumn("DeclarantTradersIdentity", true);
        		return mDeclarantTradersIdentityColumn;
			}
		}

		///<summary>
		/// Returns the IsLocked column definition.</summary>
		public DataColumn IsLockedColumn {
			get {
				if (mIsLockedColumn != null) return mIsLockedColumn;
				mIsLockedColumn = base.GetColumn("IsLocked", true);
        		return mIsLockedColumn;
			}
		}

		///<summary>
		/// Returns the IsDeleted column definition.</summary>
		public DataColumn IsDeletedColumn {
			get {
				if (mIsDeletedColumn != null) return mIsDeletedColumn;
				mIsDeletedColumn = base.GetColumn("IsDeleted", true);
        		return mIsDeletedColumn;
			}
		}

		///<summary>
		/// Returns the CreatedOn column definition.</summary>
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) return mCreatedOnColumn;
				mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        		return mCreatedOnColumn;
			}
		}

		///<summary>
		/// Returns the CreatedBy column definition.</summary>
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) return mCreatedByColumn;
				mCreatedByColumn = base.GetColumn("CreatedBy", true);
        		return mCreatedByColumn;
			}
		}

		///<summary>
		/// Returns the ModifiedOn column definition.</summary>
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        		return mModifiedOnColumn;
			}
		}

		///<summary>
		/// Returns the ModifiedBy column definition.</summary>
		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) return mModifiedByColumn;
				mModifiedByColumn = base.GetColumn("ModifiedBy", true);
        		return mModifiedByColumn;
			}
		}

		///<summary>
		/// Returns the RowVersion column definition.</summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = base.GetColumn("RowVersion", true);
        		return mRowVersionColumn;
			}
		}

		///<summary>
		/// Returns the NctsDeclarationStatusDescription column definition.</summary>
		public DataColumn NctsDeclarationStatusDescriptionColumn {
			get {
				if (mNctsDeclarationStatusDescriptionColumn != null) return mNctsDeclarationStatusDescriptionColumn;
				mNctsDeclarationStatusDescriptionColumn = base.GetColumn("NctsDeclarationStatusDescription", true);
        		return mNctsDeclarationStatusDescriptionColumn;
			}
		}

		/// <summary>
		/// Creates the TableMapping object which defines the data source settings for this entity table.
		/// Called internally by PersistenceManager.MetadataManager as needed.</summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tableMappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Ncts",
				SourceTableName = "NctsDeclaration",
                ConcurrencyColumnName = "RowVersion",
				SourceColumnNames = "*"
			};
			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("NctsDeclarationID", "NctsDeclarationID");
			columnMappings.Add("NctsDeclarationTypeID", "NctsDeclarationTypeID");
			columnMappings.Add("NctsDeclarationStatusID", "NctsDeclarationStatusID");
			columnMappings.Add("NctsMovementID", "NctsMovementID");
			columnMappings.Add("DeclarantTradersIdentity", "DeclarantTradersIdentity");
			columnMappings.Add("IsLocked", "IsLocked");
			columnMappings.Add("IsDeleted", "IsDeleted");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			columnMappings.Add("NctsDeclarationStatusDescription", "NctsDeclarationStatusDescription");
			
			return tableMappingInfo;
		}

        /// <summary>
        /// Update table mapping.</summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            // Concurrency column custom update SQL expression
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

		/// <summary>
		/// Assigns the RDB data types and .NET mappings to the typed columns generated to this
		/// RDB DataTable. Called internally by PersistenceManager.MetadataManager as needed.</summary>
		/// <remarks>
		/// Each typed column in an Entity data table maps to a property on the associated
		/// entity object. The Caption of each column is set to the same value as caption
		/// to assure that the injected data source mapping and the .NET object mapping are
		/// the same. The extended properties Column.Caption refers to a property on the
		/// concrete entity type which the column data is associated with. By default
		/// This relationship is 1:1 and is auto-generated by the T4 designer.</remarks>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			
			NctsDeclarationIDColumn.Caption = "NctsDeclarationID";
			NctsDeclarationTypeIDColumn.Caption = "NctsDeclarationTypeID";
			NctsDeclarationStatusIDColumn.Caption = "NctsDeclarationStatusID";
			NctsMovementIDColumn.Caption = "NctsMovementID";
			DeclarantTradersIdentityColumn.Caption = "DeclarantTradersIdentity";
			IsLockedColumn.Caption = "IsLocked";
			IsDeletedColumn.Caption = "IsDeleted";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
			NctsDeclarationStatusDescriptionColumn.Caption = "NctsDeclarationStatusDescription";
		}
	}
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
