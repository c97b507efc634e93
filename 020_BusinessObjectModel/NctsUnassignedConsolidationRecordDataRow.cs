/*
 * Defines the abstract typed-row base for one consolidation record, whose seven fields the
 * companion NctsUnassignedConsolidationRecordDataTable maps from the
 * Ncts.UnassignedConsolidationRecordsForNctsView view. Each getter first offers the read to
 * GetInterceptor, passing it the private Impl reader, and calls that reader itself only when the
 * interceptor returns false. Setters follow the same pattern with SetInterceptor and
 * SetColumnValue. Every Impl method gets its DataColumn through TypedTable, so a row must belong
 * to that table type, which looks each column up by name on first use and then caches it.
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
		/// Abstract, so rows exist only as the concrete NctsUnassignedConsolidationRecord, which
		/// the table's NewRowFromBuilder creates from the builder it receives.
		/// </summary>
		[Serializable]
		public abstract class NctsUnassignedConsolidationRecordDataRow : CYRETIXBusinessObject, IRdbEntity {
			#region Constructors) {

			/// <summary>
			/// Protected, and it hands the DataRowBuilder straight to the base, so the column
			/// schema comes from the table that creates the row rather than from this class.
			/// </summary>
			protected NctsUnassignedConsolidationRecordDataRow(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {        }

			#endregion
			#region Convenience Members

			/// <summary>
			/// Casts the owning DataTable, and every column accessor below depends on this cast; it
			/// throws InvalidCastException if the row sits in a table of another type.
			/// </summary>
			[FensaFen.Util.BindingBrowsable(false)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public NctsUnassignedConsolidationRecordDataTable TypedTable {get {return (NctsUnassignedConsolidationRecordDataTable)this.Table;}}
			/// <summary>
			/// Static, so callers can get the table type without having a row instance.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public static Type GetTableType() {
				return typeof(NctsUnassignedConsolidationRecordDataTable);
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
			#region ConsolidationID

			/// <summary>
			/// Delegates to the typed table, which resolves the column by name with GetColumn on
			/// the first call and returns its cached field after that.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn ConsolidationIDColumn {
				get { return TypedTable.ConsolidationIDColumn; }
			}

			/// <summary>
			/// Has only a getter, so the identifier cannot be assigned through this row type. Its
			/// EntityColumn descriptor is the only one of the seven that passes true as the fifth
			/// constructor argument.
			/// </summary>
			[DBDataType(typeof(System.Guid))]
			public virtual System.Guid ConsolidationID {
				get {
					System.Guid tmpConsolidationID;
					// When GetInterceptor returns true, its out value is returned as it stands,
					// even if it differs from the stored column; otherwise the column is read
					// directly. The Impl delegate is passed in so the interceptor can read the
					// stored value itself.
					if (GetInterceptor<System.Guid>("ConsolidationID", GetConsolidationIDImpl, out tmpConsolidationID)) {
						return tmpConsolidationID;
					} else {
						return GetConsolidationIDImpl();
					}
				}
				
			}
			private System.Guid GetConsolidationIDImpl() {
				// The third argument is false here and for InternalReference and
				// ConsolidationType. It is true for Origin, Destination, Master and House, the
				// same four columns whose EntityColumn descriptors pass true as the fourth
				// argument.
				return (System.Guid)this.GetColumnValue(ConsolidationIDColumn, typeof(System.Guid), false);
			}
			#endregion
			#region InternalReference

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn InternalReferenceColumn {
				get { return TypedTable.InternalReferenceColumn; }
			}

			/// <summary>
			/// The 20-character limit is declared only as attribute metadata; neither this setter
			/// nor SetInternalReferenceImpl checks the length before writing.
			/// </summary>
			[MaxTextLength(20)]
			[DBDataType(typeof(System.String))]
			public virtual System.String InternalReference {
				get {
					System.String tmpInternalReference;
					if (GetInterceptor<System.String>("InternalReference", GetInternalReferenceImpl, out tmpInternalReference)) {
						return tmpInternalReference;
					} else {
						return GetInternalReferenceImpl();
					}
				}
				set {
					// A false result means no interceptor handled the assignment, so the value is
					// written straight to the column. A true result skips the direct write; the
					// interceptor was given SetInternalReferenceImpl for storing the value.
					if (!SetInterceptor<System.String>("InternalReference", value, SetInternalReferenceImpl)) {
						SetInternalReferenceImpl( value );
					}
				}
				
			}
			private System.String GetInternalReferenceImpl() {
				// The cast to String is a plain reference cast, so a null returned by
				// GetColumnValue passes through unchanged.
				return (System.String)this.GetColumnValue(InternalReferenceColumn, typeof(System.String), false);
			}
			private void SetInternalReferenceImpl(System.String value) {
				this.SetColumnValue(InternalReferenceColumn, value);
			}
			#endregion
			#region ConsolidationType

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn ConsolidationTypeColumn {
				get { return TypedTable.ConsolidationTypeColumn; }
			}

			/// <summary>
			/// Follows the same read and write path and carries the same 20-character metadata
			/// limit as InternalReference.
			/// </summary>
			[MaxTextLength(20)]
			[DBDataType(typeof(System.String))]
			public virtual System.String ConsolidationType {
				get {
					System.String tmpConsolidationType;
					if (GetInterceptor<System.String>("ConsolidationType", GetConsolidationTypeImpl, out tmpConsolidationType)) {
						return tmpConsolidationType;
					} else {
						return GetConsolidationTypeImpl();
					}
				}
				set {
					if (!SetInterceptor<System.String>("ConsolidationType", value, SetConsolidationTypeImpl)) {
						SetConsolidationTypeImpl( value );
					}
				}
				
			}
			private System.String GetConsolidationTypeImpl() {
				return (System.String)this.GetColumnValue(ConsolidationTypeColumn, typeof(System.String), false);
			}
			private void SetConsolidationTypeImpl(System.String value) {
				this.SetColumnValue(ConsolidationTypeColumn, value);
			}
			#endregion
			#region Origin

			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[FensaFen.Util.BindingBrowsable(false)]
			public virtual System.Data.DataColumn OriginColumn {
				get { return TypedTable.OriginColumn; }
			}

			/// <summary>
			/// Origin is the first of four fields that pass true to GetColumnValue. Origin and
			/// Destination declare a 5-character limit, and Master and House declare 25.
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

			/// <summary>
			/// This is the last mapped field. The table's column mapping and InitColumnProperties
			/// list the same seven names in the same order as these regions.
			/// </summary>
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
				return (System.String)this.GetColumnValue(HouseColumn, typeof(System.String), true);
			}
			private void SetHouseImpl(System.String value) {
				this.SetColumnValue(HouseColumn, value);
			}
			#endregion

			#region Entity Member Info


			// Predefined member descriptors for use in queries 
			// and interceptors for NctsUnassignedConsolidationRecord.

			public static readonly EntityColumn ConsolidationIDEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "ConsolidationID", typeof(System.Guid), false, true, false);
			/// <summary>
			/// After the name and CLR type come three booleans. InternalReference and
			/// ConsolidationType pass false, false, false, while the ConsolidationID descriptor
			/// above passes false, true, false. All the descriptors name the concrete
			/// NctsUnassignedConsolidationRecord type, not this abstract base.
			/// </summary>
			public static readonly EntityColumn InternalReferenceEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "InternalReference", typeof(System.String), false, false, false);
			public static readonly EntityColumn ConsolidationTypeEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "ConsolidationType", typeof(System.String), false, false, false);
			/// <summary>
			/// Origin, Destination, Master and House pass true as the first flag, matching the true
			/// they pass to GetColumnValue.
			/// </summary>
			public static readonly EntityColumn OriginEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "Origin", typeof(System.String), true, false, false);
			public static readonly EntityColumn DestinationEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "Destination", typeof(System.String), true, false, false);
			public static readonly EntityColumn MasterEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "Master", typeof(System.String), true, false, false);
			/// <summary>
			/// These fields are static readonly, so each descriptor is built once when the type
			/// initializes and is shared by every row.
			/// </summary>
			public static readonly EntityColumn HouseEntityColumn = new EntityColumn(typeof(NctsUnassignedConsolidationRecord), "House", typeof(System.String), true, false, false);

			#endregion

		}
}
