/*
 * Exposes one row of a job-header list view as a typed, serializable entity over a System.Data
 * DataRow. It has a read accessor for each column, and setters on a handful of them. Every value
 * property follows one path: its getter first offers the read to GetInterceptor under the
 * property's name, with a delegate to a private Impl reader, and runs that reader itself only when
 * the interceptor returns false. Setters work the same way through SetInterceptor and
 * SetColumnValue. Each Impl reader reaches its DataColumn through TypedTable, which casts the
 * row's owning table. It then calls GetColumnValue with the column, the underlying CLR type, and a
 * flag that matches the first boolean of that column's EntityColumn entry. The static EntityColumn
 * fields at the end describe the same columns to the persistence layer, and the JobType relation
 * resolves a related entity through the persistence manager.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Abstract base for the row type. It inherits row storage and the interceptor, column-value
    /// and child-lookup helpers from CYRETIXBusinessObject, and it implements IRdbEntity. The
    /// Serializable attribute lets instances go through .NET binary serialization, which fails at
    /// run time for any added instance field whose type is not itself serializable.
    /// </summary>
    [Serializable()]
    public abstract class ListJobHeaderViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        /// <summary>
        /// Rows built on System.Data are not created with new by callers: the table hands a
        /// DataRowBuilder to its row factory. This protected constructor forwards that builder
        /// unchanged to the base, so the row is bound to its table and column set before any
        /// accessor below can run.
        /// </summary>
        protected ListJobHeaderViewObjectDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Strongly typed view of the owning table, hidden from data binding and from ordinary
        /// IntelliSense lists. Every Column property in this class goes through it to reach its
        /// DataColumn, so it is evaluated on each column access rather than once per row.
        /// </summary>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public ListJobHeaderViewObjectDataTable TypedTable
        {
            // A direct cast rather than as. If the row ever sits in a table that is not a
            // ListJobHeaderViewObjectDataTable, the first column access throws
            // InvalidCastException instead of yielding null and failing later.
            get { return (ListJobHeaderViewObjectDataTable)this.Table; }
        }

        /// <summary>
        /// Static, so the matching table type is available without a row instance. It names the
        /// same type that TypedTable casts to, so the two have to change together.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Returns the type object only; no table is created or looked up here.
            return typeof(ListJobHeaderViewObjectDataTable);
        }

        /// <summary>
        /// Virtual text hook that returns an empty string in this class; a derived type can
        /// override it. It is hidden from binding so that grids bound to these rows do not show it
        /// as a column.
        /// </summary>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // Because this is a property body and not a field, an override cannot be replaced per
            // instance; every row of a given derived type returns the same text unless the
            // override itself reads row state.
            get { return ""; }
        }
        
        /// <summary>
        /// Virtual switch that is false here; like SqlWhereClause it is recomputed on every read
        /// and has no setter, so changing it requires an override.
        /// </summary>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

#region Relation properties
	

        /// <summary>
        /// Marks JobType as a relation property over the relation named
        /// ListJobHeaderViewObject_JobType with QueryDirection.ParentQuery. The same name appears
        /// as the EntityRelations member that GetJobTypeImpl passes to GetChild.
        /// </summary>
        [RelationProperty(
            "ListJobHeaderViewObject_JobType",
            QueryDirection.ParentQuery
        )]
        public virtual  JobType JobType
        {
            // Read-only relation getter that follows the same interception path as the column
            // properties. The key is the string "JobType", so it must stay in step with the
            // property name wherever interceptors are registered by name.
            get {
                JobType entity;
                // When the interceptor reports true, its out entity is returned as is and
                // GetJobTypeImpl is not called directly by this getter; a null out value would be
                // returned as null.
                if (this.GetInterceptor<JobType>("JobType", delegate{ return GetJobTypeImpl(); }, out entity))
                    return entity;

                // Fallback when nothing intercepts the read: the relation is resolved directly,
                // the same call the delegate above wraps.
                return GetJobTypeImpl();
            }
        }

        /// <summary>
        /// Resolves the related JobType through the base GetChild helper on each call, using the
        /// relation constant and the persistence manager's DefaultQueryStrategy. This class keeps
        /// no field for the result, so each read of JobType issues a fresh GetChild call.
        /// </summary>
        private JobType GetJobTypeImpl()
        {
            // base.PersistenceManager must be available when this runs; a row with no manager
            // would fail here with a null reference rather than return a missing JobType.
            return this.GetChild<JobType>(EntityRelations.ListJobHeaderViewObject_JobType, base.PersistenceManager.DefaultQueryStrategy);
        }

#endregion

#region Typed column accessors

	    /// <summary>
	    /// Each Column property returns the DataColumn of the same name from TypedTable; it is
	    /// virtual and hidden from binding. The Impl readers and setters reach the cell through it,
	    /// never by column name or index.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn JobHeaderIDColumn
		{
			get { return TypedTable.JobHeaderIDColumn; }
		}
		
        /// <summary>
        /// Non-nullable Guid. The reader passes false and casts straight to System.Guid, so a null
        /// coming back from GetColumnValue would make the unboxing cast throw
        /// NullReferenceException rather than return Guid.Empty.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobHeaderID
        {
            // Interceptor first. GetInterceptor receives the property name as a string key, an
            // anonymous delegate wrapping GetJobHeaderIDImpl, and an out slot. The out value is
            // used only when the call returns true.
            get {
                System.Guid value;
			    if (this.GetInterceptor<System.Guid>("JobHeaderID", delegate{ return GetJobHeaderIDImpl(); }, out value))
				    return value;
                
                // Fallback when no interceptor claims the read; it calls the same method the
                // delegate wraps, so both paths read the same cell.
                return GetJobHeaderIDImpl();
            }
        }

        /// <summary>
        /// Reads the cell via GetColumnValue with the column, typeof(System.Guid) and false, then
        /// unboxes the object into a Guid.
        /// </summary>
        private System.Guid GetJobHeaderIDImpl()
        {
    		return (System.Guid)this.GetColumnValue(JobHeaderIDColumn, typeof(System.Guid), false);
    	}

	    /// <summary>
	    /// Column accessor for JobTypeID; as with every accessor here, a wrong table type surfaces
	    /// as the InvalidCastException from TypedTable.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn JobTypeIDColumn
		{
			get { return TypedTable.JobTypeIDColumn; }
		}
		
        /// <summary>
        /// Non-nullable like JobHeaderID. Of the Guid-valued properties, only JobHeaderID,
        /// JobTypeID and CustomerAccountID return a plain Guid; every other one returns Guid?.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTypeID
        {
            get {
                System.Guid value;
			    // Same interception handshake, keyed by "JobTypeID"; the key string, the property
			    // name and the EntityColumn name all read JobTypeID.
			    if (this.GetInterceptor<System.Guid>("JobTypeID", delegate{ return GetJobTypeIDImpl(); }, out value))
				    return value;
                
                return GetJobTypeIDImpl();
            }
        }

        /// <summary>
        /// Passes typeof(System.Guid), matching the DBDataType attribute on the property, and
        /// false, matching the first flag of JobTypeIDEntityColumn.
        /// </summary>
        private System.Guid GetJobTypeIDImpl()
        {
    		return (System.Guid)this.GetColumnValue(JobTypeIDColumn, typeof(System.Guid), false);
    	}

	    /// <summary>
	    /// Column accessor for the job type description text.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn JobTypeDescriptionColumn
		{
			get { return TypedTable.JobTypeDescriptionColumn; }
		}
		
        /// <summary>
        /// Read-only string of at most 20 characters by MaxTextLength. Unlike most text columns
        /// here, its reader passes false, matching the false in its EntityColumn entry.
        /// </summary>
        [MaxTextLength(20), DBDataType(typeof(string))]
        public virtual string JobTypeDescription
        {
            get {
                string value;
			    // The interceptor is typed as string here, so an intercepted value may be null and
			    // is returned unchanged.
			    if (this.GetInterceptor<string>("JobTypeDescription", delegate{ return GetJobTypeDescriptionImpl(); }, out value))
				    return value;
                
                return GetJobTypeDescriptionImpl();
            }
        }

        /// <summary>
        /// A reference cast to string: a null result stays null, and the cast throws
        /// InvalidCastException only if the cell holds something other than a string.
        /// </summary>
        private string GetJobTypeDescriptionImpl()
        {
    		return (string)this.GetColumnValue(JobTypeDescriptionColumn, typeof(string), false);
    	}

	    /// <summary>
	    /// Column accessor for CustomerAccountID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CustomerAccountIDColumn
		{
			get { return TypedTable.CustomerAccountIDColumn; }
		}
		
        /// <summary>
        /// The third required Guid. Because the property is virtual, an override that does not call
        /// the base getter also bypasses the interceptor and the Impl reader.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CustomerAccountID
        {
            get {
                System.Guid value;
			    // Interception keyed by "CustomerAccountID"; a true result returns the out Guid
			    // even if the cell holds something different.
			    if (this.GetInterceptor<System.Guid>("CustomerAccountID", delegate{ return GetCustomerAccountIDImpl(); }, out value))
				    return value;
                
                return GetCustomerAccountIDImpl();
            }
        }

        /// <summary>
        /// Unboxes to Guid with the flag false, so the same NullReferenceException risk on a null
        /// result applies as for JobHeaderID.
        /// </summary>
        private System.Guid GetCustomerAccountIDImpl()
        {
    		return (System.Guid)this.GetColumnValue(CustomerAccountIDColumn, typeof(System.Guid), false);
    	}

	    /// <summary>
	    /// Column accessor for ConsignorAccountID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ConsignorAccountIDColumn
		{
			get { return TypedTable.ConsignorAccountIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid. DBDataType still names System.Guid, and the reader passes that underlying
        /// type with true, so the nullable wrapper appears only in the property's signature.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? ConsignorAccountID
        {
            get {
                System.Guid? value;
			    // The interceptor is typed with Guid? here, so it can report a null as its
			    // intercepted value and the getter returns it unchanged.
			    if (this.GetInterceptor<System.Guid?>("ConsignorAccountID", delegate{ return GetConsignorAccountIDImpl(); }, out value))
				    return value;
                
                return GetConsignorAccountIDImpl();
            }
        }

        private System.Guid? GetConsignorAccountIDImpl()
        {
    		// Casting the object to Guid? turns null into an empty Guid?, and a boxed Guid into a
    		// Guid? with HasValue true. Any other boxed type throws InvalidCastException.
    		return (System.Guid?)this.GetColumnValue(ConsignorAccountIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for ConsigneeAccountID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ConsigneeAccountIDColumn
		{
			get { return TypedTable.ConsigneeAccountIDColumn; }
		}
		
        /// <summary>
        /// Same nullable pattern as ConsignorAccountID. Callers must test HasValue or compare with
        /// null before using .Value, which throws InvalidOperationException when the Guid? is
        /// empty.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? ConsigneeAccountID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("ConsigneeAccountID", delegate{ return GetConsigneeAccountIDImpl(); }, out value))
				    return value;
                
                return GetConsigneeAccountIDImpl();
            }
        }

        private System.Guid? GetConsigneeAccountIDImpl()
        {
    		// Flag true and typeof(System.Guid), identical in shape to the consignor reader above.
    		return (System.Guid?)this.GetColumnValue(ConsigneeAccountIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for OriginUnLocationID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OriginUnLocationIDColumn
		{
			get { return TypedTable.OriginUnLocationIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid read with the flag true. OriginCode, OriginIataPortCode and OriginName
        /// further down are separate read-only columns; nothing in this class derives one from
        /// another or checks that they agree.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? OriginUnLocationID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("OriginUnLocationID", delegate{ return GetOriginUnLocationIDImpl(); }, out value))
				    return value;
                
                return GetOriginUnLocationIDImpl();
            }
        }

        private System.Guid? GetOriginUnLocationIDImpl()
        {
    		// Returns null for an empty cell through the Guid? cast rather than throwing.
    		return (System.Guid?)this.GetColumnValue(OriginUnLocationIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for DestinationUnLocationID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DestinationUnLocationIDColumn
		{
			get { return TypedTable.DestinationUnLocationIDColumn; }
		}
		
        /// <summary>
        /// Destination counterpart of OriginUnLocationID, with the same nullable Guid shape;
        /// DestinationCode, DestinationIataPortCode and DestinationName are read from their own
        /// cells.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? DestinationUnLocationID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("DestinationUnLocationID", delegate{ return GetDestinationUnLocationIDImpl(); }, out value))
				    return value;
                
                return GetDestinationUnLocationIDImpl();
            }
        }

        private System.Guid? GetDestinationUnLocationIDImpl()
        {
    		// Same reader shape as the origin location: typeof(System.Guid), flag true, Guid?
    		// cast.
    		return (System.Guid?)this.GetColumnValue(DestinationUnLocationIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for JobReference.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn JobReferenceColumn
		{
			get { return TypedTable.JobReferenceColumn; }
		}
		
        /// <summary>
        /// At most 18 characters and read with false. JobReference, JobTypeDescription,
        /// JobReferenceCode and BuilderKey are the only string columns read with false.
        /// </summary>
        [MaxTextLength(18), DBDataType(typeof(string))]
        public virtual string JobReference
        {
            get {
                string value;
			    // Interception keyed by "JobReference"; note that the related JobReferenceCode is
			    // a different property with its own key.
			    if (this.GetInterceptor<string>("JobReference", delegate{ return GetJobReferenceImpl(); }, out value))
				    return value;
                
                return GetJobReferenceImpl();
            }
        }

        private string GetJobReferenceImpl()
        {
    		// String cast of the cell value with flag false; no trimming or padding is applied, so
    		// a fixed-width database value comes back exactly as stored.
    		return (string)this.GetColumnValue(JobReferenceColumn, typeof(string), false);
    	}

	    /// <summary>
	    /// Column accessor for Packages.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn PackagesColumn
		{
			get { return TypedTable.PackagesColumn; }
		}
		
        /// <summary>
        /// Nullable int. DBDataType and the reader both use System.Int32, and the int? cast accepts
        /// either null or a boxed Int32. A boxed value of another numeric type, such as a long,
        /// fails the cast with InvalidCastException.
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual int? Packages
        {
            get {
                int? value;
			    if (this.GetInterceptor<int?>("Packages", delegate{ return GetPackagesImpl(); }, out value))
				    return value;
                
                return GetPackagesImpl();
            }
        }

        private int? GetPackagesImpl()
        {
    		// The underlying type typeof(System.Int32) is passed, not int?, with the flag true
    		// marking the column as nullable.
    		return (int?)this.GetColumnValue(PackagesColumn, typeof(System.Int32), true);
    	}

	    /// <summary>
	    /// Column accessor for GrossWeight.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn GrossWeightColumn
		{
			get { return TypedTable.GrossWeightColumn; }
		}
		
        /// <summary>
        /// Nullable double read through typeof(System.Double). As with Packages, the unboxing cast
        /// needs the cell to hold exactly a boxed double or null, so a decimal or float value would
        /// throw InvalidCastException.
        /// </summary>
        [DBDataType(typeof(System.Double))]
        public virtual double? GrossWeight
        {
            get {
                double? value;
			    if (this.GetInterceptor<double?>("GrossWeight", delegate{ return GetGrossWeightImpl(); }, out value))
				    return value;
                
                return GetGrossWeightImpl();
            }
        }

        private double? GetGrossWeightImpl()
        {
    		// No unit conversion or rounding happens here; the stored double is returned as read.
    		return (double?)this.GetColumnValue(GrossWeightColumn, typeof(System.Double), true);
    	}

	    /// <summary>
	    /// Column accessor for GoodsDescription.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn GoodsDescriptionColumn
		{
			get { return TypedTable.GoodsDescriptionColumn; }
		}
		
        /// <summary>
        /// Its MaxTextLength of 1073741823 is far above every other text limit in this class, which
        /// otherwise tops out at 200. The attribute is metadata only; the getter neither trims nor
        /// checks length.
        /// </summary>
        [MaxTextLength(1073741823), DBDataType(typeof(string))]
        public virtual string GoodsDescription
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("GoodsDescription", delegate{ return GetGoodsDescriptionImpl(); }, out value))
				    return value;
                
                return GetGoodsDescriptionImpl();
            }
        }

        private string GetGoodsDescriptionImpl()
        {
    		// Nullable text read with flag true; a null cell comes back as a null string.
    		return (string)this.GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for UniqueConsignmentReference.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn UniqueConsignmentReferenceColumn
		{
			get { return TypedTable.UniqueConsignmentReferenceColumn; }
		}
		
        /// <summary>
        /// At most 35 characters, the same MaxTextLength as OfflineEntryUcr, DeclarationUcr,
        /// ShipmentMasterUcr and several name columns. No code here enforces the limit on read.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string UniqueConsignmentReference
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("UniqueConsignmentReference", delegate{ return GetUniqueConsignmentReferenceImpl(); }, out value))
				    return value;
                
                return GetUniqueConsignmentReferenceImpl();
            }
        }

        private string GetUniqueConsignmentReferenceImpl()
        {
    		// Nullable string reader; flag true matches UniqueConsignmentReferenceEntityColumn.
    		return (string)this.GetColumnValue(UniqueConsignmentReferenceColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for CommunityTransitID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CommunityTransitIDColumn
		{
			get { return TypedTable.CommunityTransitIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid. It sits beside the CommunityTransitCode and CommunityTransitDescription
        /// text columns later in the class, and each of the three is read from its own cell.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? CommunityTransitID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("CommunityTransitID", delegate{ return GetCommunityTransitIDImpl(); }, out value))
				    return value;
                
                return GetCommunityTransitIDImpl();
            }
        }

        private System.Guid? GetCommunityTransitIDImpl()
        {
    		// Guid? cast of the result, so an unset transit reference reads as null.
    		return (System.Guid?)this.GetColumnValue(CommunityTransitIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for Finalised; it is also the column SetFinalisedImpl writes through.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn FinalisedColumn
		{
			get { return TypedTable.FinalisedColumn; }
		}
		
        /// <summary>
        /// The first writable property: a nullable DateTime with both getter and setter. Assigning
        /// null passes null on to SetColumnValue, and reads use the flag true.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual DateTime? Finalised
        {
            get {
                DateTime? value;
			    // The read is intercepted under "Finalised", the same key the setter uses, so one
			    // registration name covers both directions.
			    if (this.GetInterceptor<DateTime?>("Finalised", delegate{ return GetFinalisedImpl(); }, out value))
				    return value;
                
                return GetFinalisedImpl();
            }
            // The setter mirrors the getter. SetInterceptor gets the name, the new value, and
            // SetFinalisedImpl as a method-group delegate; a true result means the write was
            // handled and the direct write below is skipped.
            set {
                if (this.SetInterceptor<DateTime?>("Finalised", value, SetFinalisedImpl))
				    return;
                
                // With no interceptor claiming the write, the value goes straight to the column.
                SetFinalisedImpl(value);
            }
        }

        private DateTime? GetFinalisedImpl()
        {
    		// Reads with typeof(System.DateTime) and flag true; the DateTime? cast yields null for
    		// an empty cell.
    		return (DateTime?)this.GetColumnValue(FinalisedColumn, typeof(System.DateTime), true);
        }

	    /// <summary>
	    /// Writes the value into the Finalised cell through the base SetColumnValue. No range or
	    /// ordering check against CreatedOn or ModifiedOn is made here.
	    /// </summary>
	    private void SetFinalisedImpl(DateTime? value)
	    {
    		this.SetColumnValue(FinalisedColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentIDColumn
		{
			get { return TypedTable.ShipmentIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid, read-only. The many Shipment text columns further down are read from
        /// their own cells and are not looked up through this ID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? ShipmentID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("ShipmentID", delegate{ return GetShipmentIDImpl(); }, out value))
				    return value;
                
                return GetShipmentIDImpl();
            }
        }

        private System.Guid? GetShipmentIDImpl()
        {
    		// Guid? cast with flag true, like the other optional identifiers.
    		return (System.Guid?)this.GetColumnValue(ShipmentIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for IsDeleted.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn IsDeletedColumn
		{
			get { return TypedTable.IsDeletedColumn; }
		}
		
        /// <summary>
        /// Read-only non-nullable bool. The bool unboxing cast throws NullReferenceException if
        /// GetColumnValue returns null, so this getter depends on the cell always holding a value.
        /// Rows are not filtered on it here.
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual bool IsDeleted
        {
            get {
                bool value;
			    if (this.GetInterceptor<bool>("IsDeleted", delegate{ return GetIsDeletedImpl(); }, out value))
				    return value;
                
                return GetIsDeletedImpl();
            }
        }

        private bool GetIsDeletedImpl()
        {
    		// Flag false and typeof(System.Boolean), matching IsDeletedEntityColumn.
    		return (bool)this.GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false);
    	}

	    /// <summary>
	    /// Column accessor for ModifiedOn.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}
		
        /// <summary>
        /// Non-nullable DateTime with no setter here, while ModifiedBy further down has one.
        /// Setting ModifiedBy does not touch ModifiedOn; the two are written separately, if at all.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get {
                System.DateTime value;
			    if (this.GetInterceptor<System.DateTime>("ModifiedOn", delegate{ return GetModifiedOnImpl(); }, out value))
				    return value;
                
                return GetModifiedOnImpl();
            }
        }

        private System.DateTime GetModifiedOnImpl()
        {
    		// Unboxes to DateTime with flag false; a null result would throw, as with the other
    		// required value types.
    		return (System.DateTime)this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
    	}

	    /// <summary>
	    /// Column accessor for CreatedOn.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}
		
        /// <summary>
        /// Non-nullable, read-only DateTime. It is independent of CreatedBy, which is writable and
        /// nullable.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get {
                System.DateTime value;
			    if (this.GetInterceptor<System.DateTime>("CreatedOn", delegate{ return GetCreatedOnImpl(); }, out value))
				    return value;
                
                return GetCreatedOnImpl();
            }
        }

        private System.DateTime GetCreatedOnImpl()
        {
    		// Same reader shape as ModifiedOn.
    		return (System.DateTime)this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    	}

	    /// <summary>
	    /// Column accessor for JobReferenceCode; the getter and setter both go through it.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn JobReferenceCodeColumn
		{
			get { return TypedTable.JobReferenceCodeColumn; }
		}
		
        /// <summary>
        /// Writable string limited to a single character by MaxTextLength(1). The setter passes the
        /// value through without checking its length, so a longer string reaches SetColumnValue as
        /// given.
        /// </summary>
        [MaxTextLength(1), DBDataType(typeof(string))]
        public virtual string JobReferenceCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("JobReferenceCode", delegate{ return GetJobReferenceCodeImpl(); }, out value))
				    return value;
                
                return GetJobReferenceCodeImpl();
            }
            // Write path keyed by "JobReferenceCode": if SetInterceptor returns true,
            // SetJobReferenceCodeImpl is not called by this setter.
            set {
                if (this.SetInterceptor<string>("JobReferenceCode", value, SetJobReferenceCodeImpl))
				    return;
                
                SetJobReferenceCodeImpl(value);
            }
        }

        private string GetJobReferenceCodeImpl()
        {
    		// Read with flag false even though the property has a setter; the false matches its
    		// EntityColumn entry.
    		return (string)this.GetColumnValue(JobReferenceCodeColumn, typeof(string), false);
        }

	    /// <summary>
	    /// Single call to SetColumnValue; no check is made on null, empty or overlong values.
	    /// </summary>
	    private void SetJobReferenceCodeImpl(string value)
	    {
    		this.SetColumnValue(JobReferenceCodeColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for BuilderKey.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn BuilderKeyColumn
		{
			get { return TypedTable.BuilderKeyColumn; }
		}
		
        /// <summary>
        /// Writable string of up to 30 characters, read with false. Setting it follows the same
        /// SetInterceptor-then-SetColumnValue path as every setter in this class.
        /// </summary>
        [MaxTextLength(30), DBDataType(typeof(string))]
        public virtual string BuilderKey
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("BuilderKey", delegate{ return GetBuilderKeyImpl(); }, out value))
				    return value;
                
                return GetBuilderKeyImpl();
            }
            set {
                // A true result from SetInterceptor ends the setter, so the cell changes only if
                // the interceptor itself wrote it.
                if (this.SetInterceptor<string>("BuilderKey", value, SetBuilderKeyImpl))
				    return;
                
                SetBuilderKeyImpl(value);
            }
        }

        private string GetBuilderKeyImpl()
        {
    		return (string)this.GetColumnValue(BuilderKeyColumn, typeof(string), false);
        }

	    /// <summary>
	    /// Writes the raw string, including null, to the BuilderKey cell.
	    /// </summary>
	    private void SetBuilderKeyImpl(string value)
	    {
    		this.SetColumnValue(BuilderKeyColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for IsImport.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn IsImportColumn
		{
			get { return TypedTable.IsImportColumn; }
		}
		
        /// <summary>
        /// Writable bool. IsImport and IsExport are independent columns, and no code here stops
        /// both being true, or both false, at the same time.
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual bool IsImport
        {
            get {
                bool value;
			    if (this.GetInterceptor<bool>("IsImport", delegate{ return GetIsImportImpl(); }, out value))
				    return value;
                
                return GetIsImportImpl();
            }
            set {
                // Intercepted write keyed by "IsImport"; the bool is boxed when it is passed to
                // SetColumnValue.
                if (this.SetInterceptor<bool>("IsImport", value, SetIsImportImpl))
				    return;
                
                SetIsImportImpl(value);
            }
        }

        private bool GetIsImportImpl()
        {
    		// Unboxes with flag false, so a null cell would throw NullReferenceException.
    		return (bool)this.GetColumnValue(IsImportColumn, typeof(System.Boolean), false);
        }

	    private void SetIsImportImpl(bool value)
	    {
    		this.SetColumnValue(IsImportColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for IsExport.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn IsExportColumn
		{
			get { return TypedTable.IsExportColumn; }
		}
		
        /// <summary>
        /// Writable bool with the same shape as IsImport; setting one never changes the other.
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual bool IsExport
        {
            get {
                bool value;
			    if (this.GetInterceptor<bool>("IsExport", delegate{ return GetIsExportImpl(); }, out value))
				    return value;
                
                return GetIsExportImpl();
            }
            set {
                // The write goes to SetIsExportImpl only when SetInterceptor declines it.
                if (this.SetInterceptor<bool>("IsExport", value, SetIsExportImpl))
				    return;
                
                SetIsExportImpl(value);
            }
        }

        private bool GetIsExportImpl()
        {
    		return (bool)this.GetColumnValue(IsExportColumn, typeof(System.Boolean), false);
        }

	    /// <summary>
	    /// Boxes the bool into the IsExport cell through SetColumnValue.
	    /// </summary>
	    private void SetIsExportImpl(bool value)
	    {
    		this.SetColumnValue(IsExportColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for OfflineEntryUcr.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OfflineEntryUcrColumn
		{
			get { return TypedTable.OfflineEntryUcrColumn; }
		}
		
        /// <summary>
        /// Read-only nullable text of at most 35 characters; its part number is a separate column
        /// below, and the two are not combined here.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string OfflineEntryUcr
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("OfflineEntryUcr", delegate{ return GetOfflineEntryUcrImpl(); }, out value))
				    return value;
                
                return GetOfflineEntryUcrImpl();
            }
        }

        private string GetOfflineEntryUcrImpl()
        {
    		return (string)this.GetColumnValue(OfflineEntryUcrColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for OfflineEntryUcrPartNumber.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OfflineEntryUcrPartNumberColumn
		{
			get { return TypedTable.OfflineEntryUcrPartNumberColumn; }
		}
		
        /// <summary>
        /// Stored and returned as a string of at most 3 characters. Nothing here parses it, so any
        /// numeric meaning is up to the caller.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string OfflineEntryUcrPartNumber
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("OfflineEntryUcrPartNumber", delegate{ return GetOfflineEntryUcrPartNumberImpl(); }, out value))
				    return value;
                
                return GetOfflineEntryUcrPartNumberImpl();
            }
        }

        private string GetOfflineEntryUcrPartNumberImpl()
        {
    		return (string)this.GetColumnValue(OfflineEntryUcrPartNumberColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AgentInventoryID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryIDColumn
		{
			get { return TypedTable.AgentInventoryIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid. The AgentInventory text and date columns that follow are read from their
        /// own cells, not through this ID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? AgentInventoryID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("AgentInventoryID", delegate{ return GetAgentInventoryIDImpl(); }, out value))
				    return value;
                
                return GetAgentInventoryIDImpl();
            }
        }

        private System.Guid? GetAgentInventoryIDImpl()
        {
    		return (System.Guid?)this.GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for DeclarationUcr.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DeclarationUcrColumn
		{
			get { return TypedTable.DeclarationUcrColumn; }
		}
		
        /// <summary>
        /// Nullable text of at most 35 characters, read with flag true.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string DeclarationUcr
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("DeclarationUcr", delegate{ return GetDeclarationUcrImpl(); }, out value))
				    return value;
                
                return GetDeclarationUcrImpl();
            }
        }

        private string GetDeclarationUcrImpl()
        {
    		return (string)this.GetColumnValue(DeclarationUcrColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for DeclartionUcrPartNumber.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DeclartionUcrPartNumberColumn
		{
			get { return TypedTable.DeclartionUcrPartNumberColumn; }
		}
		
        /// <summary>
        /// The name DeclartionUcrPartNumber appears identically in the property, its Column
        /// accessor, the interceptor key, the table column and the EntityColumn entry, so a change
        /// to it must touch all of these. The limit is 8 characters.
        /// </summary>
        [MaxTextLength(8), DBDataType(typeof(string))]
        public virtual string DeclartionUcrPartNumber
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("DeclartionUcrPartNumber", delegate{ return GetDeclartionUcrPartNumberImpl(); }, out value))
				    return value;
                
                return GetDeclartionUcrPartNumberImpl();
            }
        }

        private string GetDeclartionUcrPartNumberImpl()
        {
    		return (string)this.GetColumnValue(DeclartionUcrPartNumberColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AgentInventoryAirCarrier.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryAirCarrierColumn
		{
			get { return TypedTable.AgentInventoryAirCarrierColumn; }
		}
		
        /// <summary>
        /// Although its name has no ID suffix, this returns a nullable Guid; the matching text code
        /// is AgentInventoryAirCarrierCode below.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? AgentInventoryAirCarrier
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("AgentInventoryAirCarrier", delegate{ return GetAgentInventoryAirCarrierImpl(); }, out value))
				    return value;
                
                return GetAgentInventoryAirCarrierImpl();
            }
        }

        private System.Guid? GetAgentInventoryAirCarrierImpl()
        {
    		// Guid? cast with flag true.
    		return (System.Guid?)this.GetColumnValue(AgentInventoryAirCarrierColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for AgentInventoryAirCarrierCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryAirCarrierCodeColumn
		{
			get { return TypedTable.AgentInventoryAirCarrierCodeColumn; }
		}
		
        /// <summary>
        /// Text of at most 3 characters, read-only and nullable.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string AgentInventoryAirCarrierCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AgentInventoryAirCarrierCode", delegate{ return GetAgentInventoryAirCarrierCodeImpl(); }, out value))
				    return value;
                
                return GetAgentInventoryAirCarrierCodeImpl();
            }
        }

        private string GetAgentInventoryAirCarrierCodeImpl()
        {
    		return (string)this.GetColumnValue(AgentInventoryAirCarrierCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AgentInventoryFlightNumber.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryFlightNumberColumn
		{
			get { return TypedTable.AgentInventoryFlightNumberColumn; }
		}
		
        /// <summary>
        /// Flight number kept as text of at most 5 characters, so it is never converted to a number
        /// here.
        /// </summary>
        [MaxTextLength(5), DBDataType(typeof(string))]
        public virtual string AgentInventoryFlightNumber
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AgentInventoryFlightNumber", delegate{ return GetAgentInventoryFlightNumberImpl(); }, out value))
				    return value;
                
                return GetAgentInventoryFlightNumberImpl();
            }
        }

        private string GetAgentInventoryFlightNumberImpl()
        {
    		return (string)this.GetColumnValue(AgentInventoryFlightNumberColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AgentInventoryFlightDate.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryFlightDateColumn
		{
			get { return TypedTable.AgentInventoryFlightDateColumn; }
		}
		
        /// <summary>
        /// Nullable DateTime. The value is returned as stored, and no time-zone conversion or date
        /// truncation is applied.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual DateTime? AgentInventoryFlightDate
        {
            get {
                DateTime? value;
			    if (this.GetInterceptor<DateTime?>("AgentInventoryFlightDate", delegate{ return GetAgentInventoryFlightDateImpl(); }, out value))
				    return value;
                
                return GetAgentInventoryFlightDateImpl();
            }
        }

        private DateTime? GetAgentInventoryFlightDateImpl()
        {
    		// DateTime? cast of the result; a boxed DateTime gives a value, and null gives an
    		// empty DateTime?.
    		return (DateTime?)this.GetColumnValue(AgentInventoryFlightDateColumn, typeof(System.DateTime), true);
    	}

	    /// <summary>
	    /// Column accessor for AirWaybillPrefix.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AirWaybillPrefixColumn
		{
			get { return TypedTable.AirWaybillPrefixColumn; }
		}
		
        /// <summary>
        /// At most 3 characters. The prefix, master, house and split reference are four separate
        /// columns, and nothing here joins them into one string.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string AirWaybillPrefix
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AirWaybillPrefix", delegate{ return GetAirWaybillPrefixImpl(); }, out value))
				    return value;
                
                return GetAirWaybillPrefixImpl();
            }
        }

        private string GetAirWaybillPrefixImpl()
        {
    		return (string)this.GetColumnValue(AirWaybillPrefixColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AirWaybillMaster.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AirWaybillMasterColumn
		{
			get { return TypedTable.AirWaybillMasterColumn; }
		}
		
        /// <summary>
        /// At most 8 characters, nullable, read-only.
        /// </summary>
        [MaxTextLength(8), DBDataType(typeof(string))]
        public virtual string AirWaybillMaster
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AirWaybillMaster", delegate{ return GetAirWaybillMasterImpl(); }, out value))
				    return value;
                
                return GetAirWaybillMasterImpl();
            }
        }

        private string GetAirWaybillMasterImpl()
        {
    		return (string)this.GetColumnValue(AirWaybillMasterColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AirWaybillHouse.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AirWaybillHouseColumn
		{
			get { return TypedTable.AirWaybillHouseColumn; }
		}
		
        /// <summary>
        /// Same limit and shape as AirWaybillMaster.
        /// </summary>
        [MaxTextLength(8), DBDataType(typeof(string))]
        public virtual string AirWaybillHouse
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AirWaybillHouse", delegate{ return GetAirWaybillHouseImpl(); }, out value))
				    return value;
                
                return GetAirWaybillHouseImpl();
            }
        }

        private string GetAirWaybillHouseImpl()
        {
    		return (string)this.GetColumnValue(AirWaybillHouseColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for AirWaybillSplitReference.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn AirWaybillSplitReferenceColumn
		{
			get { return TypedTable.AirWaybillSplitReferenceColumn; }
		}
		
        /// <summary>
        /// At most 2 characters, nullable text.
        /// </summary>
        [MaxTextLength(2), DBDataType(typeof(string))]
        public virtual string AirWaybillSplitReference
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("AirWaybillSplitReference", delegate{ return GetAirWaybillSplitReferenceImpl(); }, out value))
				    return value;
                
                return GetAirWaybillSplitReferenceImpl();
            }
        }

        private string GetAirWaybillSplitReferenceImpl()
        {
    		return (string)this.GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for CustomsAuthorisationReference; the setter writes through it too.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CustomsAuthorisationReferenceColumn
		{
			get { return TypedTable.CustomsAuthorisationReferenceColumn; }
		}
		
        /// <summary>
        /// The only writable text column besides JobReferenceCode, BuilderKey, ModifiedBy and
        /// CreatedBy. It holds at most 15 characters, is nullable, and is not length-checked on
        /// write.
        /// </summary>
        [MaxTextLength(15), DBDataType(typeof(string))]
        public virtual string CustomsAuthorisationReference
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("CustomsAuthorisationReference", delegate{ return GetCustomsAuthorisationReferenceImpl(); }, out value))
				    return value;
                
                return GetCustomsAuthorisationReferenceImpl();
            }
            set {
                // Intercepted write keyed by "CustomsAuthorisationReference"; a true result skips
                // the direct write.
                if (this.SetInterceptor<string>("CustomsAuthorisationReference", value, SetCustomsAuthorisationReferenceImpl))
				    return;
                
                SetCustomsAuthorisationReferenceImpl(value);
            }
        }

        private string GetCustomsAuthorisationReferenceImpl()
        {
    		// Read with flag true, so null is a normal result.
    		return (string)this.GetColumnValue(CustomsAuthorisationReferenceColumn, typeof(string), true);
        }

	    /// <summary>
	    /// Stores the value, including null, through SetColumnValue.
	    /// </summary>
	    private void SetCustomsAuthorisationReferenceImpl(string value)
	    {
    		this.SetColumnValue(CustomsAuthorisationReferenceColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentFlightNumber.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentFlightNumberColumn
		{
			get { return TypedTable.ShipmentFlightNumberColumn; }
		}
		
        /// <summary>
        /// Text of at most 5 characters, independent of AgentInventoryFlightNumber.
        /// </summary>
        [MaxTextLength(5), DBDataType(typeof(string))]
        public virtual string ShipmentFlightNumber
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentFlightNumber", delegate{ return GetShipmentFlightNumberImpl(); }, out value))
				    return value;
                
                return GetShipmentFlightNumberImpl();
            }
        }

        private string GetShipmentFlightNumberImpl()
        {
    		return (string)this.GetColumnValue(ShipmentFlightNumberColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentDate.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentDateColumn
		{
			get { return TypedTable.ShipmentDateColumn; }
		}
		
        /// <summary>
        /// Nullable DateTime read through typeof(System.DateTime) with flag true.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual DateTime? ShipmentDate
        {
            get {
                DateTime? value;
			    if (this.GetInterceptor<DateTime?>("ShipmentDate", delegate{ return GetShipmentDateImpl(); }, out value))
				    return value;
                
                return GetShipmentDateImpl();
            }
        }

        private DateTime? GetShipmentDateImpl()
        {
    		return (DateTime?)this.GetColumnValue(ShipmentDateColumn, typeof(System.DateTime), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentMaster.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentMasterColumn
		{
			get { return TypedTable.ShipmentMasterColumn; }
		}
		
        /// <summary>
        /// At most 25 characters, longer than the 8 allowed for AirWaybillMaster.
        /// </summary>
        [MaxTextLength(25), DBDataType(typeof(string))]
        public virtual string ShipmentMaster
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentMaster", delegate{ return GetShipmentMasterImpl(); }, out value))
				    return value;
                
                return GetShipmentMasterImpl();
            }
        }

        private string GetShipmentMasterImpl()
        {
    		return (string)this.GetColumnValue(ShipmentMasterColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentHouse.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentHouseColumn
		{
			get { return TypedTable.ShipmentHouseColumn; }
		}
		
        /// <summary>
        /// At most 25 characters, same shape as ShipmentMaster.
        /// </summary>
        [MaxTextLength(25), DBDataType(typeof(string))]
        public virtual string ShipmentHouse
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentHouse", delegate{ return GetShipmentHouseImpl(); }, out value))
				    return value;
                
                return GetShipmentHouseImpl();
            }
        }

        private string GetShipmentHouseImpl()
        {
    		return (string)this.GetColumnValue(ShipmentHouseColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentMasterUcr.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentMasterUcrColumn
		{
			get { return TypedTable.ShipmentMasterUcrColumn; }
		}
		
        /// <summary>
        /// At most 35 characters, nullable.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string ShipmentMasterUcr
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentMasterUcr", delegate{ return GetShipmentMasterUcrImpl(); }, out value))
				    return value;
                
                return GetShipmentMasterUcrImpl();
            }
        }

        private string GetShipmentMasterUcrImpl()
        {
    		return (string)this.GetColumnValue(ShipmentMasterUcrColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentVoyage.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentVoyageColumn
		{
			get { return TypedTable.ShipmentVoyageColumn; }
		}
		
        /// <summary>
        /// At most 10 characters, nullable text.
        /// </summary>
        [MaxTextLength(10), DBDataType(typeof(string))]
        public virtual string ShipmentVoyage
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentVoyage", delegate{ return GetShipmentVoyageImpl(); }, out value))
				    return value;
                
                return GetShipmentVoyageImpl();
            }
        }

        private string GetShipmentVoyageImpl()
        {
    		return (string)this.GetColumnValue(ShipmentVoyageColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentReference.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentReferenceColumn
		{
			get { return TypedTable.ShipmentReferenceColumn; }
		}
		
        /// <summary>
        /// At most 9 characters, nullable text.
        /// </summary>
        [MaxTextLength(9), DBDataType(typeof(string))]
        public virtual string ShipmentReference
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentReference", delegate{ return GetShipmentReferenceImpl(); }, out value))
				    return value;
                
                return GetShipmentReferenceImpl();
            }
        }

        private string GetShipmentReferenceImpl()
        {
    		return (string)this.GetColumnValue(ShipmentReferenceColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentAirCarrierID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentAirCarrierIDColumn
		{
			get { return TypedTable.ShipmentAirCarrierIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid; its text code, ShipmentAirCarrierCode, is a separate column further down.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? ShipmentAirCarrierID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("ShipmentAirCarrierID", delegate{ return GetShipmentAirCarrierIDImpl(); }, out value))
				    return value;
                
                return GetShipmentAirCarrierIDImpl();
            }
        }

        private System.Guid? GetShipmentAirCarrierIDImpl()
        {
    		return (System.Guid?)this.GetColumnValue(ShipmentAirCarrierIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for OceanCarrierID.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OceanCarrierIDColumn
		{
			get { return TypedTable.OceanCarrierIDColumn; }
		}
		
        /// <summary>
        /// Nullable Guid. ShipmentOceanCarrierCode and ShipmentOceanCarrierName are read
        /// independently of it.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? OceanCarrierID
        {
            get {
                System.Guid? value;
			    if (this.GetInterceptor<System.Guid?>("OceanCarrierID", delegate{ return GetOceanCarrierIDImpl(); }, out value))
				    return value;
                
                return GetOceanCarrierIDImpl();
            }
        }

        private System.Guid? GetOceanCarrierIDImpl()
        {
    		return (System.Guid?)this.GetColumnValue(OceanCarrierIDColumn, typeof(System.Guid), true);
    	}

	    /// <summary>
	    /// Column accessor for CommunityTransitCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CommunityTransitCodeColumn
		{
			get { return TypedTable.CommunityTransitCodeColumn; }
		}
		
        /// <summary>
        /// At most 2 characters, read-only.
        /// </summary>
        [MaxTextLength(2), DBDataType(typeof(string))]
        public virtual string CommunityTransitCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("CommunityTransitCode", delegate{ return GetCommunityTransitCodeImpl(); }, out value))
				    return value;
                
                return GetCommunityTransitCodeImpl();
            }
        }

        private string GetCommunityTransitCodeImpl()
        {
    		return (string)this.GetColumnValue(CommunityTransitCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for CommunityTransitDescription.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CommunityTransitDescriptionColumn
		{
			get { return TypedTable.CommunityTransitDescriptionColumn; }
		}
		
        /// <summary>
        /// At most 200 characters, the largest limit here apart from GoodsDescription.
        /// </summary>
        [MaxTextLength(200), DBDataType(typeof(string))]
        public virtual string CommunityTransitDescription
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("CommunityTransitDescription", delegate{ return GetCommunityTransitDescriptionImpl(); }, out value))
				    return value;
                
                return GetCommunityTransitDescriptionImpl();
            }
        }

        private string GetCommunityTransitDescriptionImpl()
        {
    		return (string)this.GetColumnValue(CommunityTransitDescriptionColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ConsigneeName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ConsigneeNameColumn
		{
			get { return TypedTable.ConsigneeNameColumn; }
		}
		
        /// <summary>
        /// At most 200 characters. It is read from its own column, not resolved through
        /// ConsigneeAccountID.
        /// </summary>
        [MaxTextLength(200), DBDataType(typeof(string))]
        public virtual string ConsigneeName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ConsigneeName", delegate{ return GetConsigneeNameImpl(); }, out value))
				    return value;
                
                return GetConsigneeNameImpl();
            }
        }

        private string GetConsigneeNameImpl()
        {
    		return (string)this.GetColumnValue(ConsigneeNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for CustomerName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CustomerNameColumn
		{
			get { return TypedTable.CustomerNameColumn; }
		}
		
        /// <summary>
        /// At most 200 characters and nullable, even though CustomerAccountID is a required Guid.
        /// </summary>
        [MaxTextLength(200), DBDataType(typeof(string))]
        public virtual string CustomerName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("CustomerName", delegate{ return GetCustomerNameImpl(); }, out value))
				    return value;
                
                return GetCustomerNameImpl();
            }
        }

        private string GetCustomerNameImpl()
        {
    		return (string)this.GetColumnValue(CustomerNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ConsignorName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ConsignorNameColumn
		{
			get { return TypedTable.ConsignorNameColumn; }
		}
		
        /// <summary>
        /// At most 200 characters, nullable.
        /// </summary>
        [MaxTextLength(200), DBDataType(typeof(string))]
        public virtual string ConsignorName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ConsignorName", delegate{ return GetConsignorNameImpl(); }, out value))
				    return value;
                
                return GetConsignorNameImpl();
            }
        }

        private string GetConsignorNameImpl()
        {
    		return (string)this.GetColumnValue(ConsignorNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentOceanCarrierCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentOceanCarrierCodeColumn
		{
			get { return TypedTable.ShipmentOceanCarrierCodeColumn; }
		}
		
        /// <summary>
        /// At most 4 characters.
        /// </summary>
        [MaxTextLength(4), DBDataType(typeof(string))]
        public virtual string ShipmentOceanCarrierCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentOceanCarrierCode", delegate{ return GetShipmentOceanCarrierCodeImpl(); }, out value))
				    return value;
                
                return GetShipmentOceanCarrierCodeImpl();
            }
        }

        private string GetShipmentOceanCarrierCodeImpl()
        {
    		return (string)this.GetColumnValue(ShipmentOceanCarrierCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentOceanCarrierName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentOceanCarrierNameColumn
		{
			get { return TypedTable.ShipmentOceanCarrierNameColumn; }
		}
		
        /// <summary>
        /// At most 35 characters.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string ShipmentOceanCarrierName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentOceanCarrierName", delegate{ return GetShipmentOceanCarrierNameImpl(); }, out value))
				    return value;
                
                return GetShipmentOceanCarrierNameImpl();
            }
        }

        private string GetShipmentOceanCarrierNameImpl()
        {
    		return (string)this.GetColumnValue(ShipmentOceanCarrierNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ShipmentAirCarrierCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ShipmentAirCarrierCodeColumn
		{
			get { return TypedTable.ShipmentAirCarrierCodeColumn; }
		}
		
        /// <summary>
        /// At most 3 characters.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string ShipmentAirCarrierCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ShipmentAirCarrierCode", delegate{ return GetShipmentAirCarrierCodeImpl(); }, out value))
				    return value;
                
                return GetShipmentAirCarrierCodeImpl();
            }
        }

        private string GetShipmentAirCarrierCodeImpl()
        {
    		return (string)this.GetColumnValue(ShipmentAirCarrierCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for OriginCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OriginCodeColumn
		{
			get { return TypedTable.OriginCodeColumn; }
		}
		
        /// <summary>
        /// At most 5 characters; OriginIataPortCode below is a separate 3-character column.
        /// </summary>
        [MaxTextLength(5), DBDataType(typeof(string))]
        public virtual string OriginCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("OriginCode", delegate{ return GetOriginCodeImpl(); }, out value))
				    return value;
                
                return GetOriginCodeImpl();
            }
        }

        private string GetOriginCodeImpl()
        {
    		return (string)this.GetColumnValue(OriginCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for OriginIataPortCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OriginIataPortCodeColumn
		{
			get { return TypedTable.OriginIataPortCodeColumn; }
		}
		
        /// <summary>
        /// At most 3 characters, nullable.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string OriginIataPortCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("OriginIataPortCode", delegate{ return GetOriginIataPortCodeImpl(); }, out value))
				    return value;
                
                return GetOriginIataPortCodeImpl();
            }
        }

        private string GetOriginIataPortCodeImpl()
        {
    		return (string)this.GetColumnValue(OriginIataPortCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for OriginName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn OriginNameColumn
		{
			get { return TypedTable.OriginNameColumn; }
		}
		
        /// <summary>
        /// At most 35 characters.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string OriginName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("OriginName", delegate{ return GetOriginNameImpl(); }, out value))
				    return value;
                
                return GetOriginNameImpl();
            }
        }

        private string GetOriginNameImpl()
        {
    		return (string)this.GetColumnValue(OriginNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for DestinationCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DestinationCodeColumn
		{
			get { return TypedTable.DestinationCodeColumn; }
		}
		
        /// <summary>
        /// At most 5 characters; it mirrors OriginCode.
        /// </summary>
        [MaxTextLength(5), DBDataType(typeof(string))]
        public virtual string DestinationCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("DestinationCode", delegate{ return GetDestinationCodeImpl(); }, out value))
				    return value;
                
                return GetDestinationCodeImpl();
            }
        }

        private string GetDestinationCodeImpl()
        {
    		return (string)this.GetColumnValue(DestinationCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for DestinationIataPortCode.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DestinationIataPortCodeColumn
		{
			get { return TypedTable.DestinationIataPortCodeColumn; }
		}
		
        /// <summary>
        /// At most 3 characters.
        /// </summary>
        [MaxTextLength(3), DBDataType(typeof(string))]
        public virtual string DestinationIataPortCode
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("DestinationIataPortCode", delegate{ return GetDestinationIataPortCodeImpl(); }, out value))
				    return value;
                
                return GetDestinationIataPortCodeImpl();
            }
        }

        private string GetDestinationIataPortCodeImpl()
        {
    		return (string)this.GetColumnValue(DestinationIataPortCodeColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for DestinationName.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn DestinationNameColumn
		{
			get { return TypedTable.DestinationNameColumn; }
		}
		
        /// <summary>
        /// At most 35 characters.
        /// </summary>
        [MaxTextLength(35), DBDataType(typeof(string))]
        public virtual string DestinationName
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("DestinationName", delegate{ return GetDestinationNameImpl(); }, out value))
				    return value;
                
                return GetDestinationNameImpl();
            }
        }

        private string GetDestinationNameImpl()
        {
    		return (string)this.GetColumnValue(DestinationNameColumn, typeof(string), true);
    	}

	    /// <summary>
	    /// Column accessor for ModifiedBy.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}
		
        /// <summary>
        /// Writable text of at most 20 characters. Unlike JobReference it is read with flag true,
        /// so null is an expected result.
        /// </summary>
        [MaxTextLength(20), DBDataType(typeof(string))]
        public virtual string ModifiedBy
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("ModifiedBy", delegate{ return GetModifiedByImpl(); }, out value))
				    return value;
                
                return GetModifiedByImpl();
            }
            set {
                // Intercepted write keyed by "ModifiedBy"; ModifiedOn is not updated by this
                // setter.
                if (this.SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl))
				    return;
                
                SetModifiedByImpl(value);
            }
        }

        private string GetModifiedByImpl()
        {
    		return (string)this.GetColumnValue(ModifiedByColumn, typeof(string), true);
        }

	    /// <summary>
	    /// Writes the given string, or null, to the ModifiedBy cell.
	    /// </summary>
	    private void SetModifiedByImpl(string value)
	    {
    		this.SetColumnValue(ModifiedByColumn, value);
    	}

	    /// <summary>
	    /// Column accessor for CreatedBy.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
        public virtual DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; }
		}
		
        /// <summary>
        /// Writable, nullable text of at most 20 characters, with the same shape as ModifiedBy.
        /// </summary>
        [MaxTextLength(20), DBDataType(typeof(string))]
        public virtual string CreatedBy
        {
            get {
                string value;
			    if (this.GetInterceptor<string>("CreatedBy", delegate{ return GetCreatedByImpl(); }, out value))
				    return value;
                
                return GetCreatedByImpl();
            }
            set {
                // Write path keyed by "CreatedBy"; a true result from SetInterceptor leaves the
                // cell to the interceptor.
                if (this.SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl))
				    return;
                
                SetCreatedByImpl(value);
            }
        }

        private string GetCreatedByImpl()
        {
    		return (string)this.GetColumnValue(CreatedByColumn, typeof(string), true);
        }

	    /// <summary>
	    /// Stores the value through SetColumnValue with no length or null check.
	    /// </summary>
	    private void SetCreatedByImpl(string value)
	    {
    		this.SetColumnValue(CreatedByColumn, value);
    	}


#endregion

		/// <summary>
		/// Static metadata, one EntityColumn per typed column. Each names ListJobHeaderViewObject
		/// as owner and gives the column name, its CLR type, three flags and ReadWrite access. The
		/// first flag matches the nullable argument each Impl reader passes to GetColumnValue. This
		/// entry is the only one whose second flag is true, and the third flag is false in every
		/// entry.
		/// </summary>
		public static readonly EntityColumn JobHeaderIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "JobHeaderID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Required Guid entry; first flag false, like the reader.
		/// </summary>
		public static readonly EntityColumn JobTypeIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "JobTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// String entry with first flag false, one of the four such text columns.
		/// </summary>
		public static readonly EntityColumn JobTypeDescriptionEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "JobTypeDescription", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomerAccountIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CustomerAccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// First nullable entry: first flag true, matching the Guid? reader.
		/// </summary>
		public static readonly EntityColumn ConsignorAccountIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ConsignorAccountID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsigneeAccountIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ConsigneeAccountID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginUnLocationIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OriginUnLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationUnLocationIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DestinationUnLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// First flag false, matching the false passed by GetJobReferenceImpl.
		/// </summary>
		public static readonly EntityColumn JobReferenceEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "JobReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// typeof(System.Int32) names the underlying type, as in the reader.
		/// </summary>
		public static readonly EntityColumn PackagesEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "Packages", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Uses System.Double, matching the DBDataType attribute and the reader.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "GrossWeight", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GoodsDescriptionEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "GoodsDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn UniqueConsignmentReferenceEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "UniqueConsignmentReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CommunityTransitIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CommunityTransitID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Its property is one of the eight with a setter; the access type is ReadWrite here, as it
		/// is for every entry.
		/// </summary>
		public static readonly EntityColumn FinalisedEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// First flag false, consistent with the bool unboxing in GetIsDeletedImpl.
		/// </summary>
		public static readonly EntityColumn IsDeletedEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// First flag false for the single-character writable column.
		/// </summary>
		public static readonly EntityColumn JobReferenceCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "JobReferenceCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn BuilderKeyEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "BuilderKey", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// IsImport and IsExport entries are identical apart from the name.
		/// </summary>
		public static readonly EntityColumn IsImportEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "IsImport", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IsExportEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "IsExport", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OfflineEntryUcrEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OfflineEntryUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OfflineEntryUcrPartNumberEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OfflineEntryUcrPartNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentInventoryIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AgentInventoryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DeclarationUcrEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DeclarationUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The column name string matches the DeclartionUcrPartNumber property name exactly.
		/// </summary>
		public static readonly EntityColumn DeclartionUcrPartNumberEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DeclartionUcrPartNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Guid entry for AgentInventoryAirCarrier, nullable.
		/// </summary>
		public static readonly EntityColumn AgentInventoryAirCarrierEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AgentInventoryAirCarrier", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentInventoryAirCarrierCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AgentInventoryAirCarrierCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentInventoryFlightNumberEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AgentInventoryFlightNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentInventoryFlightDateEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AgentInventoryFlightDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillPrefixEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AirWaybillPrefix", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillMasterEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AirWaybillMaster", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillHouseEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AirWaybillHouse", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "AirWaybillSplitReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Entry for the writable CustomsAuthorisationReference column, nullable.
		/// </summary>
		public static readonly EntityColumn CustomsAuthorisationReferenceEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CustomsAuthorisationReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentFlightNumberEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentFlightNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentDateEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentMasterEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentMaster", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentHouseEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentHouse", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentMasterUcrEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentMasterUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentVoyageEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentVoyage", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentReferenceEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Nullable Guid entry, as with OceanCarrierID below.
		/// </summary>
		public static readonly EntityColumn ShipmentAirCarrierIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentAirCarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OceanCarrierIDEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OceanCarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CommunityTransitCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CommunityTransitCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CommunityTransitDescriptionEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CommunityTransitDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Name columns are all nullable strings in this metadata.
		/// </summary>
		public static readonly EntityColumn ConsigneeNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ConsigneeName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomerNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CustomerName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsignorNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ConsignorName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentOceanCarrierCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentOceanCarrierCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentOceanCarrierNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentOceanCarrierName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShipmentAirCarrierCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ShipmentAirCarrierCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Origin and destination text entries share one shape: nullable System.String.
		/// </summary>
		public static readonly EntityColumn OriginCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OriginCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginIataPortCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OriginIataPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "OriginName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DestinationCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationIataPortCodeEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DestinationIataPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationNameEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "DestinationName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// ModifiedBy is nullable here, unlike the required ModifiedOn entry above.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "ModifiedBy", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The last entry; any column added to the typed table also needs an accessor pair above
		/// and an entry here.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn =
			new EntityColumn(typeof(ListJobHeaderViewObject), "CreatedBy", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    }
}
