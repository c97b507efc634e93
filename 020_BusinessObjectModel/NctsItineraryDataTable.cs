using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsItineraryDataTable Structure

	/// <summary>
	/// Represents the schema for <see cref="NctsItinerary"/> entities.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
  public partial class NctsItineraryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
	  #region Constructors

	  /// <summary>
	  /// Creates a new <see cref="NctsItineraryDataTable"/> instance.
	  /// </summary>
	  public NctsItineraryDataTable() { }

		/// <summary>
		/// Creates a new <see cref="NctsItineraryDataTable"/> instance as part of deserialization.
		/// </summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected NctsItineraryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
		#endregion

		#region Common Methods and Properties

	  /// <summary> 
	  /// Create a new <see cref="NctsItinerary"/> instance. 
	  /// </summary>
	  protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) 
	  { 
        return new NctsItinerary(pRowBuilder); 
	  }
	  
	  protected override Type GetRowType() 
	  { 
        return typeof(NctsItinerary); 
	  }

		/// <summary>
		/// The name of the default DataSource.
		/// </summary>
		/// <remarks>This is an instance property instead of a static property to enable access through the EntityModel.</remarks>
    public override string DataSourceKeyName  { get { return "default"; } }

		#endregion

		#region Column Access Properties

		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.NctsItineraryID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsItinerary.NctsItineraryID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsItineraryID".
		/// </para>
		/// </remarks>
		public DataColumn NctsItineraryIDColumn { get { return mNctsItineraryIDColumn ?? (mNctsItineraryIDColumn = GetColumn("NctsItineraryID", true)); } }
		private DataColumn mNctsItineraryIDColumn = null;


		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.NctsDeclarationHeaderID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsItinerary.NctsDeclarationHeaderID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsDeclarationHeaderID".
		/// </para>
		/// </remarks>
		public DataColumn NctsDeclarationHeaderIDColumn { get { return mNctsDeclarationHeaderIDColumn ?? (mNctsDeclarationHeaderIDColumn = GetColumn("NctsDeclarationHeaderID", true)); } }
		private DataColumn mNctsDeclarationHeaderIDColumn = null;


		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.CountryID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsItinerary.CountryID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "CountryID".
		/// </para>
		/// </remarks>
		public DataColumn CountryIDColumn { get { return mCountryIDColumn ?? (mCountryIDColumn = GetColumn("CountryID", true)); } }
		private DataColumn mCountryIDColumn = null;


		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.ItineraryNumber</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsItinerary.ItineraryNumber"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "ItineraryNumber".
		/// </para>
		/// </remarks>
		public DataColumn ItineraryNumberColumn { get { return mItineraryNumberColumn ?? (mItineraryNumberColumn = GetColumn("ItineraryNumber", true)); } }
		private DataColumn mItineraryNumberColumn = null;


		#endregion

		#region Interception helpers

		#region Non-intercepted, generated code

    /// <summary>
    ///  Create the object which describes the mapping of the object to the underlying rdb table.
    /// </summary>
    /// <returns></returns>
    protected override TableMappingInfo CreateTableMappingInfo()
		{
		  var info = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "NctsItinerary" };
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";

			// Customize ColumnMappings
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("NctsItineraryID", "NctsItineraryID");
			columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");
			columnMappings.Add("CountryID", "CountryID");
			columnMappings.Add("ItineraryNumber", "ItineraryNumber");
			return info;
		}

		/// <summary>
		/// Ensures that the information about this table's mapping has been created.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		#endregion


		#endregion

		#region Column resetting methods

		/// <summary>
		/// Reset all the column properties (e.g. Caption) to the auto-generated values.
		/// </summary>
		public override void InitColumnProperties()
		{
		  base.InitColumnProperties();
			this.NctsItineraryIDColumn.Caption = "NctsItineraryID";
			this.NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
			this.CountryIDColumn.Caption = "CountryID";
			this.ItineraryNumberColumn.Caption = "ItineraryNumber";
		}
		#endregion
	}
  #endregion
}
