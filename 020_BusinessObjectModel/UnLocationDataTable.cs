using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable()]
    [BindingBrowsable(false)]
	public class UnLocationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		private DataColumn mUnLocationIDColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mAirTransportZoneIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mNameColumn;
		private DataColumn mIsOceanPortColumn;
		private DataColumn mIsRailTerminalColumn;
		private DataColumn mIsRoadTerminalColumn;
		private DataColumn mIsAirPortColumn;
		private DataColumn mIataPortCodeColumn;
		private DataColumn mChiefCodeColumn;
		private DataColumn mCoordLatitudeColumn;
		private DataColumn mCoordLongitudeColumn;
		private DataColumn mIsInterAirportDestinationColumn;
		private DataColumn mIsPseudoPortColumn;
		private DataColumn mIsAirTranshipmentPortColumn;
		private DataColumn mIsMaritimeTranshipmentPortColumn;
		private DataColumn mIsActiveColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mRoRoPortColumn;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UnLocationDataTable"/> class.
		/// </summary>
		/// <remarks>
		/// This instance will be populated with database metadata.
		/// </remarks>
		public UnLocationDataTable() {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UnLocationDataTable"/> class.
		/// </summary>
		/// <remarks>
		/// This instance IS NOT populated with any database metadata.
		/// </remarks>
		protected UnLocationDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Creates an instance of the <see cref="UnLocation"/> row class.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder that is used to create the row instance.</param>
		/// <returns>The new <see cref="UnLocation"/> instance.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new UnLocation(pRowBuilder);
		}
		
		/// <summary>
		/// Returns the Row type associated with this table.
		/// </summary>
		/// <returns>The <see cref="UnLocation"/> type.</returns>
		protected override System.Type GetRowType() {
			return typeof(UnLocation);
		}
		
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Gets the UnLocationID column.
		/// </summary>
		/// <value>The UnLocationID <see cref="DataColumn"/>.</value>
		public DataColumn UnLocationIDColumn {
			get {
				if ((this.mUnLocationIDColumn != null)) {
					return this.mUnLocationIDColumn;
				}
				this.mUnLocationIDColumn = base.GetColumn("UnLocationID", true);
				return this.mUnLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the CountryID column.
		/// </summary>
		/// <value>The CountryID <see cref="DataColumn"/>.</value>
		public DataColumn CountryIDColumn {
			get {
				if ((this.mCountryIDColumn != null)) {
					return this.mCountryIDColumn;
				}
				this.mCountryIDColumn = base.GetColumn("CountryID", true);
				return this.mCountryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirTransportZoneID column.
		/// </summary>
		/// <value>The AirTransportZoneID <see cref="DataColumn"/>.</value>
		public DataColumn AirTransportZoneIDColumn {
			get {
				if ((this.mAirTransportZoneIDColumn != null)) {
					return this.mAirTransportZoneIDColumn;
				}
				this.mAirTransportZoneIDColumn = base.GetColumn("AirTransportZoneID", true);
				return this.mAirTransportZoneIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the Code column.
		/// </summary>
		/// <value>The Code <see cref="DataColumn"/>.</value>
		public DataColumn CodeColumn {
			get {
				if ((this.mCodeColumn != null)) {
					return this.mCodeColumn;
				}
				this.mCodeColumn = base.GetColumn("Code", true);
				return this.mCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the Name column.
		/// </summary>
		/// <value>The Name <see cref="DataColumn"/>.</value>
		public DataColumn NameColumn {
			get {
				if ((this.mNameColumn != null)) {
					return this.mNameColumn;
				}
				this.mNameColumn = base.GetColumn("Name", true);
				return this.mNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsOceanPort column.
		/// </summary>
		/// <value>The IsOceanPort <see cref="DataColumn"/>.</value>
		public DataColumn IsOceanPortColumn {
			get {
				if ((this.mIsOceanPortColumn != null)) {
					return this.mIsOceanPortColumn;
				}
				this.mIsOceanPortColumn = base.GetColumn("IsOceanPort", true);
				return this.mIsOceanPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsRailTerminal column.
		/// </summary>
		/// <value>The IsRailTerminal <see cref="DataColumn"/>.</value>
		public DataColumn IsRailTerminalColumn {
			get {
				if ((this.mIsRailTerminalColumn != null)) {
					return this.mIsRailTerminalColumn;
				}
				this.mIsRailTerminalColumn = base.GetColumn("IsRailTerminal", true);
				return this.mIsRailTerminalColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsRoadTerminal column.
		/// </summary>
		/// <value>The IsRoadTerminal <see cref="DataColumn"/>.</value>
		public DataColumn IsRoadTerminalColumn {
			get {
				if ((this.mIsRoadTerminalColumn != null)) {
					return this.mIsRoadTerminalColumn;
				}
				this.mIsRoadTerminalColumn = base.GetColumn("IsRoadTerminal", true);
				return this.mIsRoadTerminalColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsAirPort column.
		/// </summary>
		/// <value>The IsAirPort <see cref="DataColumn"/>.</value>
		public DataColumn IsAirPortColumn {
			get {
				if ((this.mIsAirPortColumn != null)) {
					return this.mIsAirPortColumn;
				}
				this.mIsAirPortColumn = base.GetColumn("IsAirPort", true);
				return this.mIsAirPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the IataPortCode column.
		/// </summary>
		/// <value>The IataPortCode <see cref="DataColumn"/>.</value>
		public DataColumn IataPortCodeColumn {
			get {
				if ((this.mIataPortCodeColumn != null)) {
					return this.mIataPortCodeColumn;
				}
				this.mIataPortCodeColumn = base.GetColumn("IataPortCode", true);
				return this.mIataPortCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the ChiefCode column.
		/// </summary>
		/// <value>The ChiefCode <see cref="DataColumn"/>.</value>
		public DataColumn ChiefCodeColumn {
			get {
				if ((this.mChiefCodeColumn != null)) {
					return this.mChiefCodeColumn;
				}
				this.mChiefCodeColumn = base.GetColumn("ChiefCode", true);
				return this.mChiefCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the CoordLatitude column.
		/// </summary>
		/// <value>The CoordLatitude <see cref="DataColumn"/>.</value>
		public DataColumn CoordLatitudeColumn {
			get {
				if ((this.mCoordLatitudeColumn != null)) {
					return this.mCoordLatitudeColumn;
				}
				this.mCoordLatitudeColumn = base.GetColumn("CoordLatitude", true);
				return this.mCoordLatitudeColumn;
			}
		}
		
		/// <summary>
		/// Gets the CoordLongitude column.
		/// </summary>
		/// <value>The CoordLongitude <see cref="DataColumn"/>.</value>
		public DataColumn CoordLongitudeColumn {
			get {
				if ((this.mCoordLongitudeColumn != null)) {
					return this.mCoordLongitudeColumn;
				}
				this.mCoordLongitudeColumn = base.GetColumn("CoordLongitude", true);
				return this.mCoordLongitudeColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsInterAirportDestination column.
		/// </summary>
		/// <value>The IsInterAirportDestination <see cref="DataColumn"/>.</value>
		public DataColumn IsInterAirportDestinationColumn {
			get {
				if ((this.mIsInterAirportDestinationColumn != null)) {
					return this.mIsInterAirportDestinationColumn;
				}
				this.mIsInterAirportDestinationColumn = base.GetColumn("IsInterAirportDestination", true);
				return this.mIsInterAirportDestinationColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsPseudoPort column.
		/// </summary>
		/// <value>The IsPseudoPort <see cref="DataColumn"/>.</value>
		public DataColumn IsPseudoPortColumn {
			get {
				if ((this.mIsPseudoPortColumn != null)) {
					return this.mIsPseudoPortColumn;
				}
				this.mIsPseudoPortColumn = base.GetColumn("IsPseudoPort", true);
				return this.mIsPseudoPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsAirTranshipmentPort column.
		/// </summary>
		/// <value>The IsAirTranshipmentPort <see cref="DataColumn"/>.</value>
		public DataColumn IsAirTranshipmentPortColumn {
			get {
				if ((this.mIsAirTranshipmentPortColumn != null)) {
					return this.mIsAirTranshipmentPortColumn;
				}
				this.mIsAirTranshipmentPortColumn = base.GetColumn("IsAirTranshipmentPort", true);
				return this.mIsAirTranshipmentPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsMaritimeTranshipmentPort column.
		/// </summary>
		/// <value>The IsMaritimeTranshipmentPort <see cref="DataColumn"/>.</value>
		public DataColumn IsMaritimeTranshipmentPortColumn {
			get {
				if ((this.mIsMaritimeTranshipmentPortColumn != null)) {
					return this.mIsMaritimeTranshipmentPortColumn;
				}
				this.mIsMaritimeTranshipmentPortColumn = base.GetColumn("IsMaritimeTranshipmentPort", true);
				return this.mIsMaritimeTranshipmentPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsActive column.
		/// </summary>
		/// <value>The IsActive <see cref="DataColumn"/>.</value>
		public DataColumn IsActiveColumn {
			get {
				if ((this.mIsActiveColumn != null)) {
					return this.mIsActiveColumn;
				}
				this.mIsActiveColumn = base.GetColumn("IsActive", true);
				return this.mIsActiveColumn;
			}
		}
		
		/// <summary>
		/// Gets the CreatedOn column.
		/// </summary>
		/// <value>The CreatedOn <see cref="DataColumn"/>.</value>
		public DataColumn CreatedOnColumn {
			get {
				if ((this.mCreatedOnColumn != null)) {
					return this.mCreatedOnColumn;
				}
				this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the CreatedBy column.
		/// </summary>
		/// <value>The CreatedBy <see cref="DataColumn"/>.</value>
		public DataColumn CreatedByColumn {
			get {
				if ((this.mCreatedByColumn != null)) {
					return this.mCreatedByColumn;
				}
				this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the ModifiedOn column.
		/// </summary>
		/// <value>The ModifiedOn <see cref="DataColumn"/>.</value>
		public DataColumn ModifiedOnColumn {
			get {
				if ((this.mModifiedOnColumn != null)) {
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the ModifiedBy column.
		/// </summary>
		/// <value>The ModifiedBy <see cref="DataColumn"/>.</value>
		public DataColumn ModifiedByColumn {
			get {
				if ((this.mModifiedByColumn != null)) {
					return this.mModifiedByColumn;
				}
				this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the RowVersion column.
		/// </summary>
		/// <value>The RowVersion <see cref="DataColumn"/>.</value>
		public DataColumn RowVersionColumn {
			get {
				if ((this.mRowVersionColumn != null)) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Gets the RoRoPort column.
		/// </summary>
		/// <value>The RoRoPort <see cref="DataColumn"/>.</value>
		public DataColumn RoRoPortColumn {
			get {
				if ((this.mRoRoPortColumn != null)) {
					return this.mRoRoPortColumn;
				}
				this.mRoRoPortColumn = base.GetColumn("RoRoPort", true);
				return this.mRoRoPortColumn;
			}
		}
		
		/// <summary>
		/// <para>Creates a new instance of the <see cref="RdbTableMappingInfo"/> class.</para>
		/// </summary>
		/// <returns>The new <see cref="RdbTableMappingInfo"/> instance.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(((EntityTable)(this)));
			mappingInfo.SourceOwnerName = "System";
			mappingInfo.SourceTableName = "UnLocation";
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			mappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("UnLocationID", "UnLocationID");
			mappings.Add("CountryID", "CountryID");
			mappings.Add("AirTransportZoneID", "AirTransportZoneID");
			mappings.Add("Code", "Code");
			mappings.Add("Name", "Name");
			mappings.Add("IsOceanPort", "IsOceanPort");
			mappings.Add("IsRailTerminal", "IsRailTerminal");
			mappings.Add("IsRoadTerminal", "IsRoadTerminal");
			mappings.Add("IsAirPort", "IsAirPort");
			mappings.Add("IataPortCode", "IataPortCode");
			mappings.Add("ChiefCode", "ChiefCode");
			mappings.Add("CoordLatitude", "CoordLatitude");
			mappings.Add("CoordLongitude", "CoordLongitude");
			mappings.Add("IsInterAirportDestination", "IsInterAirportDestination");
			mappings.Add("IsPseudoPort", "IsPseudoPort");
			mappings.Add("IsAirTranshipmentPort", "IsAirTranshipmentPort");
			mappings.Add("IsMaritimeTranshipmentPort", "IsMaritimeTranshipmentPort");
			mappings.Add("IsActive", "IsActive");
			mappings.Add("CreatedOn", "CreatedOn");
			mappings.Add("CreatedBy", "CreatedBy");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("RowVersion", "RowVersion");
			mappings.Add("RoRoPort", "RoRoPort");
			return mappingInfo;
		}
		
		/// <summary>
		/// <para>Updates the existing <see cref="RdbTableMappingInfo"/> instance.</para>
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.UnLocationIDColumn.Caption = "UnLocationID";
			this.CountryIDColumn.Caption = "CountryID";
			this.AirTransportZoneIDColumn.Caption = "AirTransportZoneID";
			this.CodeColumn.Caption = "Code";
			this.NameColumn.Caption = "Name";
			this.IsOceanPortColumn.Caption = "IsOceanPort";
			this.IsRailTerminalColumn.Caption = "IsRailTerminal";
			this.IsRoadTerminalColumn.Caption = "IsRoadTerminal";
			this.IsAirPortColumn.Caption = "IsAirPort";
			this.IataPortCodeColumn.Caption = "IataPortCode";
			this.ChiefCodeColumn.Caption = "ChiefCode";
			this.CoordLatitudeColumn.Caption = "CoordLatitude";
			this.CoordLongitudeColumn.Caption = "CoordLongitude";
			this.IsInterAirportDestinationColumn.Caption = "IsInterAirportDestination";
			this.IsPseudoPortColumn.Caption = "IsPseudoPort";
			this.IsAirTranshipmentPortColumn.Caption = "IsAirTranshipmentPort";
			this.IsMaritimeTranshipmentPortColumn.Caption = "IsMaritimeTranshipmentPort";
			this.IsActiveColumn.Caption = "IsActive";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
			this.RoRoPortColumn.Caption = "RoRoPort";
		}
	}
}
