/*
 * Defines the abstract typed-row base for one shipment record, whose six fields
 * NctsUnassignedShipmentRecordDataTable maps from the Ncts.UnassignedShipmentRecordsForNctsView
 * view. ShipmentID and ShipmentType stand where the consolidation row has its ID, reference and
 * type, and Origin, Destination, Master and House match that row. Getters ask GetInterceptor first
 * and read the column only when it returns false, and setters write only when SetInterceptor
 * returns false. Column objects come from the typed table's lazily cached lookups.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;
using System.Linq.Expressions;


namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Abstract; the table's NewRowFromBuilder creates instances of the concrete
		/// NctsUnassignedShipmentRecord subclass.
		/// </summary>
		[Serializable]
		public abstract class NctsUnassignedShipmentRecordDataRow : CYRETIXBusinessObject, IRdbEntity {
			#region Constructors) {

			/// <summary>
			/// Passes the builder to the base unchanged, so the row's columns are those of the
			/// creating table.
			/// </summary>
			protected NctsUnassignedShipmentRecordDataRow(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {        }

			#endregion
			#region Convenience Members

			/// <summary>
			/// Every column accessor goes through this cast, so a row placed in any other table
			/// type fails with InvalidCastException on first field access.
			/// </summary>
			[FensaFen.Util.BindingBrowsable(false)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public NctsUnassignedShipmentRecordDataTable TypedTable {get {return (NctsUnassignedShipmentRecordDataTable)this.Table;}}
			/// <summary>
			/// Returns the table type statically, without needing a row.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public static Type GetTableType() {
				return typeof(NctsUnassignedShipmentRecordDataTable);
			}

			#endregion

			#region Query Filtering

			/// <summary>
			/// Treat this as protected internal (FRIEND). this property overrides
			/// the .ctor version that doesn't have a where clause
			/// </summary>
			[FensaFen.Util.BindingBrowsable(false)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual String SqlWhereClause { get { return @""; } }

			/// <summary>
			/// Treat this as protected internal (FRIEND). this property overrides
			/// the .ctor version that doesn't have a where clause
			/// </summary>
			[FensaFen.Util.BindingBrowsable(false)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual bool ForceSqlDistinct { get { return false; } }

			#endregion
			#region ShipmentID

			/// <summary>
			/// Resolved by the table on first use and cached there, so repeated reads do not repeat
			/// the name lookup.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn ShipmentIDColumn {
				get { return TypedTable.ShipmentIDColumn; }
			}

			/// <summary>
			/// Read-only: no setter exists, and its descriptor is the only one here that passes
			/// true as the fifth EntityColumn argument.
			/// </summary>
			[DBDataType(typeof(System.Guid))]
			public virtual System.Guid ShipmentID {
				get {
					System.Guid tmpShipmentID;
					// An interceptor that returns true fully replaces the stored value;
					// GetShipmentIDImpl is passed so it can still read the column.
					if (GetInterceptor<System.Guid>("ShipmentID", GetShipmentIDImpl, out tmpShipmentID)) {
						return tmpShipmentID;
					} else {
						return GetShipmentIDImpl();
					}
				}
				
			}
			private System.Guid GetShipmentIDImpl() {
				// Unboxes to Guid with false as the third argument, as ShipmentType does too.
				return (System.Guid)this.GetColumnValue(ShipmentIDColumn, typeof(System.Guid), false);
			}
			#endregion
			#region ShipmentType

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn ShipmentTypeColumn {
				get { return TypedTable.ShipmentTypeColumn; }
			}

			/// <summary>
			/// The 20-character limit is only metadata; the setter path writes the value without
			/// checking its length.
			/// </summary>
			[MaxTextLength(20)]
			[DBDataType(typeof(System.String))]
			public virtual System.String ShipmentType {
				get {
					System.String tmpShipmentType;
					if (GetInterceptor<System.String>("ShipmentType", GetShipmentTypeImpl, out tmpShipmentType)) {
						return tmpShipmentType;
					} else {
						return GetShipmentTypeImpl();
					}
				}
				set {
					// The direct write happens only when SetInterceptor returns false; when it
					// returns true, the interceptor received SetShipmentTypeImpl for storing the
					// value.
					if (!SetInterceptor<System.String>("ShipmentType", value, SetShipmentTypeImpl)) {
						SetShipmentTypeImpl( value );
					}
				}
				
			}
			private System.String GetShipmentTypeImpl() {
				return (System.String)this.GetColumnValue(ShipmentTypeColumn, typeof(System.String), false);
			}
			private void SetShipmentTypeImpl(System.String value) {
				this.SetColumnValue(ShipmentTypeColumn, value);
			}
			#endregion
			#region Origin

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn OriginColumn {
				get { return TypedTable.OriginColumn; }
			}

			/// <summary>
			/// From Origin on, reads pass true to GetColumnValue, as the matching descriptors pass
			/// true as their fourth argument.
			/// </summary>
			[MaxTextLength(5)]
			[DBDataType(typeof(System.String))]
			public virtual System.String Origin {
				get {
					System.String tmpOrigin;
					if (GetInterceptor<System.String>("Origin", GetOriginImpl, out tmpOrigin)) {
						return tmpOrigin;
					} else {
						return GetOriginImpl();
					}
				}
				set {
					if (!SetInterceptor<System.String>("Origin", value, SetOriginImpl)) {
						SetOriginImpl( value );
					}
				}
				
			}
			private System.String GetOriginImpl() {
				// The reference cast lets a null from GetColumnValue through unchanged.
				return (System.String)this.GetColumnValue(OriginColumn, typeof(System.String), true);
			}
			private void SetOriginImpl(System.String value) {
				this.SetColumnValue(OriginColumn, value);
			}
			#endregion
			#region Destination

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn DestinationColumn {
				get { return TypedTable.DestinationColumn; }
			}

			[MaxTextLength(5)]
			[DBDataType(typeof(System.String))]
			public virtual System.String Destination {
				get {
					System.String tmpDestination;
					if (GetInterceptor<System.String>("Destination", GetDestinationImpl, out tmpDestination)) {
						return tmpDestination;
					} else {
						return GetDestinationImpl();
					}
				}
				set {
					if (!SetInterceptor<System.String>("Destination", value, SetDestinationImpl)) {
						SetDestinationImpl( value );
					}
				}
				
			}
			private System.String GetDestinationImpl() {
				return (System.String)this.GetColumnValue(DestinationColumn, typeof(System.String), true);
			}
			private void SetDestinationImpl(System.String value) {
				this.SetColumnValue(DestinationColumn, value);
			}
			#endregion
			#region Master

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn MasterColumn {
				get { return TypedTable.MasterColumn; }
			}

			/// <summary>
			/// Master and House declare a 25-character metadata limit, while Origin and Destination
			/// declare 5.
			/// </summary>
			[MaxTextLength(25)]
			[DBDataType(typeof(System.String))]
			public virtual System.String Master {
				get {
					System.String tmpMaster;
					if (GetInterceptor<System.String>("Master", GetMasterImpl, out tmpMaster)) {
						return tmpMaster;
					} else {
						return GetMasterImpl();
					}
				}
				set {
					if (!SetInterceptor<System.String>("Master", value, SetMasterImpl)) {
						SetMasterImpl( value );
					}
				}
				
			}
			private System.String GetMasterImpl() {
				return (System.String)this.GetColumnValue(MasterColumn, typeof(System.String), true);
			}
			private void SetMasterImpl(System.String value) {
				this.SetColumnValue(MasterColumn, value);
			}
			#endregion
			#region House

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn HouseColumn {
				get { return TypedTable.HouseColumn; }
			}

			[MaxTextLength(25)]
			[DBDataType(typeof(System.String))]
			public virtual System.String House {
				get {
					System.String tmpHouse;
					if (GetInterceptor<System.String>("House", GetHouseImpl, out tmpHouse)) {
						return tmpHouse;
					} else {
						return GetHouseImpl();
					}
				}
				set {
					if (!SetInterceptor<System.String>("House", value, SetHouseImpl)) {
						SetHouseImpl( value );
					}
				}
				
			}
			private System.String GetHouseImpl() {
				// Last field read; the table maps these six names in the same order as these
				// regions.
				return (System.String)this.GetColumnValue(HouseColumn, typeof(System.String), true);
			}
			private void SetHouseImpl(System.String value) {
				this.SetColumnValue(HouseColumn, value);
			}
			#endregion

			#region Entity Member Info


			// Predefined member descriptors for use in queries 
			// and interceptors for NctsUnassignedShipmentRecord.

			public static readonly EntityColumn ShipmentIDEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "ShipmentID", typeof(System.Guid), false, true, false);
			/// <summary>
			/// ShipmentType passes false, false, false, while ShipmentID above passes false, true,
			/// false.
			/// </summary>
			public static readonly EntityColumn ShipmentTypeEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "ShipmentType", typeof(System.String), false, false, false);
			/// <summary>
			/// Origin through House pass true as the first flag.
			/// </summary>
			public static readonly EntityColumn OriginEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "Origin", typeof(System.String), true, false, false);
			public static readonly EntityColumn DestinationEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "Destination", typeof(System.String), true, false, false);
			public static readonly EntityColumn MasterEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "Master", typeof(System.String), true, false, false);
			/// <summary>
			/// Static readonly, so each descriptor is created once per type and shared by all rows.
			/// </summary>
			public static readonly EntityColumn HouseEntityColumn = new EntityColumn(typeof(NctsUnassignedShipmentRecord), "House", typeof(System.String), true, false, false);

			#endregion

		}
}
