/*
 * Defines the business object for one seal entry under an NCTS unloading-remarks header, along
 * with its typed DataTable and the abstract row base that exposes its columns. The table class
 * resolves and caches its three DataColumns on first use, builds rows of the sealed
 * NctsUnloadingRemarksSeal type, and maps the Ncts.NctsUnloadingRemarksSeal source table column
 * for column. The row base reaches those columns through TypedTable. Each data and relation
 * property tries GetInterceptor or SetInterceptor first and falls back to a private Impl method.
 * New seals come from Create, which places the entity in its header's PersistenceManager and then
 * links it to that header.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Omu.ValueInjecter;
using Newtonsoft.Json;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Sealed CYRETIXBusinessObject class for NctsUnloadingRemarksSeal
    /// Source Table(s): NctsUnloadingRemarksSeal
    /// </summary>
    [Serializable()]
    public sealed class NctsUnloadingRemarksSeal : NctsUnloadingRemarksSealDataRow {
		/// <summary>
		/// The parameterless constructor chains to the builder constructor with a null builder;
		/// because it is private, outside code cannot call it.
		/// </summary>
		private NctsUnloadingRemarksSeal() : this(null) { }
        public NctsUnloadingRemarksSeal( DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		//Factory method for creating business object in the header's PersistenceManager

		internal static NctsUnloadingRemarksSeal Create(NctsUnloadingRemarksHeader unloadingRemarksHeader) {

			// The entity is created in the header's PersistenceManager, so seal and header share
			// one manager; a null header throws NullReferenceException here, before anything is
			// created.
			NctsUnloadingRemarksSeal entity = CYRETIXBusinessObject.Create<NctsUnloadingRemarksSeal>(unloadingRemarksHeader.PersistenceManager);
			// Assigning through the relation setter copies the header's key into
			// NctsUnloadingRemarksHeaderID and raises PropertyChanged, so the returned seal is
			// already linked to its header.
			entity.NctsUnloadingRemarksHeader = unloadingRemarksHeader;
			return entity;
		}
	}
    /// <summary>
    /// CYRETIX generated class for NctsUnloadingRemarksSeal table.
    /// Source Table(s): NctsUnloadingRemarksSeal
    /// All source tables explicitly Excluded.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class NctsUnloadingRemarksSealDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        //Fields

		private DataColumn mNctsUnloadingRemarksSealsIDColumn;
		/// <summary>
		/// Like the ID field above, these fields hold column lookups cached by the properties
		/// further down; null means the lookup has not yet succeeded.
		/// </summary>
		private DataColumn mNctsUnloadingRemarksHeaderIDColumn;
		private DataColumn mSealNumberColumn;

		
		public NctsUnloadingRemarksSealDataTable() : base()  { }

		/// <summary>
		/// Deserialization constructor for the [Serializable] DataTable; it leaves the column
		/// caches null, so they are resolved again on first access.
		/// </summary>
		protected NctsUnloadingRemarksSealDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)  { }

		/// <summary>
		/// DataTable calls this for each new row, so every row in this table is an
		/// NctsUnloadingRemarksSeal; GetRowType must name the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsUnloadingRemarksSeal(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(NctsUnloadingRemarksSeal);
		}

		/// <summary>
		/// Returns a fixed data source key rather than one chosen per instance.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		public DataColumn NctsUnloadingRemarksSealsIDColumn {
			get {
				// Returns the cached column when present, otherwise looks it up with GetColumn and
				// stores it; a null result is not cached, so the next call looks it up again.
				if (mNctsUnloadingRemarksSealsIDColumn != null) {
					return mNctsUnloadingRemarksSealsIDColumn;
				}

				mNctsUnloadingRemarksSealsIDColumn = GetColumn("NctsUnloadingRemarksSealsID", true);
				return mNctsUnloadingRemarksSealsIDColumn;
			}
		}

		public DataColumn NctsUnloadingRemarksHeaderIDColumn {
			get {
				if (mNctsUnloadingRemarksHeaderIDColumn != null) {
					return mNctsUnloadingRemarksHeaderIDColumn;
				}

				mNctsUnloadingRemarksHeaderIDColumn = GetColumn("NctsUnloadingRemarksHeaderID", true);
				return mNctsUnloadingRemarksHeaderIDColumn;
			}
		}

		public DataColumn SealNumberColumn {
			get {
				if (mSealNumberColumn != null) {
					return mSealNumberColumn;
				}

				mSealNumberColumn = GetColumn("SealNumber", true);
				return mSealNumberColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {

			var mappingInfo = new RdbTableMappingInfo(this);

			mappingInfo.SourceOwnerName = "Ncts";
			mappingInfo.SourceTableName = "NctsUnloadingRemarksSeal";
            mappingInfo.ConcurrencyColumnName = "";
			mappingInfo.SourceColumnNames = @"*";
			DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves exactly the three entries added below, each pairing a source
			// column with the DataTable column of the same name.
			mappings.Clear();
            mappings.Add("NctsUnloadingRemarksSealsID", "NctsUnloadingRemarksSealsID");
            mappings.Add("NctsUnloadingRemarksHeaderID", "NctsUnloadingRemarksHeaderID");
            mappings.Add("SealNumber", "SealNumber");
			return mappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			// Defers entirely to the base implementation and adds nothing table-specific.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base setup runs first; reading each column property here also fills its cache, and
			// each caption is set equal to the column name.
			base.InitColumnProperties();
			this.NctsUnloadingRemarksSealsIDColumn.Caption = "NctsUnloadingRemarksSealsID";
			this.NctsUnloadingRemarksHeaderIDColumn.Caption = "NctsUnloadingRemarksHeaderID";
			this.SealNumberColumn.Caption = "SealNumber";
		}
	}
	
    /// <summary>
    /// Abstract DataRow class for NctsUnloadingRemarksSeal table. All source tables are explicitly Excluded.
    /// </summary>
    [Serializable()]
    public abstract class NctsUnloadingRemarksSealDataRow : CYRETIXBusinessObject, IRdbEntity {
        protected NctsUnloadingRemarksSealDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsUnloadingRemarksSealDataTable TypedTable {
			get {
				// The cast throws InvalidCastException if the row belongs to a table of any other
				// type.
				return ((NctsUnloadingRemarksSealDataTable)(this.Table));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(NctsUnloadingRemarksSealDataTable);
		}

        #region DataSource Members

		/// <summary>
		/// Both data source members are virtual so a derived row type can override them; this class
		/// returns constants.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#endregion

		#region Parent Relation Properties

		#region NctsUnloadingRemarksHeader (One Cardinality)

		/// <summary>
		/// Gets the value for the NctsUnloadingRemarksHeader parent relation based on the NctsUnloadingRemarksSeal_NctsUnloadingRemarksHeaderID foreign key constraint.
		/// </summary>
		///<relationinfo lazy="true">
		///<relation name="NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal" kind="ForeignKeyConstraint" query="SingleWhereParent"><column name="NctsUnloadingRemarksSeal.NctsUnloadingRemarksHeaderID" target="NctsUnloadingRemarksHeader.NctsUnloadingRemarksHeaderID"/><foreignkey source="NctsUnloadingRemarksHeader" target="NctsUnloadingRemarksSeal"/></relation></relationinfo>
		[RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal", QueryDirection.ParentQuery)]
		public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
			get {
			    NctsUnloadingRemarksHeader propertyValue;
                // When the interceptor reports that it handled the read, its value wins; otherwise
                // the parent is resolved by GetNctsUnloadingRemarksHeaderImpl.
                if (GetInterceptor("NctsUnloadingRemarksHeader", GetNctsUnloadingRemarksHeaderImpl, out propertyValue)) {
                    return propertyValue;
			    }
				return GetNctsUnloadingRemarksHeaderImpl();
			}
			set {
                // SetInterceptor returns false when it did not handle the write, and the Impl then
                // runs directly so the key column is still set.
                if (!SetInterceptor("NctsUnloadingRemarksHeader", value, SetNctsUnloadingRemarksHeaderImpl)) {
                    SetNctsUnloadingRemarksHeaderImpl(value);
                }
			}
		}

		private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
				// Resolves the parent through the header-to-seal relation, using the manager's
				// default query strategy.
				return GetParent<NctsUnloadingRemarksHeader>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsUnloadingRemarksHeaderImpl(NctsUnloadingRemarksHeader value) {
			// A null header clears the foreign key with SetNull; otherwise the key is copied from
			// the header's NctsUnloadingRemarksHeaderID column. PropertyChanged fires in both
			// cases and is named for the relation, not the key column.
			if (value == null) 
				SetNull(NctsUnloadingRemarksHeaderIDColumn);
			else
				SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value, value.NctsUnloadingRemarksHeaderIDColumn);
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsUnloadingRemarksHeader"));
		}

        #endregion

		#endregion

        #region Columns Region

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsUnloadingRemarksSealsIDColumn {
			get {
				// Row-level column accessors delegate to TypedTable, so every row shares the
				// table's cached DataColumn.
				return TypedTable.NctsUnloadingRemarksSealsIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksSealsID {
			get {
			    Guid propertyValue;
                // The seal ID has only a getter, so this class offers no way to assign it.
                if (GetInterceptor("NctsUnloadingRemarksSealsID", GetNctsUnloadingRemarksSealsIDImpl, out propertyValue)) {
                    return propertyValue;
			    }
				return GetNctsUnloadingRemarksSealsIDImpl();
			}
		}

		private Guid GetNctsUnloadingRemarksSealsIDImpl() {
			return (Guid)(this.GetColumnValue(NctsUnloadingRemarksSealsIDColumn, typeof(Guid), false)); 
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsUnloadingRemarksHeaderIDColumn {
			get {
				return TypedTable.NctsUnloadingRemarksHeaderIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksHeaderID {
			get {
			    Guid propertyValue;
                if (GetInterceptor("NctsUnloadingRemarksHeaderID", GetNctsUnloadingRemarksHeaderIDImpl, out propertyValue)) {
                    return propertyValue;
			    }
				return GetNctsUnloadingRemarksHeaderIDImpl();
			}
			set {
                // Setting the key directly skips the relation setter, including its
                // PropertyChanged call for NctsUnloadingRemarksHeader.
                if (!SetInterceptor("NctsUnloadingRemarksHeaderID", value, SetNctsUnloadingRemarksHeaderIDImpl)) {
                    SetNctsUnloadingRemarksHeaderIDImpl(value);
                }
			}
		}

		private Guid GetNctsUnloadingRemarksHeaderIDImpl() {
			return (Guid)(this.GetColumnValue(NctsUnloadingRemarksHeaderIDColumn, typeof(Guid), false)); 
		}

		private void SetNctsUnloadingRemarksHeaderIDImpl(Guid value) {
			SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value); 
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SealNumberColumn {
			get {
				return TypedTable.SealNumberColumn;
			}
		}

		/// <summary>
		/// MaxTextLength declares a 20-character limit; the setter below does not check the length
		/// itself.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string SealNumber {
			get {
			    string propertyValue;
                if (GetInterceptor("SealNumber", GetSealNumberImpl, out propertyValue)) {
                    return propertyValue;
			    }
				return GetSealNumberImpl();
			}
			set {
                if (!SetInterceptor("SealNumber", value, SetSealNumberImpl)) {
                    SetSealNumberImpl(value);
                }
			}
		}

		private string GetSealNumberImpl() {
			return (string)(this.GetColumnValue(SealNumberColumn, typeof(string), false)); 
		}

		private void SetSealNumberImpl(string value) {
			SetColumnValue(SealNumberColumn, value); 
		}
        #endregion

        #region EntityColumn Struct
		/// <summary>
		/// Static column descriptors for the entity type. The ID entry differs from the HeaderID
		/// entry only in its name and fifth argument, and all three entries are ReadWrite.
		/// </summary>
		public static readonly EntityColumn NctsUnloadingRemarksSealsIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksSeal), "NctsUnloadingRemarksSealsID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NctsUnloadingRemarksHeaderIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksSeal), "NctsUnloadingRemarksHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SealNumberEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksSeal), "SealNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion

	}

}
