using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// 	<para>
	/// Represents the Typed Table for the <see cref="AccountingRejection"/> entity in the CYRETIX Sequoia Business Object Model. <c>AccountingRejectionDataTable</c> is the
	/// generated base class for the <see cref="AccountingRejection"/> entity.
	/// </para>
	/// 	<para>
	/// This strongly typed entity has the following <b>ExtendedProperties</b>. Entries suffixed with <c>*</c> are 
	/// specialized ExtendedProperties used in configuration of FensaFen components. Users 
	/// are free to add additional entries but must avoid the reserved suffixes. 
	/// Unless otherwise noted ExtendedProperty values must be strings.
	/// <list type="table">
	///    <listheader><term>Name</term><description>Value</description></listheader>
	///    <item><term>keyGenerator*</term><description>Typed</description></item>
	///    <item><term>TableMap_Columns*</term><description>&lt;ColumnMappings&gt;&lt;Add SourceColumn="AccountingRejectionID" DataSetColumn="AccountingRejectionID" /&gt;&lt;Add SourceColumn="AccountingRejectionTypeID" DataSetColumn="AccountingRejectionTypeID" /&gt;&lt;Add SourceColumn="SadAcceptanceResponseID" DataSetColumn="SadAcceptanceResponseID" /&gt;&lt;Add SourceColumn="Code" DataSetColumn="Code" /&gt;&lt;Add SourceColumn="Description" DataSetColumn="Description" /&gt;&lt;Add SourceColumn="Amount" DataSetColumn="Amount" /&gt;&lt;Add SourceColumn="Turn" DataSetColumn="Turn" /&gt;&lt;Add SourceColumn="FasEpuNumber" DataSetColumn="FasEpuNumber" /&gt;&lt;Add SourceColumn="SecurityReference" DataSetColumn="SecurityReference" /&gt;&lt;Add SourceColumn="DefermentPrefix" DataSetColumn="DefermentPrefix" /&gt;&lt;Add SourceColumn="DefermentNumber" DataSetColumn="DefermentNumber" /&gt;&lt;/ColumnMappings&gt;</description></item>
	///    <item><term>TableMap_Schema*</term><description>&lt;TableSchema&gt;&lt;Column Name="AccountingRejectionID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="AccountingRejectionTypeID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="SadAcceptanceResponseID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Code" DBDataType="String" MaxTextLength="1" DefaultValue="X " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Description" DBDataType="String" MaxTextLength="70" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Amount" DBDataType="Decimal" MaxTextLength="5" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Turn" DBDataType="String" MaxTextLength="10" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="FasEpuNumber" DBDataType="String" MaxTextLength="3" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="SecurityReference" DBDataType="String" MaxTextLength="9" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="DefermentPrefix" DBDataType="String" MaxTextLength="1" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="DefermentNumber" DBDataType="String" MaxTextLength="7" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;/TableSchema&gt;</description></item>
	/// </list>
	/// </para>
	/// <seealso cref="AccountingRejectionDataRow"/>
	/// <seealso cref="AccountingRejection"/>
	/// <seealso cref="AccountingRejectionType"/>
	/// </summary>

    [BindingBrowsable(false)]
    [Serializable]
    public class AccountingRejectionDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
		private DataColumn mAccountingRejectionIDColumn;
		private DataColumn mAccountingRejectionTypeIDColumn;
		private DataColumn mSadAcceptanceResponseIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mAmountColumn;
		private DataColumn mTurnColumn;
		private DataColumn mFasEpuNumberColumn;
		private DataColumn mSecurityReferenceColumn;
		private DataColumn mDefermentPrefixColumn;
		private DataColumn mDefermentNumberColumn;

		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AccountingRejectionDataTable() : base() { }

		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected AccountingRejectionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
        
		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AccountingRejection(pRowBuilder); }
        
		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type GetRowType() { return typeof(AccountingRejection); }
		#region Schema

		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string DataSourceKeyName { get { return @"default";} }
        
		/// <summary>
		/// Contains the column for AccountingRejectionID.
		/// </summary>
		public DataColumn AccountingRejectionIDColumn
		{
			get
			{
				if (this.mAccountingRejectionIDColumn != null) return this.mAccountingRejectionIDColumn;
				this.mAccountingRejectionIDColumn = base.GetColumn("AccountingRejectionID", true);
				return this.mAccountingRejectionIDColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for AccountingRejectionTypeID.
		/// </summary>
		public DataColumn AccountingRejectionTypeIDColumn
		{
			get
			{
				if (this.mAccountingRejectionTypeIDColumn != null) return this.mAccountingRejectionTypeIDColumn;
				this.mAccountingRejectionTypeIDColumn = base.GetColumn("AccountingRejectionTypeID", true);
				return this.mAccountingRejectionTypeIDColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for SadAcceptanceResponseID.
		/// </summary>
		public DataColumn SadAcceptanceResponseIDColumn
		{
			get
			{
				if (this.mSadAcceptanceResponseIDColumn != null) return this.mSadAcceptanceResponseIDColumn;
				this.mSadAcceptanceResponseIDColumn = base.GetColumn("SadAcceptanceResponseID", true);
				return this.mSadAcceptanceResponseIDColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for Code.
		/// </summary>
		public DataColumn CodeColumn
		{
			get
			{
				if (this.mCodeColumn != null) return this.mCodeColumn;
				this.mCodeColumn = base.GetColumn("Code", true);
				return this.mCodeColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for Description.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
				this.mDescriptionColumn = base.GetColumn("Description", true);
				return this.mDescriptionColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for Amount.
		/// </summary>
		public DataColumn AmountColumn
		{
			get
			{
				if (this.mAmountColumn != null) return this.mAmountColumn;
				this.mAmountColumn = base.GetColumn("Amount", true);
				return this.mAmountColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for Turn.
		/// </summary>
		public DataColumn TurnColumn
		{
			get
			{
				if (this.mTurnColumn != null) return this.mTurnColumn;
				this.mTurnColumn = base.GetColumn("Turn", true);
				return this.mTurnColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for FasEpuNumber.
		/// </summary>
		public DataColumn FasEpuNumberColumn
		{
			get
			{
				if (this.mFasEpuNumberColumn != null) return this.mFasEpuNumberColumn;
				this.mFasEpuNumberColumn = base.GetColumn("FasEpuNumber", true);
				return this.mFasEpuNumberColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for SecurityReference.
		/// </summary>
		public DataColumn SecurityReferenceColumn
		{
			get
			{
				if (this.mSecurityReferenceColumn != null) return this.mSecurityReferenceColumn;
				this.mSecurityReferenceColumn = base.GetColumn("SecurityReference", true);
				return this.mSecurityReferenceColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for DefermentPrefix.
		/// </summary>
		public DataColumn DefermentPrefixColumn
		{
			get
			{
				if (this.mDefermentPrefixColumn != null) return this.mDefermentPrefixColumn;
				this.mDefermentPrefixColumn = base.GetColumn("DefermentPrefix", true);
				return this.mDefermentPrefixColumn;
			}
		}
        
		/// <summary>
		/// Contains the column for DefermentNumber.
		/// </summary>
		public DataColumn DefermentNumberColumn
		{
			get
			{
				if (this.mDefermentNumberColumn != null) return this.mDefermentNumberColumn;
				this.mDefermentNumberColumn = base.GetColumn("DefermentNumber", true);
				return this.mDefermentNumberColumn;
			}
		}
        
		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mapInfo = new RdbTableMappingInfo(this);
            mapInfo.SourceOwnerName = "Declaration";
            mapInfo.SourceTableName = "AccountingRejection";
            mapInfo.ConcurrencyColumnName = "";
            mapInfo.SourceColumnNames = "*";
            var columnMappings = mapInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("AccountingRejectionID", "AccountingRejectionID");
            columnMappings.Add("AccountingRejectionTypeID", "AccountingRejectionTypeID");
            columnMappings.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
            columnMappings.Add("Code", "Code");
            columnMappings.Add("Description", "Description");
            columnMappings.Add("Amount", "Amount");
            columnMappings.Add("Turn", "Turn");
            columnMappings.Add("FasEpuNumber", "FasEpuNumber");
            columnMappings.Add("SecurityReference", "SecurityReference");
            columnMappings.Add("DefermentPrefix", "DefermentPrefix");
            columnMappings.Add("DefermentNumber", "DefermentNumber");
            return mapInfo;
        }

		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }
        
		/// <summary>
		/// For internal use only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			AccountingRejectionIDColumn.Caption = "AccountingRejectionID";
			AccountingRejectionTypeIDColumn.Caption = "AccountingRejectionTypeID";
			SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
			AmountColumn.Caption = "Amount";
			TurnColumn.Caption = "Turn";
			FasEpuNumberColumn.Caption = "FasEpuNumber";
			SecurityReferenceColumn.Caption = "SecurityReference";
			DefermentPrefixColumn.Caption = "DefermentPrefix";
			DefermentNumberColumn.Caption = "DefermentNumber";
		}
		#endregion Schema
    }
}
