using System;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The entity table class representing the  <see cref='NctsPreviousDocument' /> table.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class NctsPreviousDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		// column var declarations 
		
		private DataColumn mNctsPreviousDocumentIDColumn;
		private DataColumn mNctsDeclarationItemIDColumn;
		private DataColumn mNctsPreviousDocumentTypeIDColumn;
		private DataColumn mReferenceColumn;
		private DataColumn mOtherInformationColumn;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NctsPreviousDocumentDataTable"/> class.
		/// </summary>
		public NctsPreviousDocumentDataTable () {}

		/// <summary>
		/// Initializes a new instance of the <see cref="NctsPreviousDocumentDataTable"/> class.
		/// This constructor is needed for supporting serialization.
		/// </summary>
		protected NctsPreviousDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		/// <param name="pRowBuilder">Row factory.</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsPreviousDocument(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(NctsPreviousDocument);
		}

		/// <summary>
		/// Gets a value indicating the data source key name.  This name corresponds the entityModel.dataSource.name attribute.
		/// </summary>
		/// <value>A string.</value>
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Gets the column the <see cref="NctsPreviousDocument.NctsPreviousDocumentID" /> column value.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> for the field <see cref="NctsPreviousDocument.NctsPreviousDocumentID" />.</value>
		public DataColumn NctsPreviousDocumentIDColumn {
			get {
				if ((null != mNctsPreviousDocumentIDColumn))
						return mNctsPreviousDocumentIDColumn;
				mNctsPreviousDocumentIDColumn = GetColumn("NctsPreviousDocumentID", true); return mNctsPreviousDocumentIDColumn;
			}
		}

		/// <summary>
		/// Gets the column the <see cref="NctsPreviousDocument.NctsDeclarationItemID" /> column value.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> for the field <see cref="NctsPreviousDocument.NctsDeclarationItemID" />.</value>
		public DataColumn NctsDeclarationItemIDColumn {
			get {
				if ((null != mNctsDeclarationItemIDColumn))
						return mNctsDeclarationItemIDColumn;
				mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true); return mNctsDeclarationItemIDColumn;
			}
		}

		/// <summary>
		/// Gets the column the <see cref="NctsPreviousDocument.NctsPreviousDocumentTypeID" /> column value.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> for the field <see cref="NctsPreviousDocument.NctsPreviousDocumentTypeID" />.</value>
		public DataColumn NctsPreviousDocumentTypeIDColumn {
			get {
				if ((null != mNctsPreviousDocumentTypeIDColumn))
						return mNctsPreviousDocumentTypeIDColumn;
				mNctsPreviousDocumentTypeIDColumn = GetColumn("NctsPreviousDocumentTypeID", true); return mNctsPreviousDocumentTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets the column the <see cref="NctsPreviousDocument.Reference" /> column value.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> for the field <see cref="NctsPreviousDocument.Reference" />.</value>
		public DataColumn ReferenceColumn {
			get {
				if ((null != mReferenceColumn))
						return mReferenceColumn;
				mReferenceColumn = GetColumn("Reference", true); return mReferenceColumn;
			}
		}

		/// <summary>
		/// Gets the column the <see cref="NctsPreviousDocument.OtherInformation" /> column value.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> for the field <see cref="NctsPreviousDocument.OtherInformation" />.</value>
		public DataColumn OtherInformationColumn {
			get {
				if ((null != mOtherInformationColumn))
						return mOtherInformationColumn;
				mOtherInformationColumn = GetColumn("OtherInformation", true); return mOtherInformationColumn;
			}
		}

		/// <summary>
		/// Creates an instance of <see cref="FensaFen.Persistence.TableMappingInfo"/> that maps this <see cref="FensaFen.Persistence.EntityTable"/> to
		/// its underlying RDB table and columns.
		/// </summary>
		/// <returns><see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/></returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
	 		RdbTableMappingInfo mi = new RdbTableMappingInfo(this);

			// Set EntityTable specific ITableMappingInfo properties.
			mi.SourceOwnerName = "Ncts";
			mi.SourceTableName = "NctsPreviousDocument";
			mi.ConcurrencyColumnName = "";
			mi.SourceColumnNames = "*";

			// Create RDB table to IDataSourceTable CONVENTION column mappings.
			DataColumnMappingCollection cols = mi.TableMapping.ColumnMappings;
			cols.Clear();
			cols.Add("NctsPreviousDocumentID","NctsPreviousDocumentID");
			cols.Add("NctsDeclarationItemID","NctsDeclarationItemID");
			cols.Add("NctsPreviousDocumentTypeID","NctsPreviousDocumentTypeID");
			cols.Add("Reference","Reference");
			cols.Add("OtherInformation","OtherInformation");

			return mi;
		}

		/// <summary>
		/// Provides a hook to allow the <see cref="EntityTable" /> to modify the table/column mapping information 
		/// once it has been completed.  
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initializes columns for this table by setting the <see cref="System.Data.DataColumn.Caption" /> of each column.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			NctsPreviousDocumentIDColumn.Caption = "NctsPreviousDocumentID";
			NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
			NctsPreviousDocumentTypeIDColumn.Caption = "NctsPreviousDocumentTypeID";
			ReferenceColumn.Caption = "Reference";
			OtherInformationColumn.Caption = "OtherInformation";
		}
	}
}
