/*
 * Typed row base class for safety and security declaration records. It exposes each column of
 * SafetyAndSecurityDeclarationDataTable as a strongly typed property. Each getter first offers the
 * read to GetInterceptor, passing the property name and a private Impl delegate. Only when that
 * call returns false does the getter call the Impl itself, which reads the column through
 * GetColumnValue and casts the boxed result. Setters follow the same pattern with SetInterceptor
 * and a SetColumnValue-based Impl. Column objects are looked up through TypedTable on every
 * access, and a static EntityColumn per column describes the same fields to the persistence layer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;

	using System.ComponentModel;
	using System.Runtime.Serialization.Formatters;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Persistence;
	using FensaFen.Util;
	using CYRETIX;

	#pragma warning disable 1591

	///	<summary>
	///	Represents a typed DataRow of the entity BusinessObjectModel.SafetyAndSecurityDeclaration. 
	/// </summary>
	[Serializable()]
	public abstract class SafetyAndSecurityDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity 
	{
		/// <summary>
		/// Initializes a new instance of the <b>SafetyAndSecurityDeclarationDataRow</b> class 
		/// using the specified <b>DataRowBuilder</b>.
		/// </summary>
		/// <param name="pRowBuilder">
		/// The <b>DataRowBuilder</b> used to build the row.
		/// </param>
		protected SafetyAndSecurityDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Table/Column Accessors and Property

		/// <summary>
		/// Gets the <b>SafetyAndSecurityDeclarationDataTable</b> instance to which this row belongs.
		/// </summary>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public SafetyAndSecurityDeclarationDataTable TypedTable
		{
			// The cast throws InvalidCastException if the row's Table is not a
			// SafetyAndSecurityDeclarationDataTable. Every Column property below goes through
			// here, so a row attached to another table type fails on its first column access.
			get { return (SafetyAndSecurityDeclarationDataTable) Table; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Function[@name="GetTableType"]/*'/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			// Static, so the table type can be obtained from the row class without creating a row.
			return typeof (SafetyAndSecurityDeclarationDataTable);
		}

		#endregion
			
		#region ISqlExecutor impl.

		/// <summary>
		/// Gets a parameterless where clause that will be used to restrict the
		/// result entities of a query.
		/// </summary>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual string SqlWhereClause
		{
			// Virtual, so derived classes can override it. This base class returns an empty string
			// and adds no clause text of its own.
			get { return "";}
		}
		
		#endregion

		#region RdbIEntity

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ForceSqlDistinct"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual bool ForceSqlDistinct
		{
			// Returns false in this base class. A derived class can override this virtual getter
			// to return true.
			get {return false;}
		}

		#endregion

		#region Navigation Properties

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//NavigationProperty[@prop="JobTaskStatusSafetyAndSecurityDeclarations" and @ctor="SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration"]/*'/>
		[RelationProperty("SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> JobTaskStatusSafetyAndSecurityDeclarations 
		{
			// Same interception pattern as the column properties. When GetInterceptor reports that
			// it handled the read, its out value is returned and GetManagedChildren is not called
			// for this access.
			get 
			{
				ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> result;
				// The Impl method is passed as a delegate, so an interceptor can still reach the
				// default loading path itself instead of replacing it.
				if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration>>("JobTaskStatusSafetyAndSecurityDeclarations", GetJobTaskStatusSafetyAndSecurityDeclarationsImpl, out result))
				{
					return result;
				}
				else
				{
					// Fallback when no interceptor handled the read: the children are loaded
					// directly from the relation.
					return GetJobTaskStatusSafetyAndSecurityDeclarationsImpl();
				}
			}
		}

		/// <summary>
		/// The relation used here has the same name as the one in the RelationProperty attribute on
		/// the property above. When renaming, keep the attribute string and the EntityRelations
		/// member in step.
		/// </summary>
		private ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> GetJobTaskStatusSafetyAndSecurityDeclarationsImpl()
		{
			return GetManagedChildren<JobTaskStatusSafetyAndSecurityDeclaration>(EntityRelations.SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration);
		}

		#endregion

		#region SafetyAndSecurityDeclarationID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="SafetyAndSecurityDeclarationIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn SafetyAndSecurityDeclarationIDColumn
		{
			// Resolved through TypedTable on every call rather than cached, so it follows
			// whichever table the row belongs to at the time of the call.
			get { return TypedTable.SafetyAndSecurityDeclarationIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="SafetyAndSecurityDeclarationID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid SafetyAndSecurityDeclarationID
		{
			// This is the only column property here without a setter. Its static EntityColumn is
			// also the only one whose fifth constructor argument is true.
			get 
			{
				Guid result;
				// A successful interception returns its out value unchanged. Otherwise the value
				// is read from the row.
				if (GetInterceptor<Guid>("SafetyAndSecurityDeclarationID", GetSafetyAndSecurityDeclarationIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetSafetyAndSecurityDeclarationIDImpl();
				}
			}
		}

		private Guid GetSafetyAndSecurityDeclarationIDImpl()
		{
			// The third argument is false, as for every column whose EntityColumn has a false
			// fourth argument. Unboxing to Guid throws NullReferenceException if GetColumnValue
			// returns null, so this read needs a stored value.
			return (Guid) this.GetColumnValue(SafetyAndSecurityDeclarationIDColumn, typeof(Guid), false);
		}

		#endregion

		#region LocalReferenceNumber
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="LocalReferenceNumberColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn LocalReferenceNumberColumn
		{
			get { return TypedTable.LocalReferenceNumberColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="LocalReferenceNumber"]/*'/>
		[
		MaxTextLength(22),
		DBDataType(typeof (string))
		]
		public virtual string LocalReferenceNumber
		{
			get 
			{
				string result;
				// The MaxTextLength(22) attribute only declares the limit; neither this getter nor
				// the setter checks the length.
				if (GetInterceptor<string>("LocalReferenceNumber", GetLocalReferenceNumberImpl, out result))
				{
					return result;
				}
				else
				{
					return GetLocalReferenceNumberImpl();
				}
			}
			set
			{
				// SetInterceptor returns true when it has taken over the write. Only on false does
				// this code write the value to the column. After a true result, this code writes
				// nothing itself.
				if (!SetInterceptor<string>("LocalReferenceNumber", value, SetLocalReferenceNumberImpl))
				{
					SetLocalReferenceNumberImpl(value);
				}
			}
		}

		private string GetLocalReferenceNumberImpl()
		{
			// A null reference passes through a string cast without error, unlike the value-type
			// columns further down.
			return (string) this.GetColumnValue(LocalReferenceNumberColumn, typeof(string), false);
		}

		private void SetLocalReferenceNumberImpl(string value)
		{
			// The value is passed on unchanged. For example, a 23-character string is neither
			// trimmed nor rejected by this method despite the limit of 22.
			this.SetColumnValue(LocalReferenceNumberColumn, value);
		}

		#endregion

		#region MovementReferenceNumber
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="MovementReferenceNumberColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn MovementReferenceNumberColumn
		{
			get { return TypedTable.MovementReferenceNumberColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="MovementReferenceNumber"]/*'/>
		[
		MaxTextLength(35),
		DBDataType(typeof (string))
		]
		public virtual string MovementReferenceNumber
		{
			get 
			{
				string result;
				if (GetInterceptor<string>("MovementReferenceNumber", GetMovementReferenceNumberImpl, out result))
				{
					return result;
				}
				else
				{
					return GetMovementReferenceNumberImpl();
				}
			}
			set
			{
				if (!SetInterceptor<string>("MovementReferenceNumber", value, SetMovementReferenceNumberImpl))
				{
					SetMovementReferenceNumberImpl(value);
				}
			}
		}

		private string GetMovementReferenceNumberImpl()
		{
			// This is the only string column read with true as the third argument. It matches the
			// true fourth argument of MovementReferenceNumberEntityColumn, while
			// LocalReferenceNumber, StatusDescription and ItemData pass false in both places.
			return (string) this.GetColumnValue(MovementReferenceNumberColumn, typeof(string), true);
		}

		private void SetMovementReferenceNumberImpl(string value)
		{
			// Same write path as LocalReferenceNumber. The 35-character limit from the attribute
			// is not checked here.
			this.SetColumnValue(MovementReferenceNumberColumn, value);
		}

		#endregion

		#region StatusCode
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusCodeColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn StatusCodeColumn
		{
			get { return TypedTable.StatusCodeColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusCode"]/*'/>
		[DBDataType(typeof (int))]
		public virtual int StatusCode
		{
			get 
			{
				int result;
				// int is a value type, so this property never yields null. The read in
				// GetStatusCodeImpl must succeed for every access that no interceptor handles.
				if (GetInterceptor<int>("StatusCode", GetStatusCodeImpl, out result))
				{
					return result;
				}
				else
				{
					return GetStatusCodeImpl();
				}
			}
			set
			{
				if (!SetInterceptor<int>("StatusCode", value, SetStatusCodeImpl))
				{
					SetStatusCodeImpl(value);
				}
			}
		}

		private int GetStatusCodeImpl()
		{
			// Unboxing needs a boxed int exactly. It throws NullReferenceException on null, and
			// InvalidCastException on a boxed value of another numeric type such as long or short.
			return (int) this.GetColumnValue(StatusCodeColumn, typeof(int), false);
		}

		private void SetStatusCodeImpl(int value)
		{
			this.SetColumnValue(StatusCodeColumn, value);
		}

		#endregion

		#region StatusDescription
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusDescriptionColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn StatusDescriptionColumn
		{
			get { return TypedTable.StatusDescriptionColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusDescription"]/*'/>
		[
		MaxTextLength(50),
		DBDataType(typeof (string))
		]
		public virtual string StatusDescription
		{
			get 
			{
				string result;
				// Same interception pattern. The declared maximum for this column is 50
				// characters.
				if (GetInterceptor<string>("StatusDescription", GetStatusDescriptionImpl, out result))
				{
					return result;
				}
				else
				{
					return GetStatusDescriptionImpl();
				}
			}
			set
			{
				if (!SetInterceptor<string>("StatusDescription", value, SetStatusDescriptionImpl))
				{
					SetStatusDescriptionImpl(value);
				}
			}
		}

		private string GetStatusDescriptionImpl()
		{
			// Read with false like LocalReferenceNumber. A null from GetColumnValue still passes
			// the string cast.
			return (string) this.GetColumnValue(StatusDescriptionColumn, typeof(string), false);
		}

		private void SetStatusDescriptionImpl(string value)
		{
			this.SetColumnValue(StatusDescriptionColumn, value);
		}

		#endregion

		#region StatusDateTime
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusDateTimeColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn StatusDateTimeColumn
		{
			get { return TypedTable.StatusDateTimeColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="StatusDateTime"]/*'/>
		[DBDataType(typeof (DateTime))]
		public virtual DateTime StatusDateTime
		{
			get 
			{
				DateTime result;
				// Same interception pattern as StatusCode. DateTime is a value type, so no null
				// result is possible from this getter.
				if (GetInterceptor<DateTime>("StatusDateTime", GetStatusDateTimeImpl, out result))
				{
					return result;
				}
				else
				{
					return GetStatusDateTimeImpl();
				}
			}
			set
			{
				if (!SetInterceptor<DateTime>("StatusDateTime", value, SetStatusDateTimeImpl))
				{
					SetStatusDateTimeImpl(value);
				}
			}
		}

		private DateTime GetStatusDateTimeImpl()
		{
			// The unboxing cast needs a boxed DateTime. A null or any other boxed type throws
			// instead of producing a default date.
			return (DateTime) this.GetColumnValue(StatusDateTimeColumn, typeof(DateTime), false);
		}

		private void SetStatusDateTimeImpl(DateTime value)
		{
			this.SetColumnValue(StatusDateTimeColumn, value);
		}

		#endregion

		#region ConsignorID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ConsignorIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn ConsignorIDColumn
		{
			get { return TypedTable.ConsignorIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ConsignorID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid? ConsignorID
		{
			get 
			{
				Guid? result;
				// The first of five nullable Guid references on this row. ConsigneeID, CarrierID,
				// PersonLodgingEnsID and NotifyPartyID follow the same pattern.
				if (GetInterceptor<Guid?>("ConsignorID", GetConsignorIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetConsignorIDImpl();
				}
			}
			set
			{
				// A null value goes through SetInterceptor like any other value, and then through
				// SetConsignorIDImpl when not intercepted.
				if (!SetInterceptor<Guid?>("ConsignorID", value, SetConsignorIDImpl))
				{
					SetConsignorIDImpl(value);
				}
			}
		}

		private Guid? GetConsignorIDImpl()
		{
			// The column type is given as Guid, not Guid?, while the result is cast to Guid?. That
			// cast accepts a boxed Guid or a null reference and yields null for the latter. It
			// throws on DBNull.Value, so this read relies on GetColumnValue returning null, not
			// DBNull, when the third argument is true.
			return (Guid?) this.GetColumnValue(ConsignorIDColumn, typeof(Guid), true);
		}

		private void SetConsignorIDImpl(Guid? value)
		{
			// A null Guid? is boxed as a null reference and handed to SetColumnValue, which
			// decides how the column stores it.
			this.SetColumnValue(ConsignorIDColumn, value);
		}

		#endregion

		#region ConsigneeID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ConsigneeIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn ConsigneeIDColumn
		{
			get { return TypedTable.ConsigneeIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ConsigneeID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid? ConsigneeID
		{
			get 
			{
				Guid? result;
				// Same interception pattern as ConsignorID, keyed by the name "ConsigneeID". An
				// interceptor is told which property it handles only through this string.
				if (GetInterceptor<Guid?>("ConsigneeID", GetConsigneeIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetConsigneeIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid?>("ConsigneeID", value, SetConsigneeIDImpl))
				{
					SetConsigneeIDImpl(value);
				}
			}
		}

		private Guid? GetConsigneeIDImpl()
		{
			// Same nullable read as ConsignorID: Guid as the column type, true as the third
			// argument, and a cast to Guid? that turns a null reference into null.
			return (Guid?) this.GetColumnValue(ConsigneeIDColumn, typeof(Guid), true);
		}

		private void SetConsigneeIDImpl(Guid? value)
		{
			this.SetColumnValue(ConsigneeIDColumn, value);
		}

		#endregion

		#region CarrierID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="CarrierIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn CarrierIDColumn
		{
			get { return TypedTable.CarrierIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="CarrierID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid? CarrierID
		{
			get 
			{
				Guid? result;
				// The string name passed to the interceptor must match the property name. A
				// mismatch would route this read to another property's interception.
				if (GetInterceptor<Guid?>("CarrierID", GetCarrierIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetCarrierIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid?>("CarrierID", value, SetCarrierIDImpl))
				{
					SetCarrierIDImpl(value);
				}
			}
		}

		private Guid? GetCarrierIDImpl()
		{
			// Same nullable read as ConsignorID. The true third argument matches the true fourth
			// argument of CarrierIDEntityColumn.
			return (Guid?) this.GetColumnValue(CarrierIDColumn, typeof(Guid), true);
		}

		private void SetCarrierIDImpl(Guid? value)
		{
			this.SetColumnValue(CarrierIDColumn, value);
		}

		#endregion

		#region PersonLodgingEnsID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="PersonLodgingEnsIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn PersonLodgingEnsIDColumn
		{
			get { return TypedTable.PersonLodgingEnsIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="PersonLodgingEnsID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid? PersonLodgingEnsID
		{
			get 
			{
				Guid? result;
				// Same interception pattern as the other Guid? references. The result may be null
				// without an exception.
				if (GetInterceptor<Guid?>("PersonLodgingEnsID", GetPersonLodgingEnsIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetPersonLodgingEnsIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid?>("PersonLodgingEnsID", value, SetPersonLodgingEnsIDImpl))
				{
					SetPersonLodgingEnsIDImpl(value);
				}
			}
		}

		private Guid? GetPersonLodgingEnsIDImpl()
		{
			// Same nullable read as ConsignorID, with the cast accepting a boxed Guid or a null
			// reference.
			return (Guid?) this.GetColumnValue(PersonLodgingEnsIDColumn, typeof(Guid), true);
		}

		private void SetPersonLodgingEnsIDImpl(Guid? value)
		{
			this.SetColumnValue(PersonLodgingEnsIDColumn, value);
		}

		#endregion

		#region NotifyPartyID
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="NotifyPartyIDColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn NotifyPartyIDColumn
		{
			get { return TypedTable.NotifyPartyIDColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="NotifyPartyID"]/*'/>
		[DBDataType(typeof (Guid))]
		public virtual Guid? NotifyPartyID
		{
			get 
			{
				Guid? result;
				// Last of the five nullable Guid references. It uses the same get and set pattern
				// as ConsignorID.
				if (GetInterceptor<Guid?>("NotifyPartyID", GetNotifyPartyIDImpl, out result))
				{
					return result;
				}
				else
				{
					return GetNotifyPartyIDImpl();
				}
			}
			set
			{
				if (!SetInterceptor<Guid?>("NotifyPartyID", value, SetNotifyPartyIDImpl))
				{
					SetNotifyPartyIDImpl(value);
				}
			}
		}

		private Guid? GetNotifyPartyIDImpl()
		{
			// Same nullable read as ConsignorID. The column type stays Guid while the property
			// type is Guid?.
			return (Guid?) this.GetColumnValue(NotifyPartyIDColumn, typeof(Guid), true);
		}

		private void SetNotifyPartyIDImpl(Guid? value)
		{
			this.SetColumnValue(NotifyPartyIDColumn, value);
		}

		#endregion

		#region ItemData
		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ItemDataColumn"]/*'/>
		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual DataColumn ItemDataColumn
		{
			get { return TypedTable.ItemDataColumn; }
		}

		/// <include file='CodeDoc/SafetyAndSecurityDeclarationDataRow.xml' path='//Property[@name="ItemData"]/*'/>
		[
		MaxTextLength(1073741823),
		DBDataType(typeof (string))
		]
		public virtual string ItemData
		{
			get 
			{
				string result;
				// The declared maximum here is 1073741823 characters, far above the 22, 35 and 50
				// of the other text columns. As with them, nothing in this getter or setter checks
				// it.
				if (GetInterceptor<string>("ItemData", GetItemDataImpl, out result))
				{
					return result;
				}
				else
				{
					return GetItemDataImpl();
				}
			}
			set
			{
				if (!SetInterceptor<string>("ItemData", value, SetItemDataImpl))
				{
					SetItemDataImpl(value);
				}
			}
		}

		private string GetItemDataImpl()
		{
			// Read with false, matching the false fourth argument of ItemDataEntityColumn. A null
			// reference still passes the string cast.
			return (string) this.GetColumnValue(ItemDataColumn, typeof(string), false);
		}

		private void SetItemDataImpl(string value)
		{
			// The whole string is passed to SetColumnValue unchanged, however long it is.
			this.SetColumnValue(ItemDataColumn, value);
		}

		#endregion
		/// <summary>
		/// Represents the EntityColumn for SafetyAndSecurityDeclarationID.
		/// </summary>
		public static readonly EntityColumn SafetyAndSecurityDeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "SafetyAndSecurityDeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for LocalReferenceNumber.
		/// </summary>
		public static readonly EntityColumn LocalReferenceNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "LocalReferenceNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for MovementReferenceNumber.
		/// </summary>
		public static readonly EntityColumn MovementReferenceNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "MovementReferenceNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for StatusCode.
		/// </summary>
		public static readonly EntityColumn StatusCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "StatusCode", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for StatusDescription.
		/// </summary>
		public static readonly EntityColumn StatusDescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "StatusDescription", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for StatusDateTime.
		/// </summary>
		public static readonly EntityColumn StatusDateTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "StatusDateTime", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for ConsignorID.
		/// </summary>
		public static readonly EntityColumn ConsignorIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "ConsignorID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for ConsigneeID.
		/// </summary>
		public static readonly EntityColumn ConsigneeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "ConsigneeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for CarrierID.
		/// </summary>
		public static readonly EntityColumn CarrierIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "CarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for PersonLodgingEnsID.
		/// </summary>
		public static readonly EntityColumn PersonLodgingEnsIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "PersonLodgingEnsID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for NotifyPartyID.
		/// </summary>
		public static readonly EntityColumn NotifyPartyIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "NotifyPartyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Represents the EntityColumn for ItemData.
		/// </summary>
		public static readonly EntityColumn ItemDataEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(BusinessObjectModel.SafetyAndSecurityDeclaration), "ItemData", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
