using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Security.Principal;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]	
	public class AddressDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
	
		private System.Data.DataColumn mAddressIDColumn;
		private System.Data.DataColumn mIsActiveColumn;
		private System.Data.DataColumn mDescriptionColumn;
		private System.Data.DataColumn mStreet1Column;
		private System.Data.DataColumn mStreet2Column;
		private System.Data.DataColumn mStreet3Column;
		private System.Data.DataColumn mCityColumn;
		private System.Data.DataColumn mStateColumn;
		private System.Data.DataColumn mPostCodeColumn;
		private System.Data.DataColumn mCountryIDColumn;
		private System.Data.DataColumn mTelephoneColumn;
		private System.Data.DataColumn mFaxColumn;
		private System.Data.DataColumn mNotesColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mCreatedByColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mModifiedByColumn;
		private System.Data.DataColumn mRowVersionColumn;
		
		/// <summary>	
		/// Default constructor.
		/// </summary>
		public AddressDataTable()
		{
		}
		
		/// <summary>
		/// Constructor used during serialization.
		/// </summary>
		/// <param name="pInfo">The data used to populate serialized properties.</param>
		/// <param name="pContext">The source and destination of the serialized stream.</param>
		protected AddressDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}
		
		
		/// <summary>
		/// Creates a new DataRow from the DataRowBuilder
		/// </summary>
		/// <param name="pRowBuilder"></param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new Address(pRowBuilder);
		}
		
		/// <summary>
		/// Gets the type that is to be used for each DataRow in this table.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(Address);
		}
		
		/// <summary>
		/// Gets a string which should be used to identify the DataSource when creating a new EntityTable.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}
		
		/// <summary>
		/// Gets the AddressIDColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn AddressIDColumn
		{
			get
			{
				if ((this.mAddressIDColumn != null))
				{
					return this.mAddressIDColumn;
				}
				this.mAddressIDColumn = base.GetColumn(@"AddressID", true);
				return this.mAddressIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsActiveColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn IsActiveColumn
		{
			get
			{
				if ((this.mIsActiveColumn != null))
				{
					return this.mIsActiveColumn;
				}
				this.mIsActiveColumn = base.GetColumn(@"IsActive", true);
				return this.mIsActiveColumn;
			}
		}
		
		/// <summary>
		/// Gets the DescriptionColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn DescriptionColumn
		{
			get
			{
				if ((this.mDescriptionColumn != null))
				{
					return this.mDescriptionColumn;
				}
				this.mDescriptionColumn = base.GetColumn(@"Description", true);
				return this.mDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the Street1Column DataColumn.
		/// </summary>
		public System.Data.DataColumn Street1Column
		{
			get
			{
				if ((this.mStreet1Column != null))
				{
					return this.mStreet1Column;
				}
				this.mStreet1Column = base.GetColumn(@"Street1", true);
				return this.mStreet1Column;
			}
		}
		
		/// <summary>
		/// Gets the Street2Column DataColumn.
		/// </summary>
		public System.Data.DataColumn Street2Column
		{
			get
			{
				if ((this.mStreet2Column != null))
				{
					return this.mStreet2Column;
				}
				this.mStreet2Column = base.GetColumn(@"Street2", true);
				return this.mStreet2Column;
			}
		}
		
		/// <summary>
		/// Gets the Street3Column DataColumn.
		/// </summary>
		public System.Data.DataColumn Street3Column
		{
			get
			{
				if ((this.mStreet3Column != null))
				{
					return this.mStreet3Column;
				}
				this.mStreet3Column = base.GetColumn(@"Street3", true);
				return this.mStreet3Column;
			}
		}
		
		/// <summary>
		/// Gets the CityColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn CityColumn
		{
			get
			{
				if ((this.mCityColumn != null))
				{
					return this.mCityColumn;
				}
				this.mCityColumn = base.GetColumn(@"City", true);
				return this.mCityColumn;
			}
		}
		
		/// <summary>
		/// Gets the StateColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn StateColumn
		{
			get
			{
				if ((this.mStateColumn != null))
				{
					return this.mStateColumn;
				}
				this.mStateColumn = base.GetColumn(@"State", true);
				return this.mStateColumn;
			}
		}
		
		/// <summary>
		/// Gets the PostCodeColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn PostCodeColumn
		{
			get
			{
				if ((this.mPostCodeColumn != null))
				{
					return this.mPostCodeColumn;
				}
				this.mPostCodeColumn = base.GetColumn(@"PostCode", true);
				return this.mPostCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the CountryIDColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn CountryIDColumn
		{
			get
			{
				if ((this.mCountryIDColumn != null))
				{
					return this.mCountryIDColumn;
				}
				this.mCountryIDColumn = base.GetColumn(@"CountryID", true);
				return this.mCountryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the TelephoneColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn TelephoneColumn
		{
			get
			{
				if ((this.mTelephoneColumn != null))
				{
					return this.mTelephoneColumn;
				}
				this.mTelephoneColumn = base.GetColumn(@"Telephone", true);
				return this.mTelephoneColumn;
			}
		}
		
		/// <summary>
		/// Gets the FaxColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn FaxColumn
		{
			get
			{
				if ((this.mFaxColumn != null))
				{
					return this.mFaxColumn;
				}
				this.mFaxColumn = base.GetColumn(@"Fax", true);
				return this.mFaxColumn;
			}
		}
		
		/// <summary>
		/// Gets the NotesColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn NotesColumn
		{
			get
			{
				if ((this.mNotesColumn != null))
				{
					return this.mNotesColumn;
				}
				this.mNotesColumn = base.GetColumn(@"Notes", true);
				return this.mNotesColumn;
			}
		}
		
		/// <summary>
		/// Gets the CreatedOnColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn
		{
			get
			{
				if ((this.mCreatedOnColumn != null))
				{
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = base.GetColumn(@"CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the CreatedByColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn CreatedByColumn
		{
			get
			{
				if ((this.mCreatedByColumn != null))
				{
					return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = base.GetColumn(@"CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the ModifiedOnColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn
		{
			get
			{
				if ((this.mModifiedOnColumn != null))
				{
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = base.GetColumn(@"ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the ModifiedByColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn ModifiedByColumn
		{
			get
			{
				if ((this.mModifiedByColumn != null))
				{
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = base.GetColumn(@"ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the RowVersionColumn DataColumn.
		/// </summary>
		public System.Data.DataColumn RowVersionColumn
		{
			get
			{
				if ((this.mRowVersionColumn != null))
				{
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn(@"RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Creates the RdbTableMappingInfo.
		/// This function is called during creation of an EntityTable to create the actual mapping information and then freeze it.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo lMappingInfo = new RdbTableMappingInfo(this);
			lMappingInfo.SourceOwnerName = @"System";
			lMappingInfo.SourceTableName = @"Address";
			lMappingInfo.ConcurrencyColumnName = @"RowVersion";
			lMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lMappings = lMappingInfo.TableMapping.ColumnMappings;
			lMappings.Clear();
			lMappings.Add("AddressID", "AddressID");
			lMappings.Add("IsActive", "IsActive");
			lMappings.Add("Description", "Description");
			lMappings.Add("Street1", "Street1");
			lMappings.Add("Street2", "Street2");
			lMappings.Add("Street3", "Street3");
			lMappings.Add("City", "City");
			lMappings.Add("State", "State");
			lMappings.Add("PostCode", "PostCode");
			lMappings.Add("CountryID", "CountryID");
			lMappings.Add("Telephone", "Telephone");
			lMappings.Add("Fax", "Fax");
			lMappings.Add("Notes", "Notes");
			lMappings.Add("CreatedOn", "CreatedOn");
			lMappings.Add("CreatedBy", "CreatedBy");
			lMappings.Add("ModifiedOn", "ModifiedOn");
			lMappings.Add("ModifiedBy", "ModifiedBy");
			lMappings.Add("RowVersion", "RowVersion");
			return lMappingInfo;
		}
		
		/// <summary>
		/// Updates the RdbTableMappingInfo if neccesary right before freezing it.
		/// Use this function to customize you TableMappingInfo after it has been
		/// loaded from either the base or explicitly registered mapping provider
		/// but before it has been frozen.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}
		
		/// <summary>
		/// Sets the Captions for each DataColumn based on the table name.  Override if you need different captions.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.AddressIDColumn.Caption = "AddressID";
			this.IsActiveColumn.Caption = "IsActive";
			this.DescriptionColumn.Caption = "Description";
			this.Street1Column.Caption = "Street1";
			this.Street2Column.Caption = "Street2";
			this.Street3Column.Caption = "Street3";
			this.CityColumn.Caption = "City";
			this.StateColumn.Caption = "State";
			this.PostCodeColumn.Caption = "PostCode";
			this.CountryIDColumn.Caption = "CountryID";
			this.TelephoneColumn.Caption = "Telephone";
			this.FaxColumn.Caption = "Fax";
			this.NotesColumn.Caption = "Notes";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
#pragma warning restore 1591
