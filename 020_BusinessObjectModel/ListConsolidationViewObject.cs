/*
 * Defines a typed row and table pair for the ListConsolidationView source, through which
 * consolidation list data is loaded into DataTable rows of type ListConsolidationViewObject. The
 * table tells ADO.NET which row class to build, and it resolves each of its 37 columns by name the
 * first time it is asked, then keeps that DataColumn in a field. CreateTableMappingInfo binds the
 * table to the source named "ListConsolidationView" under owner "Consolidation" and maps each
 * source column to the table column of the same name. InitColumnProperties sets every caption to
 * its column name. A row can load its full Consolidation entity by its ConsolidationID.
 */
using System;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Row class encapsulating the ListConsolidationView table.
	/// </summary>
	[Serializable()]
	public sealed class ListConsolidationViewObject : ListConsolidationViewObjectDataRow
	{
		#region Constructor

		/// <summary>
		/// Private parameterless constructor that passes a null builder to the public
		/// DataRowBuilder constructor. Code outside this class cannot call it, so rows made
		/// elsewhere come from the table's NewRowFromBuilder.
		/// </summary>
		private ListConsolidationViewObject() : this(null)
		{
		}

		/// <summary>
		/// Returns this same row instance, so anything that reads properties by name can reach the
		/// whole row through a property. No new state or copy is involved.
		/// </summary>
		public ListConsolidationViewObject Self
		{
			get { return this; }
		}

		/// <summary>
		/// Builds a lookup query from this row's ConsolidationID and asks the row's
		/// PersistenceManager for the matching Consolidation entity, casting the result to
		/// Consolidation. Nothing is cached, so every call runs the lookup again. The ID column
		/// must hold a value that ConsolidationQueries.GetConsolidationById accepts.
		/// </summary>
		public Consolidation GetConsolidationFromViewObject()
		{
			return (Consolidation)this.PersistenceManager.GetEntity<Consolidation>(ConsolidationQueries.GetConsolidationById(this.ConsolidationID));
		}
		#endregion

		#region Constructor with DataRowBuilder - default

		/// <summary>
		/// 	Construct a new instance of a ListConsolidationViewObject.
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder.</param>
		public ListConsolidationViewObject(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}
		#endregion
	}

	/// <summary>
	/// 	Table class encapsulating the ListConsolidationView table.
	/// </summary>
	[Serializable()]
	[FensaFen.Util.BindingBrowsable(false)]
	public class ListConsolidationViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		#region DataColumn declarations

		/// <summary>
		/// Cached column references, each null until its accessor below first resolves it. There is
		/// one field per mapped column, 37 in all, in the same order as the mappings and captions
		/// further down.
		/// </summary>
		private DataColumn mConsolidationIDColumn;
		private DataColumn mConsolidationTypeIDColumn;
		private DataColumn mConsolidationTypeDescriptionColumn;
		private DataColumn mConsolidationCategoryIDColumn;
		private DataColumn mCategoryDescriptionColumn;
		private DataColumn mInternalReferenceColumn;
		private DataColumn mMasterDocumentColumn;
		private DataColumn mHouseDocumentColumn;
		private DataColumn mAirCarrierIDColumn;
		private DataColumn mAirCarrierCodeColumn;
		private DataColumn mAirCarrierNameColumn;
		private DataColumn mOceanCarrierIDColumn;
		private DataColumn mOceanCarrierNameColumn;
		private DataColumn mTransportIdentityColumn;
		private DataColumn mVesselColumn;
		private DataColumn mDepartureDateColumn;
		private DataColumn mOriginLocationColumn;
		private DataColumn mOriginUnLocationIDColumn;
		private DataColumn mOriginUnLocationCodeColumn;
		private DataColumn mOriginUnLocationNameColumn;
		private DataColumn mOriginUnLocationIataPortCodeColumn;
		private DataColumn mDestinationUnLocationIdColumn;
		private DataColumn mDestinationUnLocationCodeColumn;
		private DataColumn mDestinationUnLocationNameColumn;
		private DataColumn mDestinationUnLocationIataPortCodeColumn;
		private DataColumn mCloseOutDateTimeColumn;
		private DataColumn mConsolidationStateIDColumn;
		private DataColumn mConsolidationStateDescriptionColumn;
		private DataColumn mIsDeletedColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mConsolidationStateDateTimeColumn;
		private DataColumn mConsolidationReferenceColumn;
		private DataColumn mConsignorNameColumn;
		private DataColumn mConsigneeNameColumn;
		private DataColumn mMaximumGrossWeightColumn;
		private DataColumn mMasterUcrColumn;
		private DataColumn mMasterUcrCloseDateTimeColumn;
		#endregion

		#region Constructors

		/// <summary>
		/// Construct an instance of a ListConsolidationViewObjectDataTable.
		/// </summary>
		public ListConsolidationViewObjectDataTable()
		{
		}

		/// <summary>
		/// 	Construct an instance of a ListConsolidationViewObjectDataTable.
		/// </summary>
		/// <param name="pInfo">SerializationInfo</param>
		/// <param name="pContext">StreamingContext</param>
		protected ListConsolidationViewObjectDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}
		#endregion

		#region NewRowFromBuilder, GetRowType methods

		/// <summary>
		/// ADO.NET calls this whenever the table creates a row, including when rows are loaded from
		/// a data source. Returning the typed class here is what lets callers cast rows of this
		/// table to ListConsolidationViewObject.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ListConsolidationViewObject(pRowBuilder);
		}

		/// <summary>
		/// Reports the row type to DataTable. It must name the same class that NewRowFromBuilder
		/// builds, or the table's typed-row handling would disagree with the rows it holds.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ListConsolidationViewObject);
		}
		#endregion

		#region DataSourceKeyName property

		/// <summary>
		/// Return the string name that should be set as the DataSourceKey
		/// in instances of EntityManagers of this EntityTable.
		/// </summary>
		public override string DataSourceKeyName
		{
			// Every instance reports the fixed key "default", so entity managers for this table
			// all use the same data source entry.
			get { return "default"; }
		}

		#endregion

		#region Table property Accessors

		/// <summary>
		/// Lazy accessor. The first call fetches the column named "ConsolidationID" through
		/// GetColumn with a true argument and stores it in the field, and later calls return the
		/// stored reference without another lookup. If GetColumn ever returns null, the field stays
		/// null and the lookup runs again on the next call. All the accessors below follow this
		/// same pattern.
		/// </summary>
		public DataColumn ConsolidationIDColumn
		{
			get
			{
				if (this.mConsolidationIDColumn != null)
				{
					return this.mConsolidationIDColumn;
				}
				// This name string must match the table-side name in CreateTableMappingInfo
				// exactly, or the accessor and the mapping would refer to different columns.
				this.mConsolidationIDColumn = base.GetColumn("ConsolidationID", true);
				return this.mConsolidationIDColumn;
			}
		}
		public DataColumn ConsolidationTypeIDColumn
		{
			get
			{
				if (this.mConsolidationTypeIDColumn != null)
				{
					return this.mConsolidationTypeIDColumn;
				}
				this.mConsolidationTypeIDColumn = base.GetColumn("ConsolidationTypeID", true);
				return this.mConsolidationTypeIDColumn;
			}
		}
		public DataColumn ConsolidationTypeDescriptionColumn
		{
			get
			{
				if (this.mConsolidationTypeDescriptionColumn != null)
				{
					return this.mConsolidationTypeDescriptionColumn;
				}
				this.mConsolidationTypeDescriptionColumn = base.GetColumn("ConsolidationTypeDescription", true);
				return this.mConsolidationTypeDescriptionColumn;
			}
		}
		public DataColumn ConsolidationCategoryIDColumn
		{
			get
			{
				if (this.mConsolidationCategoryIDColumn != null)
				{
					return this.mConsolidationCategoryIDColumn;
				}
				this.mConsolidationCategoryIDColumn = base.GetColumn("ConsolidationCategoryID", true);
				return this.mConsolidationCategoryIDColumn;
			}
		}
		public DataColumn CategoryDescriptionColumn
		{
			get
			{
				if (this.mCategoryDescriptionColumn != null)
				{
					return this.mCategoryDescriptionColumn;
				}
				this.mCategoryDescriptionColumn = base.GetColumn("CategoryDescription", true);
				return this.mCategoryDescriptionColumn;
			}
		}
		public DataColumn InternalReferenceColumn
		{
			get
			{
				if (this.mInternalReferenceColumn != null)
				{
					return this.mInternalReferenceColumn;
				}
				this.mInternalReferenceColumn = base.GetColumn("InternalReference", true);
				return this.mInternalReferenceColumn;
			}
		}
		public DataColumn MasterDocumentColumn
		{
			get
			{
				if (this.mMasterDocumentColumn != null)
				{
					return this.mMasterDocumentColumn;
				}
				this.mMasterDocumentColumn = base.GetColumn("MasterDocument", true);
				return this.mMasterDocumentColumn;
			}
		}
		public DataColumn HouseDocumentColumn
		{
			get
			{
				if (this.mHouseDocumentColumn != null)
				{
					return this.mHouseDocumentColumn;
				}
				this.mHouseDocumentColumn = base.GetColumn("HouseDocument", true);
				return this.mHouseDocumentColumn;
			}
		}
		/// <summary>
		/// The air carrier columns (ID, code, name) and the ocean carrier columns (ID, name) after
		/// them are separate columns in the view, each with its own cached field.
		/// </summary>
		public DataColumn AirCarrierIDColumn
		{
			get
			{
				if (this.mAirCarrierIDColumn != null)
				{
					return this.mAirCarrierIDColumn;
				}
				this.mAirCarrierIDColumn = base.GetColumn("AirCarrierID", true);
				return this.mAirCarrierIDColumn;
			}
		}
		public DataColumn AirCarrierCodeColumn
		{
			get
			{
				if (this.mAirCarrierCodeColumn != null)
				{
					return this.mAirCarrierCodeColumn;
				}
				this.mAirCarrierCodeColumn = base.GetColumn("AirCarrierCode", true);
				return this.mAirCarrierCodeColumn;
			}
		}
		public DataColumn AirCarrierNameColumn
		{
			get
			{
				if (this.mAirCarrierNameColumn != null)
				{
					return this.mAirCarrierNameColumn;
				}
				this.mAirCarrierNameColumn = base.GetColumn("AirCarrierName", true);
				return this.mAirCarrierNameColumn;
			}
		}
		public DataColumn OceanCarrierIDColumn
		{
			get
			{
				if (this.mOceanCarrierIDColumn != null)
				{
					return this.mOceanCarrierIDColumn;
				}
				this.mOceanCarrierIDColumn = base.GetColumn("OceanCarrierID", true);
				return this.mOceanCarrierIDColumn;
			}
		}
		public DataColumn OceanCarrierNameColumn
		{
			get
			{
				if (this.mOceanCarrierNameColumn != null)
				{
					return this.mOceanCarrierNameColumn;
				}
				this.mOceanCarrierNameColumn = base.GetColumn("OceanCarrierName", true);
				return this.mOceanCarrierNameColumn;
			}
		}
		public DataColumn TransportIdentityColumn
		{
			get
			{
				if (this.mTransportIdentityColumn != null)
				{
					return this.mTransportIdentityColumn;
				}
				this.mTransportIdentityColumn = base.GetColumn("TransportIdentity", true);
				return this.mTransportIdentityColumn;
			}
		}
		public DataColumn VesselColumn
		{
			get
			{
				if (this.mVesselColumn != null)
				{
					return this.mVesselColumn;
				}
				this.mVesselColumn = base.GetColumn("Vessel", true);
				return this.mVesselColumn;
			}
		}
		public DataColumn DepartureDateColumn
		{
			get
			{
				if (this.mDepartureDateColumn != null)
				{
					return this.mDepartureDateColumn;
				}
				this.mDepartureDateColumn = base.GetColumn("DepartureDate", true);
				return this.mDepartureDateColumn;
			}
		}
		public DataColumn OriginLocationColumn
		{
			get
			{
				if (this.mOriginLocationColumn != null)
				{
					return this.mOriginLocationColumn;
				}
				this.mOriginLocationColumn = base.GetColumn("OriginLocation", true);
				return this.mOriginLocationColumn;
			}
		}
		/// <summary>
		/// The origin location has five columns here, counting OriginLocation itself. The
		/// destination group below has only the four UnLocation columns.
		/// </summary>
		public DataColumn OriginUnLocationIDColumn
		{
			get
			{
				if (this.mOriginUnLocationIDColumn != null)
				{
					return this.mOriginUnLocationIDColumn;
				}
				this.mOriginUnLocationIDColumn = base.GetColumn("OriginUnLocationID", true);
				return this.mOriginUnLocationIDColumn;
			}
		}
		public DataColumn OriginUnLocationCodeColumn
		{
			get
			{
				if (this.mOriginUnLocationCodeColumn != null)
				{
					return this.mOriginUnLocationCodeColumn;
				}
				this.mOriginUnLocationCodeColumn = base.GetColumn("OriginUnLocationCode", true);
				return this.mOriginUnLocationCodeColumn;
			}
		}
		public DataColumn OriginUnLocationNameColumn
		{
			get
			{
				if (this.mOriginUnLocationNameColumn != null)
				{
					return this.mOriginUnLocationNameColumn;
				}
				this.mOriginUnLocationNameColumn = base.GetColumn("OriginUnLocationName", true);
				return this.mOriginUnLocationNameColumn;
			}
		}
		public DataColumn OriginUnLocationIataPortCodeColumn
		{
			get
			{
				if (this.mOriginUnLocationIataPortCodeColumn != null)
				{
					return this.mOriginUnLocationIataPortCodeColumn;
				}
				this.mOriginUnLocationIataPortCodeColumn = base.GetColumn("OriginUnLocationIataPortCode", true);
				return this.mOriginUnLocationIataPortCodeColumn;
			}
		}
		/// <summary>
		/// This column is spelled with "Id", not "ID", in the field, in this lookup string, in the
		/// mapping and in the caption. All four spellings must stay identical for the lookup to
		/// find the mapped column.
		/// </summary>
		public DataColumn DestinationUnLocationIdColumn
		{
			get
			{
				if (this.mDestinationUnLocationIdColumn != null)
				{
					return this.mDestinationUnLocationIdColumn;
				}
				this.mDestinationUnLocationIdColumn = base.GetColumn("DestinationUnLocationId", true);
				return this.mDestinationUnLocationIdColumn;
			}
		}
		public DataColumn DestinationUnLocationCodeColumn
		{
			get
			{
				if (this.mDestinationUnLocationCodeColumn != null)
				{
					return this.mDestinationUnLocationCodeColumn;
				}
				this.mDestinationUnLocationCodeColumn = base.GetColumn("DestinationUnLocationCode", true);
				return this.mDestinationUnLocationCodeColumn;
			}
		}
		public DataColumn DestinationUnLocationNameColumn
		{
			get
			{
				if (this.mDestinationUnLocationNameColumn != null)
				{
					return this.mDestinationUnLocationNameColumn;
				}
				this.mDestinationUnLocationNameColumn = base.GetColumn("DestinationUnLocationName", true);
				return this.mDestinationUnLocationNameColumn;
			}
		}
		public DataColumn DestinationUnLocationIataPortCodeColumn
		{
			get
			{
				if (this.mDestinationUnLocationIataPortCodeColumn != null)
				{
					return this.mDestinationUnLocationIataPortCodeColumn;
				}
				this.mDestinationUnLocationIataPortCodeColumn = base.GetColumn("DestinationUnLocationIataPortCode", true);
				return this.mDestinationUnLocationIataPortCodeColumn;
			}
		}
		public DataColumn CloseOutDateTimeColumn
		{
			get
			{
				if (this.mCloseOutDateTimeColumn != null)
				{
					return this.mCloseOutDateTimeColumn;
				}
				this.mCloseOutDateTimeColumn = base.GetColumn("CloseOutDateTime", true);
				return this.mCloseOutDateTimeColumn;
			}
		}
		public DataColumn ConsolidationStateIDColumn
		{
			get
			{
				if (this.mConsolidationStateIDColumn != null)
				{
					return this.mConsolidationStateIDColumn;
				}
				this.mConsolidationStateIDColumn = base.GetColumn("ConsolidationStateID", true);
				return this.mConsolidationStateIDColumn;
			}
		}
		public DataColumn ConsolidationStateDescriptionColumn
		{
			get
			{
				if (this.mConsolidationStateDescriptionColumn != null)
				{
					return this.mConsolidationStateDescriptionColumn;
				}
				this.mConsolidationStateDescriptionColumn = base.GetColumn("ConsolidationStateDescription", true);
				return this.mConsolidationStateDescriptionColumn;
			}
		}
		/// <summary>
		/// IsDeleted is exposed like any other column, and nothing here filters rows on it.
		/// </summary>
		public DataColumn IsDeletedColumn
		{
			get
			{
				if (this.mIsDeletedColumn != null)
				{
					return this.mIsDeletedColumn;
				}
				this.mIsDeletedColumn = base.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;
			}
		}
		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (this.mModifiedOnColumn != null)
				{
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		public DataColumn ConsolidationStateDateTimeColumn
		{
			get
			{
				if (this.mConsolidationStateDateTimeColumn != null)
				{
					return this.mConsolidationStateDateTimeColumn;
				}
				this.mConsolidationStateDateTimeColumn = base.GetColumn("ConsolidationStateDateTime", true);
				return this.mConsolidationStateDateTimeColumn;
			}
		}
		public DataColumn ConsolidationReferenceColumn
		{
			get
			{
				if (this.mConsolidationReferenceColumn != null)
				{
					return this.mConsolidationReferenceColumn;
				}
				this.mConsolidationReferenceColumn = base.GetColumn("ConsolidationReference", true);
				return this.mConsolidationReferenceColumn;
			}
		}
		public DataColumn ConsignorNameColumn
		{
			get
			{
				if (this.mConsignorNameColumn != null)
				{
					return this.mConsignorNameColumn;
				}
				this.mConsignorNameColumn = base.GetColumn("ConsignorName", true);
				return this.mConsignorNameColumn;
			}
		}
		public DataColumn ConsigneeNameColumn
		{
			get
			{
				if (this.mConsigneeNameColumn != null)
				{
					return this.mConsigneeNameColumn;
				}
				this.mConsigneeNameColumn = base.GetColumn("ConsigneeName", true);
				return this.mConsigneeNameColumn;
			}
		}
		public DataColumn MaximumGrossWeightColumn
		{
			get
			{
				if (this.mMaximumGrossWeightColumn != null)
				{
					return this.mMaximumGrossWeightColumn;
				}
				this.mMaximumGrossWeightColumn = base.GetColumn("MaximumGrossWeight", true);
				return this.mMaximumGrossWeightColumn;
			}
		}
		/// <summary>
		/// The MasterUcr pair, the reference and its close date-time, are the last columns
		/// declared. They appear last in the mapping and caption lists too.
		/// </summary>
		public DataColumn MasterUcrColumn
		{
			get
			{
				if (this.mMasterUcrColumn != null)
				{
					return this.mMasterUcrColumn;
				}
				this.mMasterUcrColumn = base.GetColumn("MasterUcr", true);
				return this.mMasterUcrColumn;
			}
		}
		public DataColumn MasterUcrCloseDateTimeColumn
		{
			get
			{
				if (this.mMasterUcrCloseDateTimeColumn != null)
				{
					return this.mMasterUcrCloseDateTimeColumn;
				}
				this.mMasterUcrCloseDateTimeColumn = base.GetColumn("MasterUcrCloseDateTime", true);
				return this.mMasterUcrCloseDateTimeColumn;
			}
		}
		#endregion

		#region CreateTableMappingInfo

		/// <summary>
		/// Builds the mapping that ties this table to its source. The owner is "Consolidation" and
		/// the source table is "ListConsolidationView". The concurrency column name is set to an
		/// empty string, and "*" is given as the source column list. The resulting object holds
		/// everything the persistence layer is given about this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
			mi.SourceOwnerName = "Consolidation";
			mi.SourceTableName = "ListConsolidationView";
			mi.ConcurrencyColumnName = "";
			mi.SourceColumnNames = @"*";

			// The collection is cleared before anything is added, so the mapping holds exactly the
			// 37 pairs below and nothing from earlier. Each Add takes a source column name and a
			// table column name, and here the two are always identical, so a source column
			// "Vessel" lands in the table column "Vessel". A new column needs a field, an
			// accessor, an entry here and a caption, all under the same name.
			DataColumnMappingCollection allDcMaps = mi.TableMapping.ColumnMappings;
			allDcMaps.Clear();
			allDcMaps.Add("ConsolidationID", "ConsolidationID");
			allDcMaps.Add("ConsolidationTypeID", "ConsolidationTypeID");
			allDcMaps.Add("ConsolidationTypeDescription", "ConsolidationTypeDescription");
			allDcMaps.Add("ConsolidationCategoryID", "ConsolidationCategoryID");
			allDcMaps.Add("CategoryDescription", "CategoryDescription");
			allDcMaps.Add("InternalReference", "InternalReference");
			allDcMaps.Add("MasterDocument", "MasterDocument");
			allDcMaps.Add("HouseDocument", "HouseDocument");
			allDcMaps.Add("AirCarrierID", "AirCarrierID");
			allDcMaps.Add("AirCarrierCode", "AirCarrierCode");
			allDcMaps.Add("AirCarrierName", "AirCarrierName");
			allDcMaps.Add("OceanCarrierID", "OceanCarrierID");
			allDcMaps.Add("OceanCarrierName", "OceanCarrierName");
			allDcMaps.Add("TransportIdentity", "TransportIdentity");
			allDcMaps.Add("Vessel", "Vessel");
			allDcMaps.Add("DepartureDate", "DepartureDate");
			allDcMaps.Add("OriginLocation", "OriginLocation");
			allDcMaps.Add("OriginUnLocationID", "OriginUnLocationID");
			allDcMaps.Add("OriginUnLocationCode", "OriginUnLocationCode");
			allDcMaps.Add("OriginUnLocationName", "OriginUnLocationName");
			allDcMaps.Add("OriginUnLocationIataPortCode", "OriginUnLocationIataPortCode");
			allDcMaps.Add("DestinationUnLocationId", "DestinationUnLocationId");
			allDcMaps.Add("DestinationUnLocationCode", "DestinationUnLocationCode");
			allDcMaps.Add("DestinationUnLocationName", "DestinationUnLocationName");
			allDcMaps.Add("DestinationUnLocationIataPortCode", "DestinationUnLocationIataPortCode");
			allDcMaps.Add("CloseOutDateTime", "CloseOutDateTime");
			allDcMaps.Add("ConsolidationStateID", "ConsolidationStateID");
			allDcMaps.Add("ConsolidationStateDescription", "ConsolidationStateDescription");
			allDcMaps.Add("IsDeleted", "IsDeleted");
			allDcMaps.Add("ModifiedOn", "ModifiedOn");
			allDcMaps.Add("ConsolidationStateDateTime", "ConsolidationStateDateTime");
			allDcMaps.Add("ConsolidationReference", "ConsolidationReference");
			allDcMaps.Add("ConsignorName", "ConsignorName");
			allDcMaps.Add("ConsigneeName", "ConsigneeName");
			allDcMaps.Add("MaximumGrossWeight", "MaximumGrossWeight");
			allDcMaps.Add("MasterUcr", "MasterUcr");
			allDcMaps.Add("MasterUcrCloseDateTime", "MasterUcrCloseDateTime");
			// Returns the mapping info with its source names and its 37 column mappings filled in.
			return mi;
		}

		/// <summary>
		/// Override that only calls the base implementation and adds no behaviour of its own for
		/// this table.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region InitColumnProperties Method

		/// <summary>
		/// Runs the base initialisation first, then sets one caption per column. Each statement
		/// reads a column accessor, so this method also fills all 37 cached column fields as a side
		/// effect. If GetColumn cannot find a name, the Caption assignment on that line fails.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			// Each caption is the raw column name, for example "ConsolidationID" and not a spaced
			// or friendlier label, so anything that shows captions displays the source names as
			// they are.
			ConsolidationIDColumn.Caption = "ConsolidationID";
			ConsolidationTypeIDColumn.Caption = "ConsolidationTypeID";
			ConsolidationTypeDescriptionColumn.Caption = "ConsolidationTypeDescription";
			ConsolidationCategoryIDColumn.Caption = "ConsolidationCategoryID";
			CategoryDescriptionColumn.Caption = "CategoryDescription";
			InternalReferenceColumn.Caption = "InternalReference";
			MasterDocumentColumn.Caption = "MasterDocument";
			HouseDocumentColumn.Caption = "HouseDocument";
			AirCarrierIDColumn.Caption = "AirCarrierID";
			AirCarrierCodeColumn.Caption = "AirCarrierCode";
			AirCarrierNameColumn.Caption = "AirCarrierName";
			OceanCarrierIDColumn.Caption = "OceanCarrierID";
			OceanCarrierNameColumn.Caption = "OceanCarrierName";
			TransportIdentityColumn.Caption = "TransportIdentity";
			VesselColumn.Caption = "Vessel";
			DepartureDateColumn.Caption = "DepartureDate";
			OriginLocationColumn.Caption = "OriginLocation";
			OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
			OriginUnLocationCodeColumn.Caption = "OriginUnLocationCode";
			OriginUnLocationNameColumn.Caption = "OriginUnLocationName";
			OriginUnLocationIataPortCodeColumn.Caption = "OriginUnLocationIataPortCode";
			DestinationUnLocationIdColumn.Caption = "DestinationUnLocationId";
			DestinationUnLocationCodeColumn.Caption = "DestinationUnLocationCode";
			DestinationUnLocationNameColumn.Caption = "DestinationUnLocationName";
			DestinationUnLocationIataPortCodeColumn.Caption = "DestinationUnLocationIataPortCode";
			CloseOutDateTimeColumn.Caption = "CloseOutDateTime";
			ConsolidationStateIDColumn.Caption = "ConsolidationStateID";
			ConsolidationStateDescriptionColumn.Caption = "ConsolidationStateDescription";
			IsDeletedColumn.Caption = "IsDeleted";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ConsolidationStateDateTimeColumn.Caption = "ConsolidationStateDateTime";
			ConsolidationReferenceColumn.Caption = "ConsolidationReference";
			ConsignorNameColumn.Caption = "ConsignorName";
			ConsigneeNameColumn.Caption = "ConsigneeName";
			MaximumGrossWeightColumn.Caption = "MaximumGrossWeight";
			MasterUcrColumn.Caption = "MasterUcr";
			// The last caption set is for MasterUcrCloseDateTime, which completes the 37 columns
			// in the same order as the fields and mappings above.
			MasterUcrCloseDateTimeColumn.Caption = "MasterUcrCloseDateTime";
		}
		#endregion
	}
}
