using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region ItemResponseDataRow

	/// <summary>
	/// There are no comments for ItemResponseDataRow in the schema.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class ItemResponseDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{

		#region Construction

		/// <summary>
		/// There are no comments for Constructor in the schema.
		/// </summary>
		protected ItemResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion
		#region TypedTable

		/// <summary>
		/// There are no comments for TypedTable in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CYRETIX.Sequoia.BusinessObjectModel.ItemResponseDataTable TypedTable
		{
			get 
			{
				return ((ItemResponseDataTable)((DataRow)(this)).Table);
			}
		}

		/// <summary>
		/// There are no comments for GetTableType in the schema.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(CYRETIX.Sequoia.BusinessObjectModel.ItemResponseDataTable);
		}

		/// <summary>
		/// There are no comments for SqlWhereClause in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get 
			{
				return "";
			}
		}

		/// <summary>
		/// There are no comments for ForceSqlDistinct in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get 
			{
				return false;
			}
		}

		#endregion
		#region SadAcceptanceResponse

		/// <summary>
		/// From SadAcceptanceResponse - Direction.Forward
		/// </summary>
		[RelationProperty("SadAcceptanceResponse_ItemResponse", QueryDirection.ParentQuery)]
		public virtual CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponse SadAcceptanceResponse
		{
			get 
			{
				SadAcceptanceResponse value;
				if (GetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", delegate() { return GetSadAcceptanceResponseImpl(); }, out value))
					return value;
				else
					return GetSadAcceptanceResponseImpl();
			}
			set { 
				if (!SetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", value, delegate(SadAcceptanceResponse val) { SetSadAcceptanceResponseImpl(val); }))
					SetSadAcceptanceResponseImpl(value);
			}
		}

		private CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponse GetSadAcceptanceResponseImpl()
		{
			
			return GetParent<CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponse>(EntityRelations.SadAcceptanceResponse_ItemResponse, PersistenceManager.DefaultQueryStrategy);}
		private void SetSadAcceptanceResponseImpl(CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponse value)
		{
			if (value == null) {
				SetNull(this.SadAcceptanceResponseIDColumn);
			}
			else {
				this.SetColumnValue(this.SadAcceptanceResponseIDColumn, (Entity)value, value.SadAcceptanceResponseIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("SadAcceptanceResponse"));
		}

		#endregion
		#region ItemAmendmentTaxlineResponses

		/// <summary>
		/// From ItemResponse - Direction.Reverse
		/// </summary>
		[RelationProperty("ItemResponse_ItemAmendmentTaxlineResponse", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses
		{
			get 
			{
				ReadOnlyEntityList<ItemAmendmentTaxlineResponse> value;
				if (GetInterceptor<ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses", delegate() { return GetItemAmendmentTaxlineResponsesImpl(); }, out value))
					return value;
				else
					return GetItemAmendmentTaxlineResponsesImpl();
			}
		}

		private ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponsesImpl()
		{
			
			return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.ItemAmendmentTaxlineResponse>(EntityRelations.ItemResponse_ItemAmendmentTaxlineResponse);}

		#endregion
		#region DeclarationItemResponseTaxlineResponses

		/// <summary>
		/// From ItemResponse - Direction.Reverse
		/// </summary>
		[RelationProperty("ItemResponse_DeclarationItemResponseTaxlineResponse", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemResponseTaxlineResponse> DeclarationItemResponseTaxlineResponses
		{
			get 
			{
				ReadOnlyEntityList<DeclarationItemResponseTaxlineResponse> value;
				if (GetInterceptor<ReadOnlyEntityList<DeclarationItemResponseTaxlineResponse>>("DeclarationItemResponseTaxlineResponses", delegate() { return GetDeclarationItemResponseTaxlineResponsesImpl(); }, out value))
					return value;
				else
					return GetDeclarationItemResponseTaxlineResponsesImpl();
			}
		}

		private ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemResponseTaxlineResponse> GetDeclarationItemResponseTaxlineResponsesImpl()
		{
			
			return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemResponseTaxlineResponse>(EntityRelations.ItemResponse_DeclarationItemResponseTaxlineResponse);}

		#endregion
		#region ItemResponseAmendmentResponses

		/// <summary>
		/// From ItemResponse - Direction.Reverse
		/// </summary>
		[RelationProperty("ItemResponse_ItemResponseAmendmentResponse", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ItemResponseAmendmentResponse> ItemResponseAmendmentResponses
		{
			get 
			{
				ReadOnlyEntityList<ItemResponseAmendmentResponse> value;
				if (GetInterceptor<ReadOnlyEntityList<ItemResponseAmendmentResponse>>("ItemResponseAmendmentResponses", delegate() { return GetItemResponseAmendmentResponsesImpl(); }, out value))
					return value;
				else
					return GetItemResponseAmendmentResponsesImpl();
			}
		}

		private ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ItemResponseAmendmentResponse> GetItemResponseAmendmentResponsesImpl()
		{
			
			return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.ItemResponseAmendmentResponse>(EntityRelations.ItemResponse_ItemResponseAmendmentResponse);}

		#endregion
		#region ItemResponseIDColumn

		/// <summary>
		/// There are no comments for ItemResponseIDColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ItemResponseIDColumn
		{
			get 
			{
				return TypedTable.ItemResponseIDColumn;
			}
		}

		/// <summary>
		/// There are no comments for ItemResponseID in the schema.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ItemResponseID
		{
			get 
			{
				System.Guid value;
				if (GetInterceptor<System.Guid>("ItemResponseID", delegate() { return GetItemResponseIDImpl(); }, out value))
					return value;
				else
					return GetItemResponseIDImpl();
			}
		}

		private System.Guid GetItemResponseIDImpl()
		{
			
			return ((System.Guid)(this.GetColumnValue(ItemResponseIDColumn, typeof(System.Guid), false)));
		}

		#endregion
		#region SadAcceptanceResponseIDColumn

		/// <summary>
		/// There are no comments for SadAcceptanceResponseIDColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn SadAcceptanceResponseIDColumn
		{
			get 
			{
				return TypedTable.SadAcceptanceResponseIDColumn;
			}
		}

		/// <summary>
		/// There are no comments for SadAcceptanceResponseID in the schema.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid SadAcceptanceResponseID
		{
			get 
			{
				System.Guid value;
				if (GetInterceptor<System.Guid>("SadAcceptanceResponseID", delegate() { return GetSadAcceptanceResponseIDImpl(); }, out value))
					return value;
				else
					return GetSadAcceptanceResponseIDImpl();
			}
			set { 
				if (!SetInterceptor<System.Guid>("SadAcceptanceResponseID", value, delegate(System.Guid val) { SetSadAcceptanceResponseIDImpl(val); }))
					SetSadAcceptanceResponseIDImpl(value);
			}
		}

		private System.Guid GetSadAcceptanceResponseIDImpl()
		{
			
			return ((System.Guid)(this.GetColumnValue(SadAcceptanceResponseIDColumn, typeof(System.Guid), false)));
		}
		private void SetSadAcceptanceResponseIDImpl(System.Guid value)
		{
			this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value);
		}

		#endregion
		#region ItemNumberColumn

		/// <summary>
		/// There are no comments for ItemNumberColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ItemNumberColumn
		{
			get 
			{
				return TypedTable.ItemNumberColumn;
			}
		}

		/// <summary>
		/// There are no comments for ItemNumber in the schema.
		/// </summary>
		[DBDataType(typeof(System.Byte))]
		public virtual System.Byte ItemNumber
		{
			get 
			{
				System.Byte value;
				if (GetInterceptor<System.Byte>("ItemNumber", delegate() { return GetItemNumberImpl(); }, out value))
					return value;
				else
					return GetItemNumberImpl();
			}
			set { 
				if (!SetInterceptor<System.Byte>("ItemNumber", value, delegate(System.Byte val) { SetItemNumberImpl(val); }))
					SetItemNumberImpl(value);
			}
		}

		private System.Byte GetItemNumberImpl()
		{
			
			return ((System.Byte)(this.GetColumnValue(ItemNumberColumn, typeof(System.Byte), false)));
		}
		private void SetItemNumberImpl(System.Byte value)
		{
			this.SetColumnValue(this.ItemNumberColumn, value);
		}

		#endregion
		#region LicenseValueColumn

		/// <summary>
		/// There are no comments for LicenseValueColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn LicenseValueColumn
		{
			get 
			{
				return TypedTable.LicenseValueColumn;
			}
		}

		/// <summary>
		/// There are no comments for LicenseValue in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> LicenseValue
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("LicenseValue", delegate() { return GetLicenseValueImpl(); }, out value))
					return value;
				else
					return GetLicenseValueImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("LicenseValue", value, delegate(System.Nullable<decimal> val) { SetLicenseValueImpl(val); }))
					SetLicenseValueImpl(value);
			}
		}

		private System.Nullable<decimal> GetLicenseValueImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(LicenseValueColumn, typeof(System.Decimal), true)));
		}
		private void SetLicenseValueImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.LicenseValueColumn, value);
		}

		#endregion
		#region CustomsValueColumn

		/// <summary>
		/// There are no comments for CustomsValueColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CustomsValueColumn
		{
			get 
			{
				return TypedTable.CustomsValueColumn;
			}
		}

		/// <summary>
		/// There are no comments for CustomsValue in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> CustomsValue
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("CustomsValue", delegate() { return GetCustomsValueImpl(); }, out value))
					return value;
				else
					return GetCustomsValueImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("CustomsValue", value, delegate(System.Nullable<decimal> val) { SetCustomsValueImpl(val); }))
					SetCustomsValueImpl(value);
			}
		}

		private System.Nullable<decimal> GetCustomsValueImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(CustomsValueColumn, typeof(System.Decimal), true)));
		}
		private void SetCustomsValueImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.CustomsValueColumn, value);
		}

		#endregion
		#region CustomsDutyColumn

		/// <summary>
		/// There are no comments for CustomsDutyColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CustomsDutyColumn
		{
			get 
			{
				return TypedTable.CustomsDutyColumn;
			}
		}

		/// <summary>
		/// There are no comments for CustomsDuty in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> CustomsDuty
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("CustomsDuty", delegate() { return GetCustomsDutyImpl(); }, out value))
					return value;
				else
					return GetCustomsDutyImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("CustomsDuty", value, delegate(System.Nullable<decimal> val) { SetCustomsDutyImpl(val); }))
					SetCustomsDutyImpl(value);
			}
		}

		private System.Nullable<decimal> GetCustomsDutyImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(CustomsDutyColumn, typeof(System.Decimal), true)));
		}
		private void SetCustomsDutyImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.CustomsDutyColumn, value);
		}

		#endregion
		#region ValueForVatColumn

		/// <summary>
		/// There are no comments for ValueForVatColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ValueForVatColumn
		{
			get 
			{
				return TypedTable.ValueForVatColumn;
			}
		}

		/// <summary>
		/// There are no comments for ValueForVat in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> ValueForVat
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("ValueForVat", delegate() { return GetValueForVatImpl(); }, out value))
					return value;
				else
					return GetValueForVatImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("ValueForVat", value, delegate(System.Nullable<decimal> val) { SetValueForVatImpl(val); }))
					SetValueForVatImpl(value);
			}
		}

		private System.Nullable<decimal> GetValueForVatImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(ValueForVatColumn, typeof(System.Decimal), true)));
		}
		private void SetValueForVatImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.ValueForVatColumn, value);
		}

		#endregion
		#region VatPayableColumn

		/// <summary>
		/// There are no comments for VatPayableColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn VatPayableColumn
		{
			get 
			{
				return TypedTable.VatPayableColumn;
			}
		}

		/// <summary>
		/// There are no comments for VatPayable in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> VatPayable
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("VatPayable", delegate() { return GetVatPayableImpl(); }, out value))
					return value;
				else
					return GetVatPayableImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("VatPayable", value, delegate(System.Nullable<decimal> val) { SetVatPayableImpl(val); }))
					SetVatPayableImpl(value);
			}
		}

		private System.Nullable<decimal> GetVatPayableImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(VatPayableColumn, typeof(System.Decimal), true)));
		}
		private void SetVatPayableImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.VatPayableColumn, value);
		}

		#endregion
		#region ItemPriceColumn

		/// <summary>
		/// There are no comments for ItemPriceColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ItemPriceColumn
		{
			get 
			{
				return TypedTable.ItemPriceColumn;
			}
		}

		/// <summary>
		/// There are no comments for ItemPrice in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> ItemPrice
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("ItemPrice", delegate() { return GetItemPriceImpl(); }, out value))
					return value;
				else
					return GetItemPriceImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("ItemPrice", value, delegate(System.Nullable<decimal> val) { SetItemPriceImpl(val); }))
					SetItemPriceImpl(value);
			}
		}

		private System.Nullable<decimal> GetItemPriceImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(ItemPriceColumn, typeof(System.Decimal), true)));
		}
		private void SetItemPriceImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.ItemPriceColumn, value);
		}

		#endregion
		#region TaxRevenueColumn

		/// <summary>
		/// There are no comments for TaxRevenueColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn TaxRevenueColumn
		{
			get 
			{
				return TypedTable.TaxRevenueColumn;
			}
		}

		/// <summary>
		/// There are no comments for TaxRevenue in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> TaxRevenue
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("TaxRevenue", delegate() { return GetTaxRevenueImpl(); }, out value))
					return value;
				else
					return GetTaxRevenueImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("TaxRevenue", value, delegate(System.Nullable<decimal> val) { SetTaxRevenueImpl(val); }))
					SetTaxRevenueImpl(value);
			}
		}

		private System.Nullable<decimal> GetTaxRevenueImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(TaxRevenueColumn, typeof(System.Decimal), true)));
		}
		private void SetTaxRevenueImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.TaxRevenueColumn, value);
		}

		#endregion
		#region AmendmentResponseIDColumn

		/// <summary>
		/// There are no comments for AmendmentResponseIDColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn AmendmentResponseIDColumn
		{
			get 
			{
				return TypedTable.AmendmentResponseIDColumn;
			}
		}

		/// <summary>
		/// There are no comments for AmendmentResponseID in the schema.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> AmendmentResponseID
		{
			get 
			{
				System.Nullable<System.Guid> value;
				if (GetInterceptor<System.Nullable<System.Guid>>("AmendmentResponseID", delegate() { return GetAmendmentResponseIDImpl(); }, out value))
					return value;
				else
					return GetAmendmentResponseIDImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<System.Guid>>("AmendmentResponseID", value, delegate(System.Nullable<System.Guid> val) { SetAmendmentResponseIDImpl(val); }))
					SetAmendmentResponseIDImpl(value);
			}
		}

		private System.Nullable<System.Guid> GetAmendmentResponseIDImpl()
		{
			
			return ((System.Nullable<System.Guid>)(this.GetColumnValue(AmendmentResponseIDColumn, typeof(System.Guid), true)));
		}
		private void SetAmendmentResponseIDImpl(System.Nullable<System.Guid> value)
		{
			this.SetColumnValue(this.AmendmentResponseIDColumn, value);
		}

		#endregion
		#region StatisticalValueColumn

		/// <summary>
		/// There are no comments for StatisticalValueColumn in the schema.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn StatisticalValueColumn
		{
			get 
			{
				return TypedTable.StatisticalValueColumn;
			}
		}

		/// <summary>
		/// There are no comments for StatisticalValue in the schema.
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> StatisticalValue
		{
			get 
			{
				System.Nullable<decimal> value;
				if (GetInterceptor<System.Nullable<decimal>>("StatisticalValue", delegate() { return GetStatisticalValueImpl(); }, out value))
					return value;
				else
					return GetStatisticalValueImpl();
			}
			set { 
				if (!SetInterceptor<System.Nullable<decimal>>("StatisticalValue", value, delegate(System.Nullable<decimal> val) { SetStatisticalValueImpl(val); }))
					SetStatisticalValueImpl(value);
			}
		}

		private System.Nullable<decimal> GetStatisticalValueImpl()
		{
			
			return ((System.Nullable<decimal>)(this.GetColumnValue(StatisticalValueColumn, typeof(System.Decimal), true)));
		}
		private void SetStatisticalValueImpl(System.Nullable<decimal> value)
		{
			this.SetColumnValue(this.StatisticalValueColumn, value);
		}

		#endregion

		#region EntityColumns

		/// <summary>
		/// There are no comments for ItemResponseIDEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemResponseID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for SadAcceptanceResponseIDEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "SadAcceptanceResponseID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for ItemNumberEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemNumber", typeof(System.Byte), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for LicenseValueEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn LicenseValueEntityColumn = new EntityColumn(typeof(ItemResponse), "LicenseValue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for CustomsValueEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn CustomsValueEntityColumn = new EntityColumn(typeof(ItemResponse), "CustomsValue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for CustomsDutyEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn CustomsDutyEntityColumn = new EntityColumn(typeof(ItemResponse), "CustomsDuty", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for ValueForVatEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn ValueForVatEntityColumn = new EntityColumn(typeof(ItemResponse), "ValueForVat", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for VatPayableEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(ItemResponse), "VatPayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for ItemPriceEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn ItemPriceEntityColumn = new EntityColumn(typeof(ItemResponse), "ItemPrice", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for TaxRevenueEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn TaxRevenueEntityColumn = new EntityColumn(typeof(ItemResponse), "TaxRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for AmendmentResponseIDEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponse), "AmendmentResponseID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// There are no comments for StatisticalValueEntityColumn in the schema.
		/// </summary>
		public static readonly EntityColumn StatisticalValueEntityColumn = new EntityColumn(typeof(ItemResponse), "StatisticalValue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);


		#endregion
	}
	#endregion
}
