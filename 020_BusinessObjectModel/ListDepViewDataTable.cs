/*
 * Exposes the Dep schema's ListDepView as a typed DataTable whose rows are built as ListDepView
 * objects and whose columns can be reached through named properties. Each of the 24 column
 * properties looks its DataColumn up by name through the base table on first read and keeps it in
 * a matching private field for later reads. CreateTableMappingInfo gives the persistence layer the
 * owner and source names plus one same-name pair per column. InitColumnProperties runs the base
 * setup and then gives each column a caption equal to its own name. Because it reads every column
 * property, it also fills every column cache.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// <para>ListDepView</para>
	/// <para>Represents view ListDepView in schema Dep.</para>
	/// </summary>
	/// <remarks>
	/// This class was generated from the <i>FensaFen EntityModel Designer</i>.&#160;
	/// </remarks>
	[BindingBrowsable(false)]
	[Serializable()]
	public class ListDepViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		/// <summary>
		/// Each of these 24 fields caches one DataColumn and stays null until its property is first
		/// read. The property then fills it from base.GetColumn and returns the stored column on
		/// every later read.
		/// </summary>
		private System.Data.DataColumn mDepHeaderIDColumn;
		private System.Data.DataColumn mDepLocationColumn;
		private System.Data.DataColumn mJobReferenceColumn;
		private System.Data.DataColumn mDeclarationUcrColumn;
		private System.Data.DataColumn mDeclarationUcrPartNumberColumn;
		private System.Data.DataColumn mArrivalDateTimeColumn;
		private System.Data.DataColumn mStatusOfEntryColumn;
		private System.Data.DataColumn mIcsColumn;
		private System.Data.DataColumn mCustomsStatusCodeColumn;
		private System.Data.DataColumn mStatusDateTimeColumn;
		private System.Data.DataColumn mStateColumn;
		private System.Data.DataColumn mDestinationDateTimeColumn;
		private System.Data.DataColumn mDestinationPortColumn;
		private System.Data.DataColumn mDestinationShedColumn;
		private System.Data.DataColumn mTransportIdentityColumn;
		private System.Data.DataColumn mTransportModeDescriptionColumn;
		private System.Data.DataColumn mTransportNationalityColumn;
		private System.Data.DataColumn mCustomsStatusColumn;
		private System.Data.DataColumn mIsDeletedColumn;
		private System.Data.DataColumn mDepStateIDColumn;
		private System.Data.DataColumn mCreatedByColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mModifiedByColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ListDepViewDataTable() {
		}
		
		/// <summary>
		/// Constructor used during serialization.
		/// </summary>
		/// <param name="pInfo">pInfo</param>
		/// <param name="pContext">pContext</param>
		protected ListDepViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		/// <summary>
		/// NewRowFromBuilder
		/// </summary>
		/// <param name="pRowBuilder">pRowBuilder</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// DataTable calls this hook whenever it needs a new row, so rows created through this
			// table are ListDepView instances rather than plain DataRow objects.
			return new ListDepView(pRowBuilder);
		}
		
		/// <summary>
		/// GetRowType
		/// </summary>
		protected override System.Type GetRowType() {
			// This must name the same type that NewRowFromBuilder creates, because DataTable uses
			// the reported row type when it works with this table's rows.
			return typeof(ListDepView);
		}
		
		/// <summary>
		/// Gets DataSourceKeyName.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				// Every instance reports the fixed key "default", with no per-instance or
				// configured value.
				return "default";
			}
		}
		
		/// <summary>
		/// Gets DepHeaderID column.
		/// </summary>
		public System.Data.DataColumn DepHeaderIDColumn {
			get {
				// The null check makes the lookup run once. For example, the first read finds the
				// field null, calls GetColumn("DepHeaderID", true) and stores the result, and a
				// second read returns the stored column without calling the base again.
				if ((this.mDepHeaderIDColumn != null)) {
					return this.mDepHeaderIDColumn;
				}
				// The literal "DepHeaderID" is the same string used for this column in
				// CreateTableMappingInfo and InitColumnProperties. Renaming it here without
				// changing those leaves them referring to different names.
				this.mDepHeaderIDColumn = base.GetColumn("DepHeaderID", true);
				return this.mDepHeaderIDColumn;
			}
		}
		
		/// <summary>
		/// Gets DepLocation column.
		/// </summary>
		public System.Data.DataColumn DepLocationColumn {
			get {
				if ((this.mDepLocationColumn != null)) {
					return this.mDepLocationColumn;
				}
				this.mDepLocationColumn = base.GetColumn("DepLocation", true);
				return this.mDepLocationColumn;
			}
		}
		
		/// <summary>
		/// Gets JobReference column.
		/// </summary>
		public System.Data.DataColumn JobReferenceColumn {
			get {
				if ((this.mJobReferenceColumn != null)) {
					return this.mJobReferenceColumn;
				}
				// Same lazy pattern: the first read stores the column named "JobReference" and
				// later reads reuse it.
				this.mJobReferenceColumn = base.GetColumn("JobReference", true);
				return this.mJobReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets DeclarationUcr column.
		/// </summary>
		public System.Data.DataColumn DeclarationUcrColumn {
			get {
				if ((this.mDeclarationUcrColumn != null)) {
					return this.mDeclarationUcrColumn;
				}
				this.mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
				return this.mDeclarationUcrColumn;
			}
		}
		
		/// <summary>
		/// Gets DeclarationUcrPartNumber column.
		/// </summary>
		public System.Data.DataColumn DeclarationUcrPartNumberColumn {
			get {
				if ((this.mDeclarationUcrPartNumberColumn != null)) {
					return this.mDeclarationUcrPartNumberColumn;
				}
				// "DeclarationUcrPartNumber" is fetched as its own column, separate from the one
				// behind DeclarationUcrColumn, and it has its own cache field.
				this.mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
				return this.mDeclarationUcrPartNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets ArrivalDateTime column.
		/// </summary>
		public System.Data.DataColumn ArrivalDateTimeColumn {
			get {
				if ((this.mArrivalDateTimeColumn != null)) {
					return this.mArrivalDateTimeColumn;
				}
				this.mArrivalDateTimeColumn = base.GetColumn("ArrivalDateTime", true);
				return this.mArrivalDateTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets StatusOfEntry column.
		/// </summary>
		public System.Data.DataColumn StatusOfEntryColumn {
			get {
				if ((this.mStatusOfEntryColumn != null)) {
					return this.mStatusOfEntryColumn;
				}
				this.mStatusOfEntryColumn = base.GetColumn("StatusOfEntry", true);
				return this.mStatusOfEntryColumn;
			}
		}
		
		/// <summary>
		/// Gets Ics column.
		/// </summary>
		public System.Data.DataColumn IcsColumn {
			get {
				if ((this.mIcsColumn != null)) {
					return this.mIcsColumn;
				}
				// The short name "Ics" is passed to the base lookup exactly as written here and in
				// the mapping and caption code below.
				this.mIcsColumn = base.GetColumn("Ics", true);
				return this.mIcsColumn;
			}
		}
		
		/// <summary>
		/// Gets CustomsStatusCode column.
		/// </summary>
		public System.Data.DataColumn CustomsStatusCodeColumn {
			get {
				if ((this.mCustomsStatusCodeColumn != null)) {
					return this.mCustomsStatusCodeColumn;
				}
				// "CustomsStatusCode" and "CustomsStatus" are two different columns, each with its
				// own field, property, mapping pair and caption.
				this.mCustomsStatusCodeColumn = base.GetColumn("CustomsStatusCode", true);
				return this.mCustomsStatusCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets StatusDateTime column.
		/// </summary>
		public System.Data.DataColumn StatusDateTimeColumn {
			get {
				if ((this.mStatusDateTimeColumn != null)) {
					return this.mStatusDateTimeColumn;
				}
				this.mStatusDateTimeColumn = base.GetColumn("StatusDateTime", true);
				return this.mStatusDateTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets State column.
		/// </summary>
		public System.Data.DataColumn StateColumn {
			get {
				if ((this.mStateColumn != null)) {
					return this.mStateColumn;
				}
				// The column named "State" is looked up separately from the one named
				// "DepStateID", so each property caches a different DataColumn.
				this.mStateColumn = base.GetColumn("State", true);
				return this.mStateColumn;
			}
		}
		
		/// <summary>
		/// Gets DestinationDateTime column.
		/// </summary>
		public System.Data.DataColumn DestinationDateTimeColumn {
			get {
				if ((this.mDestinationDateTimeColumn != null)) {
					return this.mDestinationDateTimeColumn;
				}
				this.mDestinationDateTimeColumn = base.GetColumn("DestinationDateTime", true);
				return this.mDestinationDateTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets DestinationPort column.
		/// </summary>
		public System.Data.DataColumn DestinationPortColumn {
			get {
				if ((this.mDestinationPortColumn != null)) {
					return this.mDestinationPortColumn;
				}
				this.mDestinationPortColumn = base.GetColumn("DestinationPort", true);
				return this.mDestinationPortColumn;
			}
		}
		
		/// <summary>
		/// Gets DestinationShed column.
		/// </summary>
		public System.Data.DataColumn DestinationShedColumn {
			get {
				if ((this.mDestinationShedColumn != null)) {
					return this.mDestinationShedColumn;
				}
				// Once cached, this field holds the column even if the table's column collection
				// changes later, because the property only calls GetColumn while the field is
				// null.
				this.mDestinationShedColumn = base.GetColumn("DestinationShed", true);
				return this.mDestinationShedColumn;
			}
		}
		
		/// <summary>
		/// Gets TransportIdentity column.
		/// </summary>
		public System.Data.DataColumn TransportIdentityColumn {
			get {
				if ((this.mTransportIdentityColumn != null)) {
					return this.mTransportIdentityColumn;
				}
				this.mTransportIdentityColumn = base.GetColumn("TransportIdentity", true);
				return this.mTransportIdentityColumn;
			}
		}
		
		/// <summary>
		/// Gets TransportModeDescription column.
		/// </summary>
		public System.Data.DataColumn TransportModeDescriptionColumn {
			get {
				if ((this.mTransportModeDescriptionColumn != null)) {
					return this.mTransportModeDescriptionColumn;
				}
				// The first successful read stores the column and later reads return it from the
				// field.
				this.mTransportModeDescriptionColumn = base.GetColumn("TransportModeDescription", true);
				return this.mTransportModeDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets TransportNationality column.
		/// </summary>
		public System.Data.DataColumn TransportNationalityColumn {
			get {
				if ((this.mTransportNationalityColumn != null)) {
					return this.mTransportNationalityColumn;
				}
				this.mTransportNationalityColumn = base.GetColumn("TransportNationality", true);
				return this.mTransportNationalityColumn;
			}
		}
		
		/// <summary>
		/// Gets CustomsStatus column.
		/// </summary>
		public System.Data.DataColumn CustomsStatusColumn {
			get {
				if ((this.mCustomsStatusColumn != null)) {
					return this.mCustomsStatusColumn;
				}
				this.mCustomsStatusColumn = base.GetColumn("CustomsStatus", true);
				return this.mCustomsStatusColumn;
			}
		}
		
		/// <summary>
		/// Gets IsDeleted column.
		/// </summary>
		public System.Data.DataColumn IsDeletedColumn {
			get {
				if ((this.mIsDeletedColumn != null)) {
					return this.mIsDeletedColumn;
				}
				// "IsDeleted" is exposed like any other column here; this table adds no row
				// filtering of its own based on it.
				this.mIsDeletedColumn = base.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;
			}
		}
		
		/// <summary>
		/// Gets DepStateID column.
		/// </summary>
		public System.Data.DataColumn DepStateIDColumn {
			get {
				if ((this.mDepStateIDColumn != null)) {
					return this.mDepStateIDColumn;
				}
				this.mDepStateIDColumn = base.GetColumn("DepStateID", true);
				return this.mDepStateIDColumn;
			}
		}
		
		/// <summary>
		/// Gets CreatedBy column.
		/// </summary>
		public System.Data.DataColumn CreatedByColumn {
			get {
				if ((this.mCreatedByColumn != null)) {
					return this.mCreatedByColumn;
				}
				// The four audit columns (CreatedBy, CreatedOn, ModifiedBy, ModifiedOn) follow the
				// same lazy lookup as the rest and are also mapped and captioned like them.
				this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets CreatedOn column.
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn {
			get {
				if ((this.mCreatedOnColumn != null)) {
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets ModifiedBy column.
		/// </summary>
		public System.Data.DataColumn ModifiedByColumn {
			get {
				if ((this.mModifiedByColumn != null)) {
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets ModifiedOn column.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if ((this.mModifiedOnColumn != null)) {
					return this.mModifiedOnColumn;
				}
				// This is the last of the 24 column properties. A column added to the view would
				// need a field, a property like this one, a mapping pair and a caption line to
				// match the others.
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Get a new instance of <see cref="RdbTableMappingInfo" />.
		/// </summary>
		/// <returns>A <see cref="RdbTableMappingInfo" />.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			
			// The mapping info is created against this table instance, then filled with the view's
			// owner, source name and column pairs before it is returned.
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			// The owner "Dep" and the source name "ListDepView" together name the database object
			// this table reads from.
			info.SourceOwnerName = "Dep";
			info.SourceTableName = "ListDepView";
			info.ConcurrencyColumnName = "";
			// The source columns are given as "*", while the column mappings below still list
			// every column by name.
			info.SourceColumnNames = "*";
			// Specific mappings
			var specific = info.TableMapping.ColumnMappings;
			// Clearing first means the mapping list holds only the 24 pairs added below, whatever
			// entries the new mapping info started with.
			specific.Clear();
			// Each pair maps a source column to a table column of the same name. For example, the
			// source column "DepHeaderID" maps to the column that DepHeaderIDColumn looks up.
			specific.Add("DepHeaderID", "DepHeaderID");
			specific.Add("DepLocation", "DepLocation");
			specific.Add("JobReference", "JobReference");
			specific.Add("DeclarationUcr", "DeclarationUcr");
			specific.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
			specific.Add("ArrivalDateTime", "ArrivalDateTime");
			specific.Add("StatusOfEntry", "StatusOfEntry");
			specific.Add("Ics", "Ics");
			specific.Add("CustomsStatusCode", "CustomsStatusCode");
			specific.Add("StatusDateTime", "StatusDateTime");
			specific.Add("State", "State");
			specific.Add("DestinationDateTime", "DestinationDateTime");
			specific.Add("DestinationPort", "DestinationPort");
			specific.Add("DestinationShed", "DestinationShed");
			specific.Add("TransportIdentity", "TransportIdentity");
			specific.Add("TransportModeDescription", "TransportModeDescription");
			specific.Add("TransportNationality", "TransportNationality");
			specific.Add("CustomsStatus", "CustomsStatus");
			specific.Add("IsDeleted", "IsDeleted");
			specific.Add("DepStateID", "DepStateID");
			specific.Add("CreatedBy", "CreatedBy");
			specific.Add("CreatedOn", "CreatedOn");
			specific.Add("ModifiedBy", "ModifiedBy");
			specific.Add("ModifiedOn", "ModifiedOn");
			// The caller receives the filled RdbTableMappingInfo through the base TableMappingInfo
			// return type.
			return info;
		}
		
		/// <summary>
		/// Optional hook method for table mapping customization,
		/// called after default table mapping generated.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			// This override only delegates, so the mapping ends up the same as the base would
			// produce on its own. Any change added here should keep this call unless the base step
			// is meant to be skipped.
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initialize column properties.
		/// </summary>
		public override void InitColumnProperties() {
			// The base setup runs first, so any caption the base assigns is replaced by the
			// assignments that follow.
			base.InitColumnProperties();
			// Reading each property here also fills its cache field. For example, if
			// DepHeaderIDColumn has not been read yet, this line triggers its single GetColumn
			// call before the caption is set.
			this.DepHeaderIDColumn.Caption = "DepHeaderID";
			this.DepLocationColumn.Caption = "DepLocation";
			this.JobReferenceColumn.Caption = "JobReference";
			this.DeclarationUcrColumn.Caption = "DeclarationUcr";
			this.DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
			this.ArrivalDateTimeColumn.Caption = "ArrivalDateTime";
			this.StatusOfEntryColumn.Caption = "StatusOfEntry";
			this.IcsColumn.Caption = "Ics";
			this.CustomsStatusCodeColumn.Caption = "CustomsStatusCode";
			this.StatusDateTimeColumn.Caption = "StatusDateTime";
			this.StateColumn.Caption = "State";
			this.DestinationDateTimeColumn.Caption = "DestinationDateTime";
			this.DestinationPortColumn.Caption = "DestinationPort";
			this.DestinationShedColumn.Caption = "DestinationShed";
			this.TransportIdentityColumn.Caption = "TransportIdentity";
			this.TransportModeDescriptionColumn.Caption = "TransportModeDescription";
			this.TransportNationalityColumn.Caption = "TransportNationality";
			this.CustomsStatusColumn.Caption = "CustomsStatus";
			this.IsDeletedColumn.Caption = "IsDeleted";
			this.DepStateIDColumn.Caption = "DepStateID";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			// After this method returns, all 24 cache fields are filled, and each caption equals
			// its column's name string.
			this.ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}
}
#pragma warning restore 1591
