/*
 * Wraps one row of a list of inventory records as a typed object that is read-only except for four
 * columns. A static EntityColumn is declared for every column, giving its name, its CLR type and
 * three flags, with ListErtsInventoryViewObject as the owning type. Each column then has three
 * parts: a DataColumn accessor that reaches the matching column of
 * ListErtsInventoryViewObjectDataTable through TypedTable, a value property, and a private Impl
 * method that reads the cell with GetColumnValue. Every value property first offers the read to
 * GetInterceptor under the column's name, and calls its Impl method only when the interceptor
 * declines. CreatedBy, CommunityHandlingCodes, TemporaryStorageEndDate and MovementReferenceNumber
 * also have setters, which go through SetInterceptor in the same way before writing with
 * SetColumnValue.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// 		Stores a record from the table 'ListErtsInventoryViewObject'.
	/// </summary>
    [Serializable()]
    public abstract class ListErtsInventoryViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// The first boolean flag of each EntityColumn matches the nullability argument its Impl
		/// method passes to GetColumnValue. Here it is false, so the property is a plain Guid.
		/// ErtsInventoryID is the only column in the row whose second flag is true. Every column
		/// passes false as the third flag.
		/// </summary>
		public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ErtsInventoryID", 
					typeof(System.Guid), 
					false, true, false); 
		/// <summary>
		/// AirWaybillPrefix is a text column whose first flag is false, and its Impl method passes
		/// false to GetColumnValue to match. Because string is a reference type, the property type
		/// cannot show this, so the flag is the only place it is recorded.
		/// </summary>
		public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AirWaybillPrefix", 
					typeof(string), 
					false, false, false); 
		public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AirWaybillMaster", 
					typeof(string), 
					false, false, false); 
		/// <summary>
		/// AirWaybillHouse is the first text column with a first flag of true, and its Impl passes
		/// true. Both kinds of text column are still exposed as System.String, so callers must
		/// check for null themselves.
		/// </summary>
		public static readonly EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AirWaybillHouse", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// The split reference is declared with the same flags as AirWaybillHouse. Its
		/// MaxTextLength on the property is 2, the shortest of the air waybill fields.
		/// </summary>
		public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AirWaybillSplitReference", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// Nullable numeric columns store the underlying typeof(int) here but expose Int32? on the
		/// property. The first flag decides which form the property takes: PiecesExpected (true)
		/// becomes Int32?, while PiecesReceived below (false) stays Int32.
		/// </summary>
		public static readonly EntityColumn PiecesExpectedEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"PiecesExpected", 
					typeof(int), 
					true, false, false); 
		/// <summary>
		/// PiecesReceived and PiecesDelivered are the two integer columns with a first flag of
		/// false, so their getters return a plain Int32 and cannot report a missing count.
		/// </summary>
		public static readonly EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"PiecesReceived", 
					typeof(int), 
					false, false, false); 
		/// <summary>
		/// GrossWeight is recorded as decimal and exposed as Decimal?. A null from GetColumnValue
		/// therefore reaches callers as null and is not turned into 0m.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"GrossWeight", 
					typeof(decimal), 
					true, false, false); 
		public static readonly EntityColumn PiecesDeliveredEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"PiecesDelivered", 
					typeof(int), 
					false, false, false); 
		/// <summary>
		/// FlightNumber is text with a first flag of true, and its getter passes true as well; the
		/// property carries MaxTextLength(5).
		/// </summary>
		public static readonly EntityColumn FlightNumberEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"FlightNumber", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// DateTime columns follow the same pattern as numbers. A first flag of true gives a
		/// DateTime? property, as it does here for FlightDate.
		/// </summary>
		public static readonly EntityColumn FlightDateEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"FlightDate", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// Most Guid columns, CarrierID among them, have a first flag of true and surface as Guid?.
		/// Only ErtsInventoryID, ConsignmentCategoryID and BadgeID are plain Guid.
		/// </summary>
		public static readonly EntityColumn CarrierIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CarrierID", 
					typeof(System.Guid), 
					true, false, false); 
		/// <summary>
		/// GoodsDescription is nullable text, and the getter's MaxTextLength(15) is only metadata
		/// on the property.
		/// </summary>
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"GoodsDescription", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn SdcCodeIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"SdcCodeID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"PackagesAndMarks", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// CustomsStatusID is a nullable Guid. CustomsStatusCode and CustomsStatusDescription
		/// further down are separate nullable text columns, each with its own EntityColumn and
		/// getter.
		/// </summary>
		public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CustomsStatusID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn ErtsInventoryStatusIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ErtsInventoryStatusID", 
					typeof(System.Guid), 
					true, false, false); 
		/// <summary>
		/// ErtsInventoryStatus is text with a first flag of false, so its Impl passes false even
		/// though it sits next to the nullable ErtsInventoryStatusID Guid.
		/// </summary>
		public static readonly EntityColumn ErtsInventoryStatusEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ErtsInventoryStatus", 
					typeof(string), 
					false, false, false); 
		public static readonly EntityColumn OriginLocationIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"OriginLocationID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn CustomsSummaryTextEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CustomsSummaryText", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn CustomsSummaryTimeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CustomsSummaryTime", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// ConsignmentCategoryID is one of three Guid columns with a first flag of false. Its
		/// getter unboxes straight to Guid, so the cell has to hold a value whenever the property
		/// is read.
		/// </summary>
		public static readonly EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ConsignmentCategoryID", 
					typeof(System.Guid), 
					false, false, false); 
		/// <summary>
		/// Status1Set holds a DateTime, while Status2Set below is declared as bool. The property
		/// types follow these declarations, DateTime? and Boolean?, despite the similar names.
		/// </summary>
		public static readonly EntityColumn Status1SetEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"Status1Set", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// Status2Set is the only boolean column with a first flag of true, so it is the only one
		/// exposed as Boolean?.
		/// </summary>
		public static readonly EntityColumn Status2SetEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"Status2Set", 
					typeof(bool), 
					true, false, false); 
		public static readonly EntityColumn NominatedAgentSetEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"NominatedAgentSet", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// IsPreArrival, IsRecordDeleted and IsDeleted are boolean columns with a first flag of
		/// false. Their getters unbox to plain Boolean.
		/// </summary>
		public static readonly EntityColumn IsPreArrivalEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"IsPreArrival", 
					typeof(bool), 
					false, false, false); 
		public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"Finalised", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// IsRecordDeleted and IsDeleted are two separate columns with identical flags. Each has
		/// its own accessor and getter, and nothing in this row keeps them in step.
		/// </summary>
		public static readonly EntityColumn IsRecordDeletedEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"IsRecordDeleted", 
					typeof(bool), 
					false, false, false); 
		public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"IsDeleted", 
					typeof(bool), 
					false, false, false); 
		/// <summary>
		/// ModifiedOn is a nullable DateTime, while CreatedOn below has a first flag of false and
		/// is exposed as plain DateTime.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ModifiedOn", 
					typeof(System.DateTime), 
					true, false, false); 
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CreatedOn", 
					typeof(System.DateTime), 
					false, false, false); 
		/// <summary>
		/// CreatedBy is the first column in declaration order whose property also has a setter. The
		/// EntityColumn looks no different from the read-only columns, so whether a column can be
		/// written is decided only by the property.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CreatedBy", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn AgentReferenceEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AgentReference", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn DestinationLocationIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"DestinationLocationID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn NominatedAgentIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"NominatedAgentID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn DestinationUnLocationIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"DestinationUnLocationID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn OriginUnLocationIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"OriginUnLocationID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn ConsignmentStateIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ConsignmentStateID", 
					typeof(System.Guid), 
					true, false, false); 
		/// <summary>
		/// Location is nullable text with MaxTextLength(15). It is a separate column from the
		/// OriginLocationID and DestinationLocationID Guids.
		/// </summary>
		public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"Location", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// ConsignmentCategoryDescription, BadgeID and ShedCode form a run of columns with a first
		/// flag of false. Their Impl methods all pass false to GetColumnValue.
		/// </summary>
		public static readonly EntityColumn ConsignmentCategoryDescriptionEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ConsignmentCategoryDescription", 
					typeof(string), 
					false, false, false); 
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"BadgeID", 
					typeof(System.Guid), 
					false, false, false); 
		public static readonly EntityColumn ShedCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ShedCode", 
					typeof(string), 
					false, false, false); 
		public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"ShedLocation", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn CarrierCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CarrierCode", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn CarrierNameEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CarrierName", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn SdcCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"SdcCode", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// AgentID is a nullable Guid. It sits apart from NominatedAgentID, which has its own
		/// EntityColumn and getter.
		/// </summary>
		public static readonly EntityColumn AgentIDEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AgentID", 
					typeof(System.Guid), 
					true, false, false); 
		public static readonly EntityColumn AgentCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AgentCode", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn AgentNameEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"AgentName", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn CustomsStatusCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CustomsStatusCode", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn CustomsStatusDescriptionEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CustomsStatusDescription", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn OriginPortCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"OriginPortCode", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn OriginNameEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"OriginName", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn DestinationPortCodeEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"DestinationPortCode", 
					typeof(string), 
					true, false, false); 
		public static readonly EntityColumn DestinationNameEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"DestinationName", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// CommunityHandlingCodes is one of the four writable columns. It has the largest
		/// MaxTextLength on any property in this row.
		/// </summary>
		public static readonly EntityColumn CommunityHandlingCodesEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"CommunityHandlingCodes", 
					typeof(string), 
					true, false, false); 
		/// <summary>
		/// TemporaryStorageEndDate is the only writable column that is not text. Its setter accepts
		/// DateTime?, so null can be written as well as a date.
		/// </summary>
		public static readonly EntityColumn TemporaryStorageEndDateEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"TemporaryStorageEndDate", 
					typeof(System.DateTime), 
					true, false, false); 
		/// <summary>
		/// MovementReferenceNumber is the last column, with the last EntityColumn and the last
		/// writable property.
		/// </summary>
		public static readonly EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof(ListErtsInventoryViewObject), 
					"MovementReferenceNumber", 
					typeof(string), 
					true, false, false); 
        /// <summary>
        /// The class is abstract and its constructor protected, so only a derived type can create a
        /// row. The builder is handed straight to CYRETIXBusinessObject, and no column is touched
        /// here.
        /// </summary>
        protected ListErtsInventoryViewObjectDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
				
		
        /// <summary>
        /// Every column accessor below depends on this property to find its DataColumn. It requires
        /// the row to belong to a ListErtsInventoryViewObjectDataTable; any other table type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public ListErtsInventoryViewObjectDataTable TypedTable {
			// Nothing is cached: each call reads Table and casts it again, so a row read
			// repeatedly pays for the cast on every column access.
			get { return (ListErtsInventoryViewObjectDataTable)Table;}
		}

        /// <summary>
        /// Gives the same table type that TypedTable casts to, but without needing an instance. If
        /// the table type changes, both places have to change together.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType () {
			return typeof(ListErtsInventoryViewObjectDataTable);
		}

		
        /// <summary>
        /// A virtual hook whose base version returns an empty string. A derived row can override it
        /// to return other text, and nothing in this class reads it.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
		
			
        /// <summary>
        /// Another virtual hook, false by default. A derived row can override it, and nothing in
        /// this row reads it.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		

		#region Column: ErtsInventoryID

        /// <summary>
        /// Column accessors are virtual and carry BindingBrowsable(false) and
        /// EditorBrowsable(Advanced), which leaves the value properties as the main surface. Each
        /// one reaches its column through TypedTable on every call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ErtsInventoryIDColumn {
			get { return TypedTable.ErtsInventoryIDColumn; }
		}

        /// <summary>
        /// DBDataType names the underlying type; for nullable properties it is always the
        /// non-nullable form, such as Int32 for Int32?.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid ErtsInventoryID {
			get {
				Guid value;
                // GetInterceptor gets the first chance at every read. It receives the column name,
                // this column's Impl method as a delegate and an out slot. When it returns true,
                // its value is returned as is; when it returns false, the cell is read directly.
                // Each getter in the class uses a name string equal to its property and
                // EntityColumn name.
                if (GetInterceptor("ErtsInventoryID", ErtsInventoryIDImpl, out value))
					return value;
				else
					return ErtsInventoryIDImpl();
			}
		}
		
		private Guid ErtsInventoryIDImpl() {
			// The unboxing cast to Guid needs GetColumnValue to return a boxed Guid. A null result
			// would make the cast throw NullReferenceException, so this read relies on the cell
			// holding a value.
			return (Guid) this.GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), false);
		}
		
		#endregion

		#region Column: AirWaybillPrefix

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AirWaybillPrefixColumn {
			get { return TypedTable.AirWaybillPrefixColumn; }
		}

		/// <summary>
		/// MaxTextLength(3) records the length limit as metadata. This getter neither trims nor
		/// checks the returned string against it.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String AirWaybillPrefix {
			get {
				string value;
                if (GetInterceptor("AirWaybillPrefix", AirWaybillPrefixImpl, out value))
					return value;
				else
					return AirWaybillPrefixImpl();
			}
		}
		
		private String AirWaybillPrefixImpl() {
            // A cast to String lets a null through, so despite the false argument a null from
            // GetColumnValue would reach callers unchanged. That is unlike the Guid and Int32
            // cases.
            return (String) this.GetColumnValue(AirWaybillPrefixColumn, typeof(String), false);
		}
		
		#endregion

		#region Column: AirWaybillMaster

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AirWaybillMasterColumn {
			get { return TypedTable.AirWaybillMasterColumn; }
		}

		/// <summary>
		/// The master number is stored separately from the three-character prefix and is limited to
		/// 8 characters. The row does not join the two.
		/// </summary>
		[MaxTextLength(8)]
        [DBDataType(typeof(String))]
		public virtual System.String AirWaybillMaster {
			get {
				string value;
                if (GetInterceptor("AirWaybillMaster", AirWaybillMasterImpl, out value))
					return value;
				else
					return AirWaybillMasterImpl();
			}
		}
		
		private String AirWaybillMasterImpl() {
            return (String) this.GetColumnValue(AirWaybillMasterColumn, typeof(String), false);
		}
		
		#endregion

		#region Column: AirWaybillHouse

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AirWaybillHouseColumn {
			get { return TypedTable.AirWaybillHouseColumn; }
		}

		[MaxTextLength(8)]
        [DBDataType(typeof(String))]
		public virtual System.String AirWaybillHouse {
			get {
				string value;
                if (GetInterceptor("AirWaybillHouse", AirWaybillHouseImpl, out value))
					return value;
				else
					return AirWaybillHouseImpl();
			}
		}
		
		private String AirWaybillHouseImpl() {
			// This getter passes true as its nullability argument, which is what separates it from
			// AirWaybillPrefix and AirWaybillMaster above.
			return (String) this.GetColumnValue(AirWaybillHouseColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: AirWaybillSplitReference

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AirWaybillSplitReferenceColumn {
			get { return TypedTable.AirWaybillSplitReferenceColumn; }
		}

		/// <summary>
		/// The length limit recorded here is 2, and the getter passes true because the split
		/// reference may be absent.
		/// </summary>
		[MaxTextLength(2)]
        [DBDataType(typeof(String))]
		public virtual System.String AirWaybillSplitReference {
			get {
				string value;
                if (GetInterceptor("AirWaybillSplitReference", AirWaybillSplitReferenceImpl, out value))
					return value;
				else
					return AirWaybillSplitReferenceImpl();
			}
		}
		
		private String AirWaybillSplitReferenceImpl() {
			return (String) this.GetColumnValue(AirWaybillSplitReferenceColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: PiecesExpected

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn PiecesExpectedColumn {
			get { return TypedTable.PiecesExpectedColumn; }
		}

        /// <summary>
        /// The property type is Int32?, while DBDataType and the GetColumnValue call both name
        /// plain Int32.
        /// </summary>
        [DBDataType(typeof(Int32))]
		public virtual System.Int32? PiecesExpected {
			get {
				int? value;
                if (GetInterceptor("PiecesExpected", PiecesExpectedImpl, out value))
					return value;
				else
					return PiecesExpectedImpl();
			}
		}
		
		private Int32? PiecesExpectedImpl() {
			// typeof(Int32) names the underlying type, and the cast to Int32? admits null. For
			// example, a boxed 12 comes back as 12, and a null comes back as a PiecesExpected with
			// no value.
			return (Int32?) this.GetColumnValue(PiecesExpectedColumn, typeof(Int32), true);
		}
		
		#endregion

		#region Column: PiecesReceived

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn PiecesReceivedColumn {
			get { return TypedTable.PiecesReceivedColumn; }
		}

        /// <summary>
        /// Plain Int32: the property cannot express a missing count, which fits the false flag on
        /// its EntityColumn.
        /// </summary>
        [DBDataType(typeof(Int32))]
		public virtual System.Int32 PiecesReceived {
			get {
				int value;
                if (GetInterceptor("PiecesReceived", PiecesReceivedImpl, out value))
					return value;
				else
					return PiecesReceivedImpl();
			}
		}
		
		private Int32 PiecesReceivedImpl() {
            // Unboxing to a non-nullable Int32 needs an int from GetColumnValue. A null would
            // throw here and would not read as 0.
            return (Int32) this.GetColumnValue(PiecesReceivedColumn, typeof(Int32), false);
		}
		
		#endregion

		#region Column: GrossWeight

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn GrossWeightColumn {
			get { return TypedTable.GrossWeightColumn; }
		}

        /// <summary>
        /// The property is Decimal? over an underlying Decimal. Callers see the stored value as is,
        /// and no rounding happens in this row.
        /// </summary>
        [DBDataType(typeof(Decimal))]
		public virtual System.Decimal? GrossWeight {
			get {
				decimal? value;
                if (GetInterceptor("GrossWeight", GrossWeightImpl, out value))
					return value;
				else
					return GrossWeightImpl();
			}
		}
		
		private Decimal? GrossWeightImpl() {
			// The cast to Decimal? keeps a null as null, so a weight of 0m and an unrecorded
			// weight stay distinguishable.
			return (Decimal?) this.GetColumnValue(GrossWeightColumn, typeof(Decimal), true);
		}
		
		#endregion

		#region Column: PiecesDelivered

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn PiecesDeliveredColumn {
			get { return TypedTable.PiecesDeliveredColumn; }
		}

        [DBDataType(typeof(Int32))]
		public virtual System.Int32 PiecesDelivered {
			get {
				int value;
                // Same interceptor-first order as the other getters: the cell is read only after
                // GetInterceptor returns false.
                if (GetInterceptor("PiecesDelivered", PiecesDeliveredImpl, out value))
					return value;
				else
					return PiecesDeliveredImpl();
			}
		}
		
		private Int32 PiecesDeliveredImpl() {
            return (Int32) this.GetColumnValue(PiecesDeliveredColumn, typeof(Int32), false);
		}
		
		#endregion

		#region Column: FlightNumber

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn FlightNumberColumn {
			get { return TypedTable.FlightNumberColumn; }
		}

		/// <summary>
		/// Five characters is the recorded limit; the value is returned as text, with no parsing or
		/// padding.
		/// </summary>
		[MaxTextLength(5)]
        [DBDataType(typeof(String))]
		public virtual System.String FlightNumber {
			get {
				string value;
                if (GetInterceptor("FlightNumber", FlightNumberImpl, out value))
					return value;
				else
					return FlightNumberImpl();
			}
		}
		
		private String FlightNumberImpl() {
			return (String) this.GetColumnValue(FlightNumberColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: FlightDate

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn FlightDateColumn {
			get { return TypedTable.FlightDateColumn; }
		}

        /// <summary>
        /// The flight date is exposed as DateTime?, so callers must handle rows that have no flight
        /// date.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? FlightDate {
			get {
				DateTime? value;
                if (GetInterceptor("FlightDate", FlightDateImpl, out value))
					return value;
				else
					return FlightDateImpl();
			}
		}
		
		private DateTime? FlightDateImpl() {
			// The cast to DateTime? passes a null through. A boxed DateTime comes back unchanged,
			// including its Kind, because nothing here converts it.
			return (DateTime?) this.GetColumnValue(FlightDateColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: CarrierID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CarrierIDColumn {
			get { return TypedTable.CarrierIDColumn; }
		}

        /// <summary>
        /// Most foreign-key style Guid columns in this row follow this Guid? pattern, read through
        /// the interceptor first.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? CarrierID {
			get {
				Guid? value;
                if (GetInterceptor("CarrierID", CarrierIDImpl, out value))
					return value;
				else
					return CarrierIDImpl();
			}
		}
		
		private Guid? CarrierIDImpl() {
			return (Guid?) this.GetColumnValue(CarrierIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: GoodsDescription

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn GoodsDescriptionColumn {
			get { return TypedTable.GoodsDescriptionColumn; }
		}

		/// <summary>
		/// The limit of 15 is metadata only; because the property is read-only, nothing in this
		/// class ever writes this column.
		/// </summary>
		[MaxTextLength(15)]
        [DBDataType(typeof(String))]
		public virtual System.String GoodsDescription {
			get {
				string value;
                if (GetInterceptor("GoodsDescription", GoodsDescriptionImpl, out value))
					return value;
				else
					return GoodsDescriptionImpl();
			}
		}
		
		private String GoodsDescriptionImpl() {
			return (String) this.GetColumnValue(GoodsDescriptionColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: SdcCodeID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn SdcCodeIDColumn {
			get { return TypedTable.SdcCodeIDColumn; }
		}

        [DBDataType(typeof(Guid))]
		public virtual System.Guid? SdcCodeID {
			get {
				Guid? value;
                if (GetInterceptor("SdcCodeID", SdcCodeIDImpl, out value))
					return value;
				else
					return SdcCodeIDImpl();
			}
		}
		
		private Guid? SdcCodeIDImpl() {
			return (Guid?) this.GetColumnValue(SdcCodeIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: PackagesAndMarks

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn PackagesAndMarksColumn {
			get { return TypedTable.PackagesAndMarksColumn; }
		}

		/// <summary>
		/// PackagesAndMarks allows up to 100 characters by metadata and is nullable, with true
		/// passed to GetColumnValue.
		/// </summary>
		[MaxTextLength(100)]
        [DBDataType(typeof(String))]
		public virtual System.String PackagesAndMarks {
			get {
				string value;
                if (GetInterceptor("PackagesAndMarks", PackagesAndMarksImpl, out value))
					return value;
				else
					return PackagesAndMarksImpl();
			}
		}
		
		private String PackagesAndMarksImpl() {
			return (String) this.GetColumnValue(PackagesAndMarksColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CustomsStatusID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsStatusIDColumn {
			get { return TypedTable.CustomsStatusIDColumn; }
		}

        /// <summary>
        /// CustomsStatusID holds a Guid, and the code and description for it come through their own
        /// getters further down.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? CustomsStatusID {
			get {
				Guid? value;
                if (GetInterceptor("CustomsStatusID", CustomsStatusIDImpl, out value))
					return value;
				else
					return CustomsStatusIDImpl();
			}
		}
		
		private Guid? CustomsStatusIDImpl() {
			return (Guid?) this.GetColumnValue(CustomsStatusIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: ErtsInventoryStatusID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ErtsInventoryStatusIDColumn {
			get { return TypedTable.ErtsInventoryStatusIDColumn; }
		}

        /// <summary>
        /// ErtsInventoryStatusID is a nullable Guid, while the matching ErtsInventoryStatus text
        /// below is declared with a false flag. The two can therefore differ in whether they may be
        /// empty.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? ErtsInventoryStatusID {
			get {
				Guid? value;
                if (GetInterceptor("ErtsInventoryStatusID", ErtsInventoryStatusIDImpl, out value))
					return value;
				else
					return ErtsInventoryStatusIDImpl();
			}
		}
		
		private Guid? ErtsInventoryStatusIDImpl() {
			return (Guid?) this.GetColumnValue(ErtsInventoryStatusIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: ErtsInventoryStatus

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ErtsInventoryStatusColumn {
			get { return TypedTable.ErtsInventoryStatusColumn; }
		}

		/// <summary>
		/// A MaxTextLength of 75 is recorded for the status text, which is read with a false
		/// nullability argument.
		/// </summary>
		[MaxTextLength(75)]
        [DBDataType(typeof(String))]
		public virtual System.String ErtsInventoryStatus {
			get {
				string value;
                if (GetInterceptor("ErtsInventoryStatus", ErtsInventoryStatusImpl, out value))
					return value;
				else
					return ErtsInventoryStatusImpl();
			}
		}
		
		private String ErtsInventoryStatusImpl() {
            // Passes false to match the EntityColumn, and the String cast still lets a null
            // through unchanged.
            return (String) this.GetColumnValue(ErtsInventoryStatusColumn, typeof(String), false);
		}
		
		#endregion

		#region Column: OriginLocationID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OriginLocationIDColumn {
			get { return TypedTable.OriginLocationIDColumn; }
		}

        /// <summary>
        /// OriginLocationID and OriginUnLocationID are two distinct Guid columns, each read under
        /// its own interceptor name.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? OriginLocationID {
			get {
				Guid? value;
                if (GetInterceptor("OriginLocationID", OriginLocationIDImpl, out value))
					return value;
				else
					return OriginLocationIDImpl();
			}
		}
		
		private Guid? OriginLocationIDImpl() {
			return (Guid?) this.GetColumnValue(OriginLocationIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: CustomsSummaryText

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsSummaryTextColumn {
			get { return TypedTable.CustomsSummaryTextColumn; }
		}

		/// <summary>
		/// The customs summary text is limited to 20 characters by metadata. Its time lives in the
		/// separate CustomsSummaryTime column.
		/// </summary>
		[MaxTextLength(20)]
        [DBDataType(typeof(String))]
		public virtual System.String CustomsSummaryText {
			get {
				string value;
                if (GetInterceptor("CustomsSummaryText", CustomsSummaryTextImpl, out value))
					return value;
				else
					return CustomsSummaryTextImpl();
			}
		}
		
		private String CustomsSummaryTextImpl() {
			return (String) this.GetColumnValue(CustomsSummaryTextColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CustomsSummaryTime

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsSummaryTimeColumn {
			get { return TypedTable.CustomsSummaryTimeColumn; }
		}

        /// <summary>
        /// CustomsSummaryTime is nullable and unrelated in code to CustomsSummaryText; the row does
        /// not check that both are set together.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? CustomsSummaryTime {
			get {
				DateTime? value;
                if (GetInterceptor("CustomsSummaryTime", CustomsSummaryTimeImpl, out value))
					return value;
				else
					return CustomsSummaryTimeImpl();
			}
		}
		
		private DateTime? CustomsSummaryTimeImpl() {
			return (DateTime?) this.GetColumnValue(CustomsSummaryTimeColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: ConsignmentCategoryID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ConsignmentCategoryIDColumn {
			get { return TypedTable.ConsignmentCategoryIDColumn; }
		}

        /// <summary>
        /// One of the three plain-Guid properties. Reading it when the cell holds no Guid ends in
        /// the unboxing exception described for ErtsInventoryID.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid ConsignmentCategoryID {
			get {
				Guid value;
                if (GetInterceptor("ConsignmentCategoryID", ConsignmentCategoryIDImpl, out value))
					return value;
				else
					return ConsignmentCategoryIDImpl();
			}
		}
		
		private Guid ConsignmentCategoryIDImpl() {
            // Passes false and unboxes to Guid, consistent with the false first flag on
            // ConsignmentCategoryIDEntityColumn.
            return (Guid) this.GetColumnValue(ConsignmentCategoryIDColumn, typeof(Guid), false);
		}
		
		#endregion

		#region Column: Status1Set

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn Status1SetColumn {
			get { return TypedTable.Status1SetColumn; }
		}

        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? Status1Set {
			get {
				DateTime? value;
                if (GetInterceptor("Status1Set", Status1SetImpl, out value))
					return value;
				else
					return Status1SetImpl();
			}
		}
		
		private DateTime? Status1SetImpl() {
			return (DateTime?) this.GetColumnValue(Status1SetColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: Status2Set

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn Status2SetColumn {
			get { return TypedTable.Status2SetColumn; }
		}

        /// <summary>
        /// Boolean? lets this column report true, false or no value, unlike the three plain Boolean
        /// columns.
        /// </summary>
        [DBDataType(typeof(Boolean))]
		public virtual System.Boolean? Status2Set {
			get {
				bool? value;
                if (GetInterceptor("Status2Set", Status2SetImpl, out value))
					return value;
				else
					return Status2SetImpl();
			}
		}
		
		private Boolean? Status2SetImpl() {
			// Status2Set is the one nullable boolean read: the cast to Boolean? turns a null
			// result into a null property value.
			return (Boolean?) this.GetColumnValue(Status2SetColumn, typeof(Boolean), true);
		}
		
		#endregion

		#region Column: NominatedAgentSet

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn NominatedAgentSetColumn {
			get { return TypedTable.NominatedAgentSetColumn; }
		}

        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? NominatedAgentSet {
			get {
				DateTime? value;
                if (GetInterceptor("NominatedAgentSet", NominatedAgentSetImpl, out value))
					return value;
				else
					return NominatedAgentSetImpl();
			}
		}
		
		private DateTime? NominatedAgentSetImpl() {
			return (DateTime?) this.GetColumnValue(NominatedAgentSetColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: IsPreArrival

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn IsPreArrivalColumn {
			get { return TypedTable.IsPreArrivalColumn; }
		}

        /// <summary>
        /// Plain Boolean, so every read must find a stored bool. The interceptor can still
        /// substitute a value before the cell is read.
        /// </summary>
        [DBDataType(typeof(Boolean))]
		public virtual System.Boolean IsPreArrival {
			get {
				bool value;
                if (GetInterceptor("IsPreArrival", IsPreArrivalImpl, out value))
					return value;
				else
					return IsPreArrivalImpl();
			}
		}
		
		private Boolean IsPreArrivalImpl() {
            // Unboxing to Boolean requires a boxed bool. A null result would throw here and would
            // not read as false.
            return (Boolean) this.GetColumnValue(IsPreArrivalColumn, typeof(Boolean), false);
		}
		
		#endregion

		#region Column: Finalised

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn FinalisedColumn {
			get { return TypedTable.FinalisedColumn; }
		}

        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? Finalised {
			get {
				DateTime? value;
                if (GetInterceptor("Finalised", FinalisedImpl, out value))
					return value;
				else
					return FinalisedImpl();
			}
		}
		
		private DateTime? FinalisedImpl() {
			return (DateTime?) this.GetColumnValue(FinalisedColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: IsRecordDeleted

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn IsRecordDeletedColumn {
			get { return TypedTable.IsRecordDeletedColumn; }
		}

        /// <summary>
        /// IsRecordDeleted is read like any other column. This row does not hide or skip itself
        /// when the value is true.
        /// </summary>
        [DBDataType(typeof(Boolean))]
		public virtual System.Boolean IsRecordDeleted {
			get {
				bool value;
                if (GetInterceptor("IsRecordDeleted", IsRecordDeletedImpl, out value))
					return value;
				else
					return IsRecordDeletedImpl();
			}
		}
		
		private Boolean IsRecordDeletedImpl() {
            return (Boolean) this.GetColumnValue(IsRecordDeletedColumn, typeof(Boolean), false);
		}
		
		#endregion

		#region Column: IsDeleted

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn IsDeletedColumn {
			get { return TypedTable.IsDeletedColumn; }
		}

        /// <summary>
        /// IsDeleted uses its own column and interceptor name; nothing here combines it with
        /// IsRecordDeleted.
        /// </summary>
        [DBDataType(typeof(Boolean))]
		public virtual System.Boolean IsDeleted {
			get {
				bool value;
                if (GetInterceptor("IsDeleted", IsDeletedImpl, out value))
					return value;
				else
					return IsDeletedImpl();
			}
		}
		
		private Boolean IsDeletedImpl() {
            // Same non-nullable unboxing as the other plain Boolean reads.
            return (Boolean) this.GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
		}
		
		#endregion

		#region Column: ModifiedOn

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

        /// <summary>
        /// ModifiedOn may be null, while CreatedOn below cannot be; callers comparing the two must
        /// handle the null case.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? ModifiedOn {
			get {
				DateTime? value;
                if (GetInterceptor("ModifiedOn", ModifiedOnImpl, out value))
					return value;
				else
					return ModifiedOnImpl();
			}
		}
		
		private DateTime? ModifiedOnImpl() {
			return (DateTime?) this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		
		#endregion

		#region Column: CreatedOn

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}

        /// <summary>
        /// Plain DateTime: this getter never yields null and relies on the cell holding a date.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime CreatedOn {
			get {
				DateTime value;
                if (GetInterceptor("CreatedOn", CreatedOnImpl, out value))
					return value;
				else
					return CreatedOnImpl();
			}
		}
		
		private DateTime CreatedOnImpl() {
            // Unboxing to DateTime needs a boxed DateTime; a null result would throw and would not
            // turn into DateTime.MinValue.
            return (DateTime) this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}
		
		#endregion

		#region Column: CreatedBy

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}

		/// <summary>
		/// CreatedBy is readable and writable. The MaxTextLength(50) on it is not checked by the
		/// setter below.
		/// </summary>
		[MaxTextLength(50)]
        [DBDataType(typeof(String))]
		public virtual System.String CreatedBy {
			get {
				string value;
                if (GetInterceptor("CreatedBy", CreatedByImpl, out value))
					return value;
				else
					return CreatedByImpl();
			}
			// Writes mirror reads: SetInterceptor receives the name, the new value and the Impl
			// method group. Only when it returns false does the row store the value itself. A true
			// result means the interceptor took over, and this row writes nothing.
			set {
                if (!SetInterceptor("CreatedBy", value, CreatedByImpl))
					CreatedByImpl(value);
			}
		}
		
		/// <summary>
		/// The getter and setter Impl methods are overloads of one name. The method group handed to
		/// GetInterceptor or SetInterceptor resolves to whichever overload fits that parameter's
		/// delegate type.
		/// </summary>
		private String CreatedByImpl() {
			return (String) this.GetColumnValue(CreatedByColumn, typeof(String), true);
		}
		
		/// <summary>
		/// SetColumnValue gets its DataColumn through CreatedByColumn, so writes, like reads, need
		/// the row to sit in the typed table.
		/// </summary>
		private void CreatedByImpl(String value) {
			this.SetColumnValue(CreatedByColumn, value);
		}
		
		#endregion

		#region Column: AgentReference

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentReferenceColumn {
			get { return TypedTable.AgentReferenceColumn; }
		}

		/// <summary>
		/// AgentReference is read-only here, limited to 8 characters by metadata, and nullable.
		/// </summary>
		[MaxTextLength(8)]
        [DBDataType(typeof(String))]
		public virtual System.String AgentReference {
			get {
				string value;
                if (GetInterceptor("AgentReference", AgentReferenceImpl, out value))
					return value;
				else
					return AgentReferenceImpl();
			}
		}
		
		private String AgentReferenceImpl() {
			return (String) this.GetColumnValue(AgentReferenceColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: DestinationLocationID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DestinationLocationIDColumn {
			get { return TypedTable.DestinationLocationIDColumn; }
		}

        /// <summary>
        /// DestinationLocationID and DestinationUnLocationID are separate nullable Guids. Nothing
        /// in this row derives one from the other.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? DestinationLocationID {
			get {
				Guid? value;
                if (GetInterceptor("DestinationLocationID", DestinationLocationIDImpl, out value))
					return value;
				else
					return DestinationLocationIDImpl();
			}
		}
		
		private Guid? DestinationLocationIDImpl() {
			return (Guid?) this.GetColumnValue(DestinationLocationIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: NominatedAgentID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn NominatedAgentIDColumn {
			get { return TypedTable.NominatedAgentIDColumn; }
		}

        /// <summary>
        /// NominatedAgentID is a nullable Guid. The related timestamp is the separate
        /// NominatedAgentSet column.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? NominatedAgentID {
			get {
				Guid? value;
                if (GetInterceptor("NominatedAgentID", NominatedAgentIDImpl, out value))
					return value;
				else
					return NominatedAgentIDImpl();
			}
		}
		
		private Guid? NominatedAgentIDImpl() {
			return (Guid?) this.GetColumnValue(NominatedAgentIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: DestinationUnLocationID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DestinationUnLocationIDColumn {
			get { return TypedTable.DestinationUnLocationIDColumn; }
		}

        /// <summary>
        /// Read-only nullable Guid, using the same interceptor-then-cell order as its neighbours.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? DestinationUnLocationID {
			get {
				Guid? value;
                if (GetInterceptor("DestinationUnLocationID", DestinationUnLocationIDImpl, out value))
					return value;
				else
					return DestinationUnLocationIDImpl();
			}
		}
		
		private Guid? DestinationUnLocationIDImpl() {
			return (Guid?) this.GetColumnValue(DestinationUnLocationIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: OriginUnLocationID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OriginUnLocationIDColumn {
			get { return TypedTable.OriginUnLocationIDColumn; }
		}

        /// <summary>
        /// OriginUnLocationID mirrors DestinationUnLocationID in type, flags and accessor shape.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? OriginUnLocationID {
			get {
				Guid? value;
                if (GetInterceptor("OriginUnLocationID", OriginUnLocationIDImpl, out value))
					return value;
				else
					return OriginUnLocationIDImpl();
			}
		}
		
		private Guid? OriginUnLocationIDImpl() {
			return (Guid?) this.GetColumnValue(OriginUnLocationIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: ConsignmentStateID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ConsignmentStateIDColumn {
			get { return TypedTable.ConsignmentStateIDColumn; }
		}

        /// <summary>
        /// ConsignmentStateID is a nullable Guid with no setter, so its value can only come from
        /// the table or an interceptor.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? ConsignmentStateID {
			get {
				Guid? value;
                if (GetInterceptor("ConsignmentStateID", ConsignmentStateIDImpl, out value))
					return value;
				else
					return ConsignmentStateIDImpl();
			}
		}
		
		private Guid? ConsignmentStateIDImpl() {
			return (Guid?) this.GetColumnValue(ConsignmentStateIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: Location

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn LocationColumn {
			get { return TypedTable.LocationColumn; }
		}

		/// <summary>
		/// Location is short nullable text, limited to 15 characters by metadata.
		/// </summary>
		[MaxTextLength(15)]
        [DBDataType(typeof(String))]
		public virtual System.String Location {
			get {
				string value;
                if (GetInterceptor("Location", LocationImpl, out value))
					return value;
				else
					return LocationImpl();
			}
		}
		
		private String LocationImpl() {
			return (String) this.GetColumnValue(LocationColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: ConsignmentCategoryDescription

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ConsignmentCategoryDescriptionColumn {
			get { return TypedTable.ConsignmentCategoryDescriptionColumn; }
		}

		/// <summary>
		/// ConsignmentCategoryDescription is text with a false flag, unlike most descriptive text
		/// in this row.
		/// </summary>
		[MaxTextLength(50)]
        [DBDataType(typeof(String))]
		public virtual System.String ConsignmentCategoryDescription {
			get {
				string value;
                if (GetInterceptor("ConsignmentCategoryDescription", ConsignmentCategoryDescriptionImpl, out value))
					return value;
				else
					return ConsignmentCategoryDescriptionImpl();
			}
		}
		
		private String ConsignmentCategoryDescriptionImpl() {
            // Passes false to GetColumnValue. As with the other strings, the cast itself puts no
            // restriction on null.
            return (String) this.GetColumnValue(ConsignmentCategoryDescriptionColumn, typeof(String), false);
		}
		
		#endregion

		#region Column: BadgeID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn BadgeIDColumn {
			get { return TypedTable.BadgeIDColumn; }
		}

        /// <summary>
        /// BadgeID is the third plain-Guid property; the unboxing in its Impl requires a stored
        /// Guid.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid BadgeID {
			get {
				Guid value;
                if (GetInterceptor("BadgeID", BadgeIDImpl, out value))
					return value;
				else
					return BadgeIDImpl();
			}
		}
		
		private Guid BadgeIDImpl() {
            // Same non-nullable Guid read as ErtsInventoryID and ConsignmentCategoryID.
            return (Guid) this.GetColumnValue(BadgeIDColumn, typeof(Guid), false);
		}
		
		#endregion

		#region Column: ShedCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ShedCodeColumn {
			get { return TypedTable.ShedCodeColumn; }
		}

		/// <summary>
		/// ShedCode is three characters by metadata and read with a false nullability argument.
		/// ShedLocation below uses true.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String ShedCode {
			get {
				string value;
                if (GetInterceptor("ShedCode", ShedCodeImpl, out value))
					return value;
				else
					return ShedCodeImpl();
			}
		}
		
		private String ShedCodeImpl() {
            // Returns the text as read; no padding or case change is applied to the code.
            return (String) this.GetColumnValue(ShedCodeColumn, typeof(String), false);
		}
		
		#endregion

		#region Column: ShedLocation

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ShedLocationColumn {
			get { return TypedTable.ShedLocationColumn; }
		}

		/// <summary>
		/// ShedLocation shares the limit of 3 with ShedCode but is nullable.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String ShedLocation {
			get {
				string value;
                if (GetInterceptor("ShedLocation", ShedLocationImpl, out value))
					return value;
				else
					return ShedLocationImpl();
			}
		}
		
		private String ShedLocationImpl() {
			return (String) this.GetColumnValue(ShedLocationColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CarrierCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CarrierCodeColumn {
			get { return TypedTable.CarrierCodeColumn; }
		}

		/// <summary>
		/// CarrierCode sits beside CarrierID and CarrierName. Each is read independently, and
		/// nothing checks that they agree.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String CarrierCode {
			get {
				string value;
                if (GetInterceptor("CarrierCode", CarrierCodeImpl, out value))
					return value;
				else
					return CarrierCodeImpl();
			}
		}
		
		private String CarrierCodeImpl() {
			return (String) this.GetColumnValue(CarrierCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CarrierName

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CarrierNameColumn {
			get { return TypedTable.CarrierNameColumn; }
		}

		/// <summary>
		/// Carrier, origin and destination names all carry MaxTextLength(35) as metadata.
		/// </summary>
		[MaxTextLength(35)]
        [DBDataType(typeof(String))]
		public virtual System.String CarrierName {
			get {
				string value;
                if (GetInterceptor("CarrierName", CarrierNameImpl, out value))
					return value;
				else
					return CarrierNameImpl();
			}
		}
		
		private String CarrierNameImpl() {
			return (String) this.GetColumnValue(CarrierNameColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: SdcCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn SdcCodeColumn {
			get { return TypedTable.SdcCodeColumn; }
		}

		/// <summary>
		/// SdcCode has the smallest recorded limit in the row, a single character, and is nullable
		/// text.
		/// </summary>
		[MaxTextLength(1)]
        [DBDataType(typeof(String))]
		public virtual System.String SdcCode {
			get {
				string value;
                if (GetInterceptor("SdcCode", SdcCodeImpl, out value))
					return value;
				else
					return SdcCodeImpl();
			}
		}
		
		private String SdcCodeImpl() {
			return (String) this.GetColumnValue(SdcCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: AgentID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentIDColumn {
			get { return TypedTable.AgentIDColumn; }
		}

        /// <summary>
        /// AgentID is a nullable Guid read through its own interceptor name. AgentCode and
        /// AgentName below are separate columns.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? AgentID {
			get {
				Guid? value;
                if (GetInterceptor("AgentID", AgentIDImpl, out value))
					return value;
				else
					return AgentIDImpl();
			}
		}
		
		private Guid? AgentIDImpl() {
			return (Guid?) this.GetColumnValue(AgentIDColumn, typeof(Guid), true);
		}
		
		#endregion

		#region Column: AgentCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentCodeColumn {
			get { return TypedTable.AgentCodeColumn; }
		}

		/// <summary>
		/// AgentCode is limited to 3 characters by metadata; AgentName allows 100.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String AgentCode {
			get {
				string value;
                if (GetInterceptor("AgentCode", AgentCodeImpl, out value))
					return value;
				else
					return AgentCodeImpl();
			}
		}
		
		private String AgentCodeImpl() {
			return (String) this.GetColumnValue(AgentCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: AgentName

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentNameColumn {
			get { return TypedTable.AgentNameColumn; }
		}

		/// <summary>
		/// AgentName is nullable text with the same limit of 100 as PackagesAndMarks.
		/// </summary>
		[MaxTextLength(100)]
        [DBDataType(typeof(String))]
		public virtual System.String AgentName {
			get {
				string value;
                if (GetInterceptor("AgentName", AgentNameImpl, out value))
					return value;
				else
					return AgentNameImpl();
			}
		}
		
		private String AgentNameImpl() {
			return (String) this.GetColumnValue(AgentNameColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CustomsStatusCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsStatusCodeColumn {
			get { return TypedTable.CustomsStatusCodeColumn; }
		}

		/// <summary>
		/// CustomsStatusCode is two characters by metadata and nullable.
		/// </summary>
		[MaxTextLength(2)]
        [DBDataType(typeof(String))]
		public virtual System.String CustomsStatusCode {
			get {
				string value;
                if (GetInterceptor("CustomsStatusCode", CustomsStatusCodeImpl, out value))
					return value;
				else
					return CustomsStatusCodeImpl();
			}
		}
		
		private String CustomsStatusCodeImpl() {
			return (String) this.GetColumnValue(CustomsStatusCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CustomsStatusDescription

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsStatusDescriptionColumn {
			get { return TypedTable.CustomsStatusDescriptionColumn; }
		}

		/// <summary>
		/// The customs status description allows 45 characters and, like the code, may be null.
		/// </summary>
		[MaxTextLength(45)]
        [DBDataType(typeof(String))]
		public virtual System.String CustomsStatusDescription {
			get {
				string value;
                if (GetInterceptor("CustomsStatusDescription", CustomsStatusDescriptionImpl, out value))
					return value;
				else
					return CustomsStatusDescriptionImpl();
			}
		}
		
		private String CustomsStatusDescriptionImpl() {
			return (String) this.GetColumnValue(CustomsStatusDescriptionColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: OriginPortCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OriginPortCodeColumn {
			get { return TypedTable.OriginPortCodeColumn; }
		}

		/// <summary>
		/// OriginPortCode and DestinationPortCode both carry a limit of 3 and are nullable text.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String OriginPortCode {
			get {
				string value;
                if (GetInterceptor("OriginPortCode", OriginPortCodeImpl, out value))
					return value;
				else
					return OriginPortCodeImpl();
			}
		}
		
		private String OriginPortCodeImpl() {
			return (String) this.GetColumnValue(OriginPortCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: OriginName

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OriginNameColumn {
			get { return TypedTable.OriginNameColumn; }
		}

		/// <summary>
		/// OriginName pairs with OriginPortCode only by name; the row does not cross-check them.
		/// </summary>
		[MaxTextLength(35)]
        [DBDataType(typeof(String))]
		public virtual System.String OriginName {
			get {
				string value;
                if (GetInterceptor("OriginName", OriginNameImpl, out value))
					return value;
				else
					return OriginNameImpl();
			}
		}
		
		private String OriginNameImpl() {
			return (String) this.GetColumnValue(OriginNameColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: DestinationPortCode

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DestinationPortCodeColumn {
			get { return TypedTable.DestinationPortCodeColumn; }
		}

		/// <summary>
		/// DestinationPortCode follows the same shape as OriginPortCode.
		/// </summary>
		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual System.String DestinationPortCode {
			get {
				string value;
                if (GetInterceptor("DestinationPortCode", DestinationPortCodeImpl, out value))
					return value;
				else
					return DestinationPortCodeImpl();
			}
		}
		
		private String DestinationPortCodeImpl() {
			return (String) this.GetColumnValue(DestinationPortCodeColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: DestinationName

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DestinationNameColumn {
			get { return TypedTable.DestinationNameColumn; }
		}

		/// <summary>
		/// DestinationName is read-only nullable text, limited to 35 characters by metadata.
		/// </summary>
		[MaxTextLength(35)]
        [DBDataType(typeof(String))]
		public virtual System.String DestinationName {
			get {
				string value;
                if (GetInterceptor("DestinationName", DestinationNameImpl, out value))
					return value;
				else
					return DestinationNameImpl();
			}
		}
		
		private String DestinationNameImpl() {
			return (String) this.GetColumnValue(DestinationNameColumn, typeof(String), true);
		}
		
		#endregion

		#region Column: CommunityHandlingCodes

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CommunityHandlingCodesColumn {
			get { return TypedTable.CommunityHandlingCodesColumn; }
		}

		/// <summary>
		/// The setter below writes without checking this limit or any other length.
		/// </summary>
		[MaxTextLength(1073741823)]
        [DBDataType(typeof(String))]
		public virtual System.String CommunityHandlingCodes {
			get {
				string value;
                if (GetInterceptor("CommunityHandlingCodes", CommunityHandlingCodesImpl, out value))
					return value;
				else
					return CommunityHandlingCodesImpl();
			}
			// A value passed here is offered to SetInterceptor first and is written to the cell
			// only if the interceptor returns false.
			set {
                if (!SetInterceptor("CommunityHandlingCodes", value, CommunityHandlingCodesImpl))
					CommunityHandlingCodesImpl(value);
			}
		}
		
		/// <summary>
		/// Nullable text read. The one-argument overload below is the matching writer.
		/// </summary>
		private String CommunityHandlingCodesImpl() {
			return (String) this.GetColumnValue(CommunityHandlingCodesColumn, typeof(String), true);
		}
		
		/// <summary>
		/// The value goes to SetColumnValue exactly as given, null included.
		/// </summary>
		private void CommunityHandlingCodesImpl(String value) {
			this.SetColumnValue(CommunityHandlingCodesColumn, value);
		}
		
		#endregion

		#region Column: TemporaryStorageEndDate

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TemporaryStorageEndDateColumn {
			get { return TypedTable.TemporaryStorageEndDateColumn; }
		}

        /// <summary>
        /// TemporaryStorageEndDate is the only writable column that is not text.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime? TemporaryStorageEndDate {
			get {
				DateTime? value;
                if (GetInterceptor("TemporaryStorageEndDate", TemporaryStorageEndDateImpl, out value))
					return value;
				else
					return TemporaryStorageEndDateImpl();
			}
			// Accepts DateTime?, so assigning null is a valid write. Like the other setters, it
			// goes to SetInterceptor before the cell is touched.
			set {
                if (!SetInterceptor("TemporaryStorageEndDate", value, TemporaryStorageEndDateImpl))
					TemporaryStorageEndDateImpl(value);
			}
		}
		
		/// <summary>
		/// The cast to DateTime? returns null for a null result and the stored date otherwise.
		/// </summary>
		private DateTime? TemporaryStorageEndDateImpl() {
			return (DateTime?) this.GetColumnValue(TemporaryStorageEndDateColumn, typeof(DateTime), true);
		}
		
		/// <summary>
		/// The nullable value is handed on unchanged, and whatever SetColumnValue does with null
		/// decides what the cell ends up holding.
		/// </summary>
		private void TemporaryStorageEndDateImpl(DateTime? value) {
			this.SetColumnValue(TemporaryStorageEndDateColumn, value);
		}
		
		#endregion

		#region Column: MovementReferenceNumber

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn MovementReferenceNumberColumn {
			get { return TypedTable.MovementReferenceNumberColumn; }
		}

		/// <summary>
		/// MovementReferenceNumber is limited to 21 characters by metadata and is the last writable
		/// column.
		/// </summary>
		[MaxTextLength(21)]
        [DBDataType(typeof(String))]
		public virtual System.String MovementReferenceNumber {
			get {
				string value;
                if (GetInterceptor("MovementReferenceNumber", MovementReferenceNumberImpl, out value))
					return value;
				else
					return MovementReferenceNumberImpl();
			}
			// The same interceptor-first write: a true result from SetInterceptor leaves the cell
			// untouched.
			set {
                if (!SetInterceptor("MovementReferenceNumber", value, MovementReferenceNumberImpl))
					MovementReferenceNumberImpl(value);
			}
		}
		
		/// <summary>
		/// Nullable text read, passing true to match its EntityColumn's first flag.
		/// </summary>
		private String MovementReferenceNumberImpl() {
			return (String) this.GetColumnValue(MovementReferenceNumberColumn, typeof(String), true);
		}
		
		/// <summary>
		/// Stores the given string through SetColumnValue, with no length check against
		/// MaxTextLength(21).
		/// </summary>
		private void MovementReferenceNumberImpl(String value) {
			this.SetColumnValue(MovementReferenceNumberColumn, value);
		}
		
		#endregion
	}
}
