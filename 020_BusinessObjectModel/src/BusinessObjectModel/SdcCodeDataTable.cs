namespace CYRETIX.Velrano.BusinessObjectModel
{
	using System;
	using System.Data;
	
	using System.Data.Common;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Common;
	using CYRETIX;

	#pragma warning disable 1591

	///	<summary>
	///	Represents a typed DataTable of the entity BusinessObjectModel.SdcCode. 
	/// </summary> 
	[Serializable, BindingBrowsable(false)] 
	public class SdcCodeDataTable:  CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// Initializes a new instance of the <b>SdcCodeDataTable</b> class.
		/// </summary>
		public SdcCodeDataTable()
		{
		}

		#region Serialization Impl.

		/// <summary>
		/// Initializes a new instance of the <b>SdcCodeDataTable</b> and loads it with 
		/// the specified <paramref name="pInfo">SerializationInfo</paramref>.
		/// </summary>
		protected SdcCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}

		#endregion

		#region DataTable Overrides

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new SdcCode(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof (SdcCode);
		}
		#endregion

		#region EntityTable impl.

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationTable.xml' path='//Property[@name="DataSourceKeyName" and @contextSpecifier="new"]/*'/>
		public override string DataSourceKeyName
		{
			get { return @"default"; }
		}

		#endregion

		#region DataColumn Accessors and Properties

		/// <summary>
		/// Gets the <b>DataColumn</b> mapped to the entity property <b>SdcCode.SdcCodeID</b>.
		/// </summary>
		public DataColumn SdcCodeIDColumn
		{
			get 
			{ 
				if (mSdcCodeIDColumn != null)
				{
					return mSdcCodeIDColumn;
				}
				mSdcCodeIDColumn = GetColumn(@"SdcCodeID", true);
				return mSdcCodeIDColumn;
			}
		}

		/// <summary>
		/// Gets the <b>DataColumn</b> mapped to the entity property <b>SdcCode.Code</b>.
		/// </summary>
		public DataColumn CodeColumn
		{
			get 
			{ 
				if (mCodeColumn != null)
				{
					return mCodeColumn;
				}
				mCodeColumn = GetColumn(@"Code", true);
				return mCodeColumn;
			}
		}

		/// <summary>
		/// Gets the <b>DataColumn</b> mapped to the entity property <b>SdcCode.Title</b>.
		/// </summary>
		public DataColumn TitleColumn
		{
			get 
			{ 
				if (mTitleColumn != null)
				{
					return mTitleColumn;
				}
				mTitleColumn = GetColumn(@"Title", true);
				return mTitleColumn;
			}
		}

		/// <summary>
		/// Gets the <b>DataColumn</b> mapped to the entity property <b>SdcCode.Description</b>.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get 
			{ 
				if (mDescriptionColumn != null)
				{
					return mDescriptionColumn;
				}
				mDescriptionColumn = GetColumn(@"Description", true);
				return mDescriptionColumn;
			}
		}

		/// <summary>
		/// Gets the <b>DataColumn</b> mapped to the entity property <b>SdcCode.ActiveTo</b>.
		/// </summary>
		public DataColumn ActiveToColumn
		{
			get 
			{ 
				if (mActiveToColumn != null)
				{
					return mActiveToColumn;
				}
				mActiveToColumn = GetColumn(@"ActiveTo", true);
				return mActiveToColumn;
			}
		}

		#endregion
		#region Table/Column DataColumnReferences

		private DataColumn mSdcCodeIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mTitleColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mActiveToColumn;

		#endregion



		#region TableMapping Impl.

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationTable.xml' path='//Function[@name="CreateTableMappingInfo"]/*'/>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Ccsuk";
			info.SourceTableName = "SdcCode";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";
			DataColumnMappingCollection columns = info.TableMapping.ColumnMappings;
			columns.Clear();
			columns.Add(@"SdcCodeID", @"SdcCodeID");
			columns.Add(@"Code", @"Code");
			columns.Add(@"Title", @"Title");
			columns.Add(@"Description", @"Description");
			columns.Add(@"ActiveTo", @"ActiveTo");
			return info; 
		}

		/// <summary>
		/// Updates the <b>RdbTableMappingInfo</b> for this entity.
		/// </summary>
		protected override void UpdateTableMappingInfo() 
		{
			base.UpdateTableMappingInfo();

		}
		#endregion

		#region Initialize ColumnProperties Impl.

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationTable.xml' path='//Function[@name="InitColumnProperties"]/*'/>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			SdcCodeIDColumn.Caption = "SdcCodeID";
			CodeColumn.Caption = "Code";
			TitleColumn.Caption = "Title";
			DescriptionColumn.Caption = "Description";
			ActiveToColumn.Caption = "ActiveTo";
		}
		#endregion
	}
}
