namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Data.Common;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary><para>Represents the strongly named DataTable class.</para></summary>
	[Serializable()]
#if(!SILVERLIGHT)
	[BindingBrowsable(false)]
#endif
	public class NctsArrivalDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		private DataColumn mArrivalIDColumn;
		private DataColumn mNctsMovementIDColumn;
		private DataColumn mArrivalStatusIDColumn;
		private DataColumn mPresentationCustomsOfficeIDColumn;
		private DataColumn mDeclarantTradersIdentityColumn;
		private DataColumn mCustomsSubPlaceColumn;
		private DataColumn mArrivalNotificationPlaceColumn;
		private DataColumn mAgreedLocationCodeColumn;
		private DataColumn mAgreedLocationOfGoodsColumn;
		private DataColumn mAuthorisedLocationOfGoodsColumn;
		private DataColumn mNotificationDateColumn;
		private DataColumn mIsSimplifiedProcedureColumn;
		private DataColumn mIsDeletedColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mNctsArrivalStatusDescriptionColumn;
		
		public NctsArrivalDataTable() {
		}
		
		protected NctsArrivalDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo,global::System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
			return new NctsArrival(pRowBuilder);
		}
		
		protected override global::System.Type GetRowType() {
			return typeof(NctsArrival);
		}

		public override string DataSourceKeyName { 
			get {
				return "default";
			}
		}

		/// <summary>Represent the strongly named DataColumn <c>ArrivalID</c>.</summary>
		public DataColumn ArrivalIDColumn {
			get {
				if ((this.mArrivalIDColumn != null)) {
					return this.mArrivalIDColumn;
				}
				this.mArrivalIDColumn = this.GetColumn("ArrivalID", true);
				return this.mArrivalIDColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>NctsMovementID</c>.</summary>
		public DataColumn NctsMovementIDColumn {
			get {
				if ((this.mNctsMovementIDColumn != null)) {
					return this.mNctsMovementIDColumn;
				}
				this.mNctsMovementIDColumn = this.GetColumn("NctsMovementID", true);
				return this.mNctsMovementIDColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>ArrivalStatusID</c>.</summary>
		public DataColumn ArrivalStatusIDColumn {
			get {
				if ((this.mArrivalStatusIDColumn != null)) {
					return this.mArrivalStatusIDColumn;
				}
				this.mArrivalStatusIDColumn = this.GetColumn("ArrivalStatusID", true);
				return this.mArrivalStatusIDColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>PresentationCustomsOfficeID</c>.</summary>
		public DataColumn PresentationCustomsOfficeIDColumn {
			get {
				if ((this.mPresentationCustomsOfficeIDColumn != null)) {
					return this.mPresentationCustomsOfficeIDColumn;
				}
				this.mPresentationCustomsOfficeIDColumn = this.GetColumn("PresentationCustomsOfficeID", true);
				return this.mPresentationCustomsOfficeIDColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>DeclarantTradersIdentity</c>.</summary>
		public DataColumn DeclarantTradersIdentityColumn {
			get {
				if ((this.mDeclarantTradersIdentityColumn != null)) {
					return this.mDeclarantTradersIdentityColumn;
				}
				this.mDeclarantTradersIdentityColumn = this.GetColumn("DeclarantTradersIdentity", true);
				return this.mDeclarantTradersIdentityColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>CustomsSubPlace</c>.</summary>
		public DataColumn CustomsSubPlaceColumn {
			get {
				if ((this.mCustomsSubPlaceColumn != null)) {
					return this.mCustomsSubPlaceColumn;
				}
				this.mCustomsSubPlaceColumn = this.GetColumn("CustomsSubPlace", true);
				return this.mCustomsSubPlaceColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>ArrivalNotificationPlace</c>.</summary>
		public DataColumn ArrivalNotificationPlaceColumn {
			get {
				if ((this.mArrivalNotificationPlaceColumn != null)) {
					return this.mArrivalNotificationPlaceColumn;
				}
				this.mArrivalNotificationPlaceColumn = this.GetColumn("ArrivalNotificationPlace", true);
				return this.mArrivalNotificationPlaceColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>AgreedLocationCode</c>.</summary>
		public DataColumn AgreedLocationCodeColumn {
			get {
				if ((this.mAgreedLocationCodeColumn != null)) {
					return this.mAgreedLocationCodeColumn;
				}
				this.mAgreedLocationCodeColumn = this.GetColumn("AgreedLocationCode", true);
				return this.mAgreedLocationCodeColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>AgreedLocationOfGoods</c>.</summary>
		public DataColumn AgreedLocationOfGoodsColumn {
			get {
				if ((this.mAgreedLocationOfGoodsColumn != null)) {
					return this.mAgreedLocationOfGoodsColumn;
				}
				this.mAgreedLocationOfGoodsColumn = this.GetColumn("AgreedLocationOfGoods", true);
				return this.mAgreedLocationOfGoodsColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>AuthorisedLocationOfGoods</c>.</summary>
		public DataColumn AuthorisedLocationOfGoodsColumn {
			get {
				if ((this.mAuthorisedLocationOfGoodsColumn != null)) {
					return this.mAuthorisedLocationOfGoodsColumn;
				}
				this.mAuthorisedLocationOfGoodsColumn = this.GetColumn("AuthorisedLocationOfGoods", true);
				return this.mAuthorisedLocationOfGoodsColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>NotificationDate</c>.</summary>
		public DataColumn NotificationDateColumn {
			get {
				if ((this.mNotificationDateColumn != null)) {
					return this.mNotificationDateColumn;
				}
				this.mNotificationDateColumn = this.GetColumn("NotificationDate", true);
				return this.mNotificationDateColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>IsSimplifiedProcedure</c>.</summary>
		public DataColumn IsSimplifiedProcedureColumn {
			get {
				if ((this.mIsSimplifiedProcedureColumn != null)) {
					return this.mIsSimplifiedProcedureColumn;
				}
				this.mIsSimplifiedProcedureColumn = this.GetColumn("IsSimplifiedProcedure", true);
				return this.mIsSimplifiedProcedureColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>IsDeleted</c>.</summary>
		public DataColumn IsDeletedColumn {
			get {
				if ((this.mIsDeletedColumn != null)) {
					return this.mIsDeletedColumn;
				}
				this.mIsDeletedColumn = this.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>CreatedOn</c>.</summary>
		public DataColumn CreatedOnColumn {
			get {
				if ((this.mCreatedOnColumn != null)) {
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>CreatedBy</c>.</summary>
		public DataColumn CreatedByColumn {
			get {
				if ((this.mCreatedByColumn != null)) {
					return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>ModifiedOn</c>.</summary>
		public DataColumn ModifiedOnColumn {
			get {
				if ((this.mModifiedOnColumn != null)) {
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>ModifiedBy</c>.</summary>
		public DataColumn ModifiedByColumn {
			get {
				if ((this.mModifiedByColumn != null)) {
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>RowVersion</c>.</summary>
		public DataColumn RowVersionColumn {
			get {
				if ((this.mRowVersionColumn != null)) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		/// <summary>Represent the strongly named DataColumn <c>NctsArrivalStatusDescription</c>.</summary>
		public DataColumn NctsArrivalStatusDescriptionColumn {
			get {
				if ((this.mNctsArrivalStatusDescriptionColumn != null)) {
					return this.mNctsArrivalStatusDescriptionColumn;
				}
				this.mNctsArrivalStatusDescriptionColumn = this.GetColumn("NctsArrivalStatusDescription", true);
				return this.mNctsArrivalStatusDescriptionColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info0 = new RdbTableMappingInfo(this);
			info0.SourceOwnerName = "Ncts";
			info0.SourceTableName = "Arrival";
			info0.ConcurrencyColumnName = "RowVersion";
			info0.SourceColumnNames = "*";
			global::System.Data.Common.DataColumnMappingCollection columnMappings0 = info0.TableMapping.ColumnMappings;
			columnMappings0.Clear();
			columnMappings0.Add("ArrivalID", "ArrivalID");
			columnMappings0.Add("NctsMovementID", "NctsMovementID");
			columnMappings0.Add("ArrivalStatusID", "ArrivalStatusID");
			columnMappings0.Add("PresentationCustomsOfficeID", "PresentationCustomsOfficeID");
			columnMappings0.Add("DeclarantTradersIdentity", "DeclarantTradersIdentity");
			columnMappings0.Add("CustomsSubPlace", "CustomsSubPlace");
			columnMappings0.Add("ArrivalNotificationPlace", "ArrivalNotificationPlace");
			columnMappings0.Add("AgreedLocationCode", "AgreedLocationCode");
			columnMappings0.Add("AgreedLocationOfGoods", "AgreedLocationOfGoods");
			columnMappings0.Add("AuthorisedLocationOfGoods", "AuthorisedLocationOfGoods");
			columnMappings0.Add("NotificationDate", "NotificationDate");
			columnMappings0.Add("IsSimplifiedProcedure", "IsSimplifiedProcedure");
			columnMappings0.Add("IsDeleted", "IsDeleted");
			columnMappings0.Add("CreatedOn", "CreatedOn");
			columnMappings0.Add("CreatedBy", "CreatedBy");
			columnMappings0.Add("ModifiedOn", "ModifiedOn");
			columnMappings0.Add("ModifiedBy", "ModifiedBy");
			columnMappings0.Add("RowVersion", "RowVersion");
			columnMappings0.Add("NctsArrivalStatusDescription", "NctsArrivalStatusDescription");
			
			return info0;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		/// <summary>Initializes properties on all columns.</summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.ArrivalIDColumn.Caption = "ArrivalID";
			this.NctsMovementIDColumn.Caption = "NctsMovementID";
			this.ArrivalStatusIDColumn.Caption = "ArrivalStatusID";
			this.PresentationCustomsOfficeIDColumn.Caption = "PresentationCustomsOfficeID";
			this.DeclarantTradersIdentityColumn.Caption = "DeclarantTradersIdentity";
			this.CustomsSubPlaceColumn.Caption = "CustomsSubPlace";
			this.ArrivalNotificationPlaceColumn.Caption = "ArrivalNotificationPlace";
			this.AgreedLocationCodeColumn.Caption = "AgreedLocationCode";
			this.AgreedLocationOfGoodsColumn.Caption = "AgreedLocationOfGoods";
			this.AuthorisedLocationOfGoodsColumn.Caption = "AuthorisedLocationOfGoods";
			this.NotificationDateColumn.Caption = "NotificationDate";
			this.IsSimplifiedProcedureColumn.Caption = "IsSimplifiedProcedure";
			this.IsDeletedColumn.Caption = "IsDeleted";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
			this.NctsArrivalStatusDescriptionColumn.Caption = "NctsArrivalStatusDescription";
		}
	}
}
