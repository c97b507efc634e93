using System;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Persistence.Rdb;
using System.Data.SqlTypes;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable,
	FensaFen.Util.BindingBrowsable(false)
	]
	public class AirCarrierDataTable : CYRETIXBusinessObjectDataTable,  FensaFen.Persistence.Rdb.IRdbTable {



		private System.Data.DataColumn mAirCarrierIDColumn;
		private System.Data.DataColumn mCodeColumn;
		private System.Data.DataColumn mNameColumn;
		private System.Data.DataColumn mIcaoCodeColumn;
		private System.Data.DataColumn mSendFwbColumn;
		private System.Data.DataColumn mAirWaybillPrefixColumn;
		private System.Data.DataColumn mStreet1Column;
		private System.Data.DataColumn mStreet2Column;
		private System.Data.DataColumn mStreet3Column;
		private System.Data.DataColumn mCityColumn;
		private System.Data.DataColumn mStateColumn;
		private System.Data.DataColumn mPostCodeColumn;
		private System.Data.DataColumn mCountryIDColumn;
		private System.Data.DataColumn mTelephoneColumn;
		private System.Data.DataColumn mFaxColumn;
		private System.Data.DataColumn mEmailColumn;
		private System.Data.DataColumn mWebsiteColumn;
		private System.Data.DataColumn mIsActiveColumn;
		private System.Data.DataColumn mSendFhlColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mCreatedByColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mModifiedByColumn;
		private System.Data.DataColumn mRowVersionColumn;



		public AirCarrierDataTable() { }

		// Serialization ctor
		protected AirCarrierDataTable( SerializationInfo pInfo, StreamingContext pContext ) : base(pInfo, pContext) { }



		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new AirCarrier(pRowBuilder);
		}

		protected override System.Type GetRowType() {
			return typeof(AirCarrier);
		}



		public override string DataSourceKeyName {
			get { return "default"; }
		}


		public System.Data.DataColumn AirCarrierIDColumn {
			get {
				// Try faster retrieval from storage.
				if (mAirCarrierIDColumn != null)
					return mAirCarrierIDColumn;
				// Retrieve from columns collection.
				mAirCarrierIDColumn = this.GetColumn("AirCarrierID", true);
				return mAirCarrierIDColumn;
			}
		}


		public System.Data.DataColumn CodeColumn {
			get {
				// Try faster retrieval from storage.
				if (mCodeColumn != null)
					return mCodeColumn;
				// Retrieve from columns collection.
				mCodeColumn = this.GetColumn("Code", true);
				return mCodeColumn;
			}
		}


		public System.Data.DataColumn NameColumn {
			get {
				// Try faster retrieval from storage.
				if (mNameColumn != null)
					return mNameColumn;
				// Retrieve from columns collection.
				mNameColumn = this.GetColumn("Name", true);
				return mNameColumn;
			}
		}


		public System.Data.DataColumn IcaoCodeColumn {
			get {
				// Try faster retrieval from storage.
				if (mIcaoCodeColumn != null)
					return mIcaoCodeColumn;
				// Retrieve from columns collection.
				mIcaoCodeColumn = this.GetColumn("IcaoCode", true);
				return mIcaoCodeColumn;
			}
		}


		public System.Data.DataColumn SendFwbColumn {
			get {
				// Try faster retrieval from storage.
				if (mSendFwbColumn != null)
					return mSendFwbColumn;
				// Retrieve from columns collection.
				mSendFwbColumn = this.GetColumn("SendFwb", true);
				return mSendFwbColumn;
			}
		}


		public System.Data.DataColumn AirWaybillPrefixColumn {
			get {
				// Try faster retrieval from storage.
				if (mAirWaybillPrefixColumn != null)
					return mAirWaybillPrefixColumn;
				// Retrieve from columns collection.
				mAirWaybillPrefixColumn = this.GetColumn("AirWaybillPrefix", true);
				return mAirWaybillPrefixColumn;
			}
		}


		public System.Data.DataColumn Street1Column {
			get {
				// Try faster retrieval from storage.
				if (mStreet1Column != null)
					return mStreet1Column;
				// Retrieve from columns collection.
				mStreet1Column = this.GetColumn("Street1", true);
				return mStreet1Column;
			}
		}


		public System.Data.DataColumn Street2Column {
			get {
				// Try faster retrieval from storage.
				if (mStreet2Column != null)
					return mStreet2Column;
				// Retrieve from columns collection.
				mStreet2Column = this.GetColumn("Street2", true);
				return mStreet2Column;
			}
		}


		public System.Data.DataColumn Street3Column {
			get {
				// Try faster retrieval from storage.
				if (mStreet3Column != null)
					return mStreet3Column;
				// Retrieve from columns collection.
				mStreet3Column = this.GetColumn("Street3", true);
				return mStreet3Column;
			}
		}


		public System.Data.DataColumn CityColumn {
			get {
				// Try faster retrieval from storage.
				if (mCityColumn != null)
					return mCityColumn;
				// Retrieve from columns collection.
				mCityColumn = this.GetColumn("City", true);
				return mCityColumn;
			}
		}


		public System.Data.DataColumn StateColumn {
			get {
				// Try faster retrieval from storage.
				if (mStateColumn != null)
					return mStateColumn;
				// Retrieve from columns collection.
				mStateColumn = this.GetColumn("State", true);
				return mStateColumn;
			}
		}


		public System.Data.DataColumn PostCodeColumn {
			get {
				// Try faster retrieval from storage.
				if (mPostCodeColumn != null)
					return mPostCodeColumn;
				// Retrieve from columns collection.
				mPostCodeColumn = this.GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}


		public System.Data.DataColumn CountryIDColumn {
			get {
				// Try faster retrieval from storage.
				if (mCountryIDColumn != null)
					return mCountryIDColumn;
				// Retrieve from columns collection.
				mCountryIDColumn = this.GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}


		public System.Data.DataColumn TelephoneColumn {
			get {
				// Try faster retrieval from storage.
				if (mTelephoneColumn != null)
					return mTelephoneColumn;
				// Retrieve from columns collection.
				mTelephoneColumn = this.GetColumn("Telephone", true);
				return mTelephoneColumn;
			}
		}


		public System.Data.DataColumn FaxColumn {
			get {
				// Try faster retrieval from storage.
				if (mFaxColumn != null)
					return mFaxColumn;
				// Retrieve from columns collection.
				mFaxColumn = this.GetColumn("Fax", true);
				return mFaxColumn;
			}
		}


		public System.Data.DataColumn EmailColumn {
			get {
				// Try faster retrieval from storage.
				if (mEmailColumn != null)
					return mEmailColumn;
				// Retrieve from columns collection.
				mEmailColumn = this.GetColumn("Email", true);
				return mEmailColumn;
			}
		}


		public System.Data.DataColumn WebsiteColumn {
			get {
				// Try faster retrieval from storage.
				if (mWebsiteColumn != null)
					return mWebsiteColumn;
				// Retrieve from columns collection.
				mWebsiteColumn = this.GetColumn("Website", true);
				return mWebsiteColumn;
			}
		}


		public System.Data.DataColumn IsActiveColumn {
			get {
				// Try faster retrieval from storage.
				if (mIsActiveColumn != null)
					return mIsActiveColumn;
				// Retrieve from columns collection.
				mIsActiveColumn = this.GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}


		public System.Data.DataColumn SendFhlColumn {
			get {
				// Try faster retrieval from storage.
				if (mSendFhlColumn != null)
					return mSendFhlColumn;
				// Retrieve from columns collection.
				mSendFhlColumn = this.GetColumn("SendFhl", true);
				return mSendFhlColumn;
			}
		}


		public System.Data.DataColumn CreatedOnColumn {
			get {
				// Try faster retrieval from storage.
				if (mCreatedOnColumn != null)
					return mCreatedOnColumn;
				// Retrieve from columns collection.
				mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}


		public System.Data.DataColumn CreatedByColumn {
			get {
				// Try faster retrieval from storage.
				if (mCreatedByColumn != null)
					return mCreatedByColumn;
				// Retrieve from columns collection.
				mCreatedByColumn = this.GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}


		public System.Data.DataColumn ModifiedOnColumn {
			get {
				// Try faster retrieval from storage.
				if (mModifiedOnColumn != null)
					return mModifiedOnColumn;
				// Retrieve from columns collection.
				mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}


		public System.Data.DataColumn ModifiedByColumn {
			get {
				// Try faster retrieval from storage.
				if (mModifiedByColumn != null)
					return mModifiedByColumn;
				// Retrieve from columns collection.
				mModifiedByColumn = this.GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}


		public System.Data.DataColumn RowVersionColumn {
			get {
				// Try faster retrieval from storage.
				if (mRowVersionColumn != null)
					return mRowVersionColumn;
				// Retrieve from columns collection.
				mRowVersionColumn = this.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}




		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo maps = new RdbTableMappingInfo(this);
			maps.SourceOwnerName = "System";
			maps.SourceTableName = "AirCarrierView";

			maps.ConcurrencyColumnName = "RowVersion";
			maps.SourceColumnNames = "*";

			System.Data.Common.DataColumnMappingCollection columnMap = maps.TableMapping.ColumnMappings;
			columnMap.Clear();
			columnMap.Add("AirCarrierID", "AirCarrierID");
			columnMap.Add("Code", "Code");
			columnMap.Add("Name", "Name");
			columnMap.Add("IcaoCode", "IcaoCode");
			columnMap.Add("SendFwb", "SendFwb");
			columnMap.Add("AirWaybillPrefix", "AirWaybillPrefix");
			columnMap.Add("Street1", "Street1");
			columnMap.Add("Street2", "Street2");
			columnMap.Add("Street3", "Street3");
			columnMap.Add("City", "City");
			columnMap.Add("State", "State");
			columnMap.Add("PostCode", "PostCode");
			columnMap.Add("CountryID", "CountryID");
			columnMap.Add("Telephone", "Telephone");
			columnMap.Add("Fax", "Fax");
			columnMap.Add("Email", "Email");
			columnMap.Add("Website", "Website");
			columnMap.Add("IsActive", "IsActive");
			columnMap.Add("SendFhl", "SendFhl");
			columnMap.Add("CreatedOn", "CreatedOn");
			columnMap.Add("CreatedBy", "CreatedBy");
			columnMap.Add("ModifiedOn", "ModifiedOn");
			columnMap.Add("ModifiedBy", "ModifiedBy");
			columnMap.Add("RowVersion", "RowVersion");
			return maps;
		}



		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.AirCarrierIDColumn.Caption = "AirCarrierID";
			this.CodeColumn.Caption = "Code";
			this.NameColumn.Caption = "Name";
			this.IcaoCodeColumn.Caption = "IcaoCode";
			this.SendFwbColumn.Caption = "SendFwb";
			this.AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
			this.Street1Column.Caption = "Street1";
			this.Street2Column.Caption = "Street2";
			this.Street3Column.Caption = "Street3";
			this.CityColumn.Caption = "City";
			this.StateColumn.Caption = "State";
			this.PostCodeColumn.Caption = "PostCode";
			this.CountryIDColumn.Caption = "CountryID";
			this.TelephoneColumn.Caption = "Telephone";
			this.FaxColumn.Caption = "Fax";
			this.EmailColumn.Caption = "Email";
			this.WebsiteColumn.Caption = "Website";
			this.IsActiveColumn.Caption = "IsActive";
			this.SendFhlColumn.Caption = "SendFhl";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}




	}
}
