using System;
using System.Data;
using System.Xml.XPath;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// This is the &lt;tt&gt;DataRow&lt;/tt&gt; 
	/// class for the &lt;tt&gt;Shipment&lt;/tt&gt; entity. It inherits
	/// from the &lt;tt&gt;CYRETIXBusinessObject&lt;/tt&gt; class which inherits from
	/// &lt;tt&gt;DataRow&lt;/tt&gt; and
	/// implements &lt;tt&gt;IBusinessObject&lt;/tt&gt;.
	/// <seealso cref="FensaFen.Persistence.BusinessObject">BusinessObject</seealso>
	/// </summary>
	[Serializable()]
	public abstract class ShipmentDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region initialization

		/// <summary>
		/// This method is used internally to initialize a new
		/// <tt>ShipmentDataRow</tt> object using
		/// information from a <tt>DataRowBuilder</tt> object.
		/// </summary>
		/// <param name="pRowBuilder">The <tt>DataRowBuilder</tt> containing the state information.</param>
		protected ShipmentDataRow(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		#endregion

		#region base overrides

		/// <summary>
		/// Returns strongly typed table object.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public new ShipmentDataTable TypedTable
		{
			get
			{
				return ((ShipmentDataTable)(base.Table));
			}
		}

		/// <summary>
		/// Returns the type of the table object to which this object belongs.
		/// This method is used extensively in the static NewRow method and 
		/// certain other methods of the <tt>PersistenceManager</tt> class.
		/// </summary>
		/// <returns>The <tt>Type</tt> for the associated table.</returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType()
		{
			return typeof(ShipmentDataTable);
		}

		/// <summary>
		/// Returns a dynamically generated <tt>SqlWhereClause</tt>
		/// for this entity. <br />
		/// The SqlWhereClause is used by the <tt>FillPersistedDataSet</tt>
		/// and <tt>FillPersistedView</tt> methods associated with
		/// generated objects of the <tt>ShipmentDataTable</tt>
		/// class, which are called either directly by
		/// user code or indirectly by the <tt>Fetch</tt> methods
		/// of the generated <tt>PersistenceManager</tt> classes.<br />
		/// This property generates a where clause based on any
		/// single column unique constraints the <tt>ShipmentDataTable</tt>
		/// entity might have. <br />
		/// This method exists only for backward compatibility.
		/// <seealso cref="FensaFen.Persistence.BusinessObject.DataTable">DataTable</seealso>
		/// <seealso cref="FensaFen.Persistence.BusinessObject.FillPersistedDataSetMethod">FillPersistedDataSetMethod</seealso>
		/// <seealso cref="FensaFen.Persistence.BusinessObject.FillPersistedViewMethod">FillPersistedViewMethod</seealso>
		/// <seealso cref="FensaFen.Persistence.BusinessObject.GetPersistenceManager">GetPersistenceManager</seealso>
		/// <seealso cref="FensaFen.Persistence.BusinessObject.StaticPersistenceManager">StaticPersistenceManager</seealso>
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause
		{
			get { return (""); }
		}

		/// <summary>
		/// Indicates, if this entity should be fetched with the Distinct predicate.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct
		{
			get { return (false); }
		}

		#endregion

		#region standard relationship properties

		/// <summary>
		/// Returns the <tt>List&lt;JobHeader&gt;</tt> entities
		/// associated with <tt>Shipments</tt> via
		/// the <tt>Shipment_JobHeader</tt> relationship.
		/// <p>
		/// (Refers to the generated implementation - the pseudo-property whose name
		/// is suffixed with 'Impl'. If the property has an associated interceptor, this
		/// refers the interceptor getter, not the implementation.)
		/// </p>
		/// <br />
		/// This property, or its implementation, is called any time the
		/// <tt>Shipment_JobHeader</tt> relation needs
		/// to be satisfied from the current object.  The actual
		/// query is performed using a simple <tt>PredicateExpression</tt>
		/// built from the <tt>Shipment_JobHeader</tt> relation's
		/// join-ons.
		/// Users can not directly call this property - instead,
		/// use the <tt>GetEntityList</tt> method, passing in
		/// the  <tt>ParentEntityContext</tt>4 and the relation.
		/// <seealso cref="FensaFen.Persistence.BusinessObject.GetEntityList">GetEntityList</seealso>
		/// </summary>
		[RelationProperty("Shipment_JobHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobHeader> JobHeaders
		{
			get
			{
				ReadOnlyEntityList<JobHeader> value;
				if (GetInterceptor<ReadOnlyEntityList<JobHeader>>("JobHeaders", 
					GetJobHeadersImpl, out value))
				{
					return value;
				}
				return GetJobHeadersImpl();
			}
		}
		
		private ReadOnlyEntityList<JobHeader> GetJobHeadersImpl()
		{
			return GetManagedChildren<JobHeader>(EntityRelations.Shipment_JobHeader);
		}

		/// <summary>
		/// Gets or sets the <tt>Account</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Consignee_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("Consignee_Shipment", QueryDirection.ParentQuery)]
		public virtual Account Consignee
		{
			get
			{
				Account value;
				if (this.GetInterceptor<Account>("Consignee",
					GetConsigneeImpl, out value))
				{
					return value;
				}
				return GetConsigneeImpl();
			}
			set
			{
				if (!this.SetInterceptor<Account>("Consignee", value,
					SetConsigneeImpl))
				{
					SetConsigneeImpl(value);
				}
			}
		}

		private Account GetConsigneeImpl()
		{
			return GetParent<Account>(EntityRelations.Consignee_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsigneeImpl(Account value)
		{
			if (value == null)
			{
				SetNull(this.ConsigneeAccountIDColumn);
			}
			else
			{
				this.SetColumnValue(ConsigneeAccountIDColumn,
					value, value.AccountIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("Consignee"));
		}

		/// <summary>
		/// Gets or sets the <tt>Account</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Consignor_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("Consignor_Shipment", QueryDirection.ParentQuery)]
		public virtual Account Consignor
		{
			get
			{
				Account value;
				if (this.GetInterceptor<Account>("Consignor",
					GetConsignorImpl, out value))
				{
					return value;
				}
				return GetConsignorImpl();
			}
			set
			{
				if (!this.SetInterceptor<Account>("Consignor", value,
					SetConsignorImpl))
				{
					SetConsignorImpl(value);
				}
			}
		}

		private Account GetConsignorImpl()
		{
			return GetParent<Account>(EntityRelations.Consignor_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsignorImpl(Account value)
		{
			if (value == null)
			{
				SetNull(this.ConsignorAccountIDColumn);
			}
			else
			{
				this.SetColumnValue(ConsignorAccountIDColumn,
					value, value.AccountIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("Consignor"));
		}

		/// <summary>
		/// Gets or sets the <tt>UnLocation</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Destination_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("Destination_Shipment", QueryDirection.ParentQuery)]
		public virtual UnLocation Destination
		{
			get
			{
				UnLocation value;
				if (this.GetInterceptor<UnLocation>("Destination",
					GetDestinationImpl, out value))
				{
					return value;
				}
				return GetDestinationImpl();
			}
			set
			{
				if (!this.SetInterceptor<UnLocation>("Destination", value,
					SetDestinationImpl))
				{
					SetDestinationImpl(value);
				}
			}
		}

		private UnLocation GetDestinationImpl()
		{
			return GetParent<UnLocation>(EntityRelations.Destination_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDestinationImpl(UnLocation value)
		{
			if (value == null)
			{
				SetNull(this.DestinationUnLocationIDColumn);
			}
			else
			{
				this.SetColumnValue(DestinationUnLocationIDColumn,
					value, value.UnLocationIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("Destination"));
		}

		/// <summary>
		/// Gets or sets the <tt>UnLocation</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Origin_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("Origin_Shipment", QueryDirection.ParentQuery)]
		public virtual UnLocation Origin
		{
			get
			{
				UnLocation value;
				if (this.GetInterceptor<UnLocation>("Origin",
					GetOriginImpl, out value))
				{
					return value;
				}
				return GetOriginImpl();
			}
			set
			{
				if (!this.SetInterceptor<UnLocation>("Origin", value,
					SetOriginImpl))
				{
					SetOriginImpl(value);
				}
			}
		}

		private UnLocation GetOriginImpl()
		{
			return GetParent<UnLocation>(EntityRelations.Origin_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOriginImpl(UnLocation value)
		{
			if (value == null)
			{
				SetNull(this.OriginUnLocationIDColumn);
			}
			else
			{
				this.SetColumnValue(OriginUnLocationIDColumn,
					value, value.UnLocationIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("Origin"));
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentType</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>ShipmentType_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("ShipmentType_Shipment", QueryDirection.ParentQuery)]
		public virtual ShipmentType ShipmentType
		{
			get
			{
				ShipmentType value;
				if (this.GetInterceptor<ShipmentType>("ShipmentType",
					GetShipmentTypeImpl, out value))
				{
					return value;
				}
				return GetShipmentTypeImpl();
			}
			set
			{
				if (!this.SetInterceptor<ShipmentType>("ShipmentType", value,
					SetShipmentTypeImpl))
				{
					SetShipmentTypeImpl(value);
				}
			}
		}

		private ShipmentType GetShipmentTypeImpl()
		{
			return GetParent<ShipmentType>(EntityRelations.ShipmentType_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShipmentTypeImpl(ShipmentType value)
		{
			if (value == null)
			{
				SetNull(this.ShipmentTypeIDColumn);
			}
			else
			{
				this.SetColumnValue(ShipmentTypeIDColumn,
					value, value.ShipmentTypeIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("ShipmentType"));
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentCategory</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>ShipmentCategory_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("ShipmentCategory_Shipment", QueryDirection.ParentQuery)]
		public virtual ShipmentCategory ShipmentCategory
		{
			get
			{
				ShipmentCategory value;
				if (this.GetInterceptor<ShipmentCategory>("ShipmentCategory",
					GetShipmentCategoryImpl, out value))
				{
					return value;
				}
				return GetShipmentCategoryImpl();
			}
			set
			{
				if (!this.SetInterceptor<ShipmentCategory>("ShipmentCategory", value,
					SetShipmentCategoryImpl))
				{
					SetShipmentCategoryImpl(value);
				}
			}
		}

		private ShipmentCategory GetShipmentCategoryImpl()
		{
			return GetParent<ShipmentCategory>(EntityRelations.ShipmentCategory_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShipmentCategoryImpl(ShipmentCategory value)
		{
			if (value == null)
			{
				SetNull(this.ShipmentCategoryIDColumn);
			}
			else
			{
				this.SetColumnValue(ShipmentCategoryIDColumn,
					value, value.ShipmentCategoryIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("ShipmentCategory"));
		}

		/// <summary>
		/// Gets or sets the <tt>Consolidation</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Consolidation_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("Consolidation_Shipment", QueryDirection.ParentQuery)]
		public virtual Consolidation Consolidation
		{
			get
			{
				Consolidation value;
				if (this.GetInterceptor<Consolidation>("Consolidation",
					GetConsolidationImpl, out value))
				{
					return value;
				}
				return GetConsolidationImpl();
			}
			set
			{
				if (!this.SetInterceptor<Consolidation>("Consolidation", value,
					SetConsolidationImpl))
				{
					SetConsolidationImpl(value);
				}
			}
		}

		private Consolidation GetConsolidationImpl()
		{
			return GetParent<Consolidation>(EntityRelations.Consolidation_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsolidationImpl(Consolidation value)
		{
			if (value == null)
			{
				SetNull(this.ConsolidationIDColumn);
			}
			else
			{
				this.SetColumnValue(ConsolidationIDColumn,
					value, value.ConsolidationIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("Consolidation"));
		}

		/// <summary>
		/// Gets or sets the <tt>OceanCarrier</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>OceanCarrier_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("OceanCarrier_Shipment", QueryDirection.ParentQuery)]
		public virtual OceanCarrier OceanCarrier
		{
			get
			{
				OceanCarrier value;
				if (this.GetInterceptor<OceanCarrier>("OceanCarrier",
					GetOceanCarrierImpl, out value))
				{
					return value;
				}
				return GetOceanCarrierImpl();
			}
			set
			{
				if (!this.SetInterceptor<OceanCarrier>("OceanCarrier", value,
					SetOceanCarrierImpl))
				{
					SetOceanCarrierImpl(value);
				}
			}
		}

		private OceanCarrier GetOceanCarrierImpl()
		{
			return GetParent<OceanCarrier>(EntityRelations.OceanCarrier_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOceanCarrierImpl(OceanCarrier value)
		{
			if (value == null)
			{
				SetNull(this.OceanCarrierIDColumn);
			}
			else
			{
				this.SetColumnValue(OceanCarrierIDColumn,
					value, value.OceanCarrierIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("OceanCarrier"));
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentState</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>ShipmentState_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("ShipmentState_Shipment", QueryDirection.ParentQuery)]
		public virtual ShipmentState ShipmentState
		{
			get
			{
				ShipmentState value;
				if (this.GetInterceptor<ShipmentState>("ShipmentState",
					GetShipmentStateImpl, out value))
				{
					return value;
				}
				return GetShipmentStateImpl();
			}
			set
			{
				if (!this.SetInterceptor<ShipmentState>("ShipmentState", value,
					SetShipmentStateImpl))
				{
					SetShipmentStateImpl(value);
				}
			}
		}

		private ShipmentState GetShipmentStateImpl()
		{
			return GetParent<ShipmentState>(EntityRelations.ShipmentState_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShipmentStateImpl(ShipmentState value)
		{
			if (value == null)
			{
				SetNull(this.ShipmentStateIDColumn);
			}
			else
			{
				this.SetColumnValue(ShipmentStateIDColumn,
					value, value.ShipmentStateIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("ShipmentState"));
		}

		/// <summary>
		/// Gets or sets the <tt>Country</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>DeliveryTransportCountry_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("DeliveryTransportCountry_Shipment", QueryDirection.ParentQuery)]
		public virtual Country DeliveryTransportCountry
		{
			get
			{
				Country value;
				if (this.GetInterceptor<Country>("DeliveryTransportCountry",
					GetDeliveryTransportCountryImpl, out value))
				{
					return value;
				}
				return GetDeliveryTransportCountryImpl();
			}
			set
			{
				if (!this.SetInterceptor<Country>("DeliveryTransportCountry", value,
					SetDeliveryTransportCountryImpl))
				{
					SetDeliveryTransportCountryImpl(value);
				}
			}
		}

		private Country GetDeliveryTransportCountryImpl()
		{
			return GetParent<Country>(EntityRelations.DeliveryTransportCountry_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeliveryTransportCountryImpl(Country value)
		{
			if (value == null)
			{
				SetNull(this.DeliveryTransportCountryIDColumn);
			}
			else
			{
				this.SetColumnValue(DeliveryTransportCountryIDColumn,
					value, value.CountryIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("DeliveryTransportCountry"));
		}

		/// <summary>
		/// Gets or sets the <tt>UnLocation</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>DeliveryDestinationUnLocation_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("DeliveryDestinationUnLocation_Shipment", QueryDirection.ParentQuery)]
		public virtual UnLocation DeliveryDestinationUnLocation
		{
			get
			{
				UnLocation value;
				if (this.GetInterceptor<UnLocation>("DeliveryDestinationUnLocation",
					GetDeliveryDestinationUnLocationImpl, out value))
				{
					return value;
				}
				return GetDeliveryDestinationUnLocationImpl();
			}
			set
			{
				if (!this.SetInterceptor<UnLocation>("DeliveryDestinationUnLocation", value,
					SetDeliveryDestinationUnLocationImpl))
				{
					SetDeliveryDestinationUnLocationImpl(value);
				}
			}
		}

		private UnLocation GetDeliveryDestinationUnLocationImpl()
		{
			return GetParent<UnLocation>(EntityRelations.DeliveryDestinationUnLocation_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeliveryDestinationUnLocationImpl(UnLocation value)
		{
			if (value == null)
			{
				SetNull(this.DeliveryDestinationUnLocationIDColumn);
			}
			else
			{
				this.SetColumnValue(DeliveryDestinationUnLocationIDColumn,
					value, value.UnLocationIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("DeliveryDestinationUnLocation"));
		}

		/// <summary>
		/// Gets or sets the <tt>Shed</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>DeliveryDestinationShed_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("DeliveryDestinationShed_Shipment", QueryDirection.ParentQuery)]
		public virtual Shed DeliveryDestinationShed
		{
			get
			{
				Shed value;
				if (this.GetInterceptor<Shed>("DeliveryDestinationShed",
					GetDeliveryDestinationShedImpl, out value))
				{
					return value;
				}
				return GetDeliveryDestinationShedImpl();
			}
			set
			{
				if (!this.SetInterceptor<Shed>("DeliveryDestinationShed", value,
					SetDeliveryDestinationShedImpl))
				{
					SetDeliveryDestinationShedImpl(value);
				}
			}
		}

		private Shed GetDeliveryDestinationShedImpl()
		{
			return GetParent<Shed>(EntityRelations.DeliveryDestinationShed_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeliveryDestinationShedImpl(Shed value)
		{
			if (value == null)
			{
				SetNull(this.DeliveryDestinationShedIDColumn);
			}
			else
			{
				this.SetColumnValue(DeliveryDestinationShedIDColumn,
					value, value.ShedIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("DeliveryDestinationShed"));
		}

		/// <summary>
		/// Gets or sets the <tt>TransportMode</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>DeliveryDestinationTransportMode_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("DeliveryDestinationTransportMode_Shipment", QueryDirection.ParentQuery)]
		public virtual TransportMode DeliveryTransportMode
		{
			get
			{
				TransportMode value;
				if (this.GetInterceptor<TransportMode>("DeliveryTransportMode",
					GetDeliveryTransportModeImpl, out value))
				{
					return value;
				}
				return GetDeliveryTransportModeImpl();
			}
			set
			{
				if (!this.SetInterceptor<TransportMode>("DeliveryTransportMode", value,
					SetDeliveryTransportModeImpl))
				{
					SetDeliveryTransportModeImpl(value);
				}
			}
		}

		private TransportMode GetDeliveryTransportModeImpl()
		{
			return GetParent<TransportMode>(EntityRelations.DeliveryDestinationTransportMode_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeliveryTransportModeImpl(TransportMode value)
		{
			if (value == null)
			{
				SetNull(this.DeliveryTransportModeIDColumn);
			}
			else
			{
				this.SetColumnValue(DeliveryTransportModeIDColumn,
					value, value.TransportModeIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("DeliveryTransportMode"));
		}

		/// <summary>
		/// Gets the <tt>NctsShipmentConsignment</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Shipment_NctsShipmentConsignment</tt> relationship.
		/// </summary>
		[RelationProperty("Shipment_NctsShipmentConsignment", QueryDirection.ParentQuery)]
		public virtual NctsShipmentConsignment NctsShipmentConsignment
		{
			get
			{
				NctsShipmentConsignment value;
				if (this.GetInterceptor<NctsShipmentConsignment>("NctsShipmentConsignment",
					GetNctsShipmentConsignmentImpl, out value))
				{
					return value;
				}
				return GetNctsShipmentConsignmentImpl();
			}
		}

		private NctsShipmentConsignment GetNctsShipmentConsignmentImpl()
		{
			return GetChild<NctsShipmentConsignment>(EntityRelations.Shipment_NctsShipmentConsignment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Gets the <tt>JobTaskStatusShipment</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>Shipment_JobTaskStatusShipment</tt> relationship.
		/// </summary>
		[RelationProperty("Shipment_JobTaskStatusShipment", QueryDirection.ParentQuery)]
		internal virtual JobTaskStatusShipment JobTaskStatusShipment
		{
			get
			{
				JobTaskStatusShipment value;
				if (this.GetInterceptor<JobTaskStatusShipment>("JobTaskStatusShipment",
					GetJobTaskStatusShipmentImpl, out value))
				{
					return value;
				}
				return GetJobTaskStatusShipmentImpl();
			}
		}

		private JobTaskStatusShipment GetJobTaskStatusShipmentImpl()
		{
			return GetChild<JobTaskStatusShipment>(EntityRelations.Shipment_JobTaskStatusShipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Gets or sets the <tt>AirCarrier</tt>
		/// associated with this <tt>Shipment</tt> via
		/// the <tt>AirCarrier_Shipment</tt> relationship.
		/// </summary>
		[RelationProperty("AirCarrier_Shipment", QueryDirection.ParentQuery)]
		public virtual AirCarrier AirCarrier
		{
			get
			{
				AirCarrier value;
				if (this.GetInterceptor<AirCarrier>("AirCarrier",
					GetAirCarrierImpl, out value))
				{
					return value;
				}
				return GetAirCarrierImpl();
			}
			set
			{
				if (!this.SetInterceptor<AirCarrier>("AirCarrier", value,
					SetAirCarrierImpl))
				{
					SetAirCarrierImpl(value);
				}
			}
		}

		private AirCarrier GetAirCarrierImpl()
		{
			return GetParent<AirCarrier>(EntityRelations.AirCarrier_Shipment,
				this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetAirCarrierImpl(AirCarrier value)
		{
			if (value == null)
			{
				SetNull(this.AirCarrierIDColumn);
			}
			else
			{
				this.SetColumnValue(AirCarrierIDColumn,
					value, value.AirCarrierIDColumn);
			}

			this.OnPropertyChanged(new
				System.ComponentModel.PropertyChangedEventArgs("AirCarrier"));
		}

		/// <summary>
		/// Returns the <tt>List&lt;ShipmentContainer&gt;</tt> entities
		/// associated with <tt>Shipments</tt> via
		/// the <tt>Shipment_ShipmentContainer</tt> relationship.
		/// <p>
		/// (Refers to the generated implementation - the pseudo-property whose name
		/// is suffixed with 'Impl'. If the property has an associated interceptor, this
		/// refers the interceptor getter, not the implementation.)
		/// </p>
		/// <br />
		/// This property, or its implementation, is called any time the
		/// <tt>Shipment_ShipmentContainer</tt> relation needs
		/// to be satisfied from the current object.  The actual
		/// query is performed using a simple <tt>PredicateExpression</tt>
		/// built from the <tt>Shipment_ShipmentContainer</tt> relation's
		/// join-ons.
		/// Users can not directly call this property - instead,
		/// use the <tt>GetEntityList</tt> method, passing in
		/// the  <tt>ParentEntityContext</tt>4 and the relation.
		/// <seealso cref="FensaFen.Persistence.BusinessObject.GetEntityList">GetEntityList</seealso>
		/// </summary>
		[RelationProperty("Shipment_ShipmentContainer", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ShipmentContainer> ShipmentContainers
		{
			get
			{
				ReadOnlyEntityList<ShipmentContainer> value;
				if (GetInterceptor<ReadOnlyEntityList<ShipmentContainer>>("ShipmentContainers", 
					GetShipmentContainersImpl, out value))
				{
					return value;
				}
				return GetShipmentContainersImpl();
			}
		}
		
		private ReadOnlyEntityList<ShipmentContainer> GetShipmentContainersImpl()
		{
			return GetManagedChildren<ShipmentContainer>(EntityRelations.Shipment_ShipmentContainer);
		}
		#endregion

		#region Column properties

		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentIDColumn
		{
			get { return (TypedTable.ShipmentIDColumn); }
		}

		/// <summary>
		/// Gets the primary key value (<tt>ShipmentID</tt>) as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ShipmentID
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ShipmentID",
					GetShipmentIDImpl, out value))
				{
					return value;
				}
				return GetShipmentIDImpl();
			}
		}

		private System.Guid GetShipmentIDImpl()
		{
			return ((System.Guid)(GetColumnValue(ShipmentIDColumn, typeof(System.Guid), false)));
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentTypeID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentTypeIDColumn
		{
			get { return (TypedTable.ShipmentTypeIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentTypeID</tt> as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ShipmentTypeID
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ShipmentTypeID",
					GetShipmentTypeIDImpl, out value))
				{
					return value;
				}
				return GetShipmentTypeIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("ShipmentTypeID", value,
					SetShipmentTypeIDImpl))
				{
					SetShipmentTypeIDImpl(value);
				}
			}
		}

		private System.Guid GetShipmentTypeIDImpl()
		{
			return ((System.Guid)(GetColumnValue(ShipmentTypeIDColumn, typeof(System.Guid), false)));
		}
			
		private void SetShipmentTypeIDImpl(System.Guid value)
		{ 
			this.SetColumnValue(ShipmentTypeIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentCategoryID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentCategoryIDColumn
		{
			get { return (TypedTable.ShipmentCategoryIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentCategoryID</tt> as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ShipmentCategoryID
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ShipmentCategoryID",
					GetShipmentCategoryIDImpl, out value))
				{
					return value;
				}
				return GetShipmentCategoryIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("ShipmentCategoryID", value,
					SetShipmentCategoryIDImpl))
				{
					SetShipmentCategoryIDImpl(value);
				}
			}
		}

		private System.Guid GetShipmentCategoryIDImpl()
		{
			return ((System.Guid)(GetColumnValue(ShipmentCategoryIDColumn, typeof(System.Guid), false)));
		}
			
		private void SetShipmentCategoryIDImpl(System.Guid value)
		{ 
			this.SetColumnValue(ShipmentCategoryIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentStateID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentStateIDColumn
		{
			get { return (TypedTable.ShipmentStateIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentStateID</tt> as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ShipmentStateID
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ShipmentStateID",
					GetShipmentStateIDImpl, out value))
				{
					return value;
				}
				return GetShipmentStateIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("ShipmentStateID", value,
					SetShipmentStateIDImpl))
				{
					SetShipmentStateIDImpl(value);
				}
			}
		}

		private System.Guid GetShipmentStateIDImpl()
		{
			return ((System.Guid)(GetColumnValue(ShipmentStateIDColumn, typeof(System.Guid), false)));
		}
			
		private void SetShipmentStateIDImpl(System.Guid value)
		{ 
			this.SetColumnValue(ShipmentStateIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ConsolidationID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ConsolidationIDColumn
		{
			get { return (TypedTable.ConsolidationIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ConsolidationID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> ConsolidationID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("ConsolidationID",
					GetConsolidationIDImpl, out value))
				{
					return value;
				}
				return GetConsolidationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("ConsolidationID", value,
					SetConsolidationIDImpl))
				{
					SetConsolidationIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetConsolidationIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(ConsolidationIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetConsolidationIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(ConsolidationIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>OriginUnLocationID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn OriginUnLocationIDColumn
		{
			get { return (TypedTable.OriginUnLocationIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>OriginUnLocationID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> OriginUnLocationID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("OriginUnLocationID",
					GetOriginUnLocationIDImpl, out value))
				{
					return value;
				}
				return GetOriginUnLocationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("OriginUnLocationID", value,
					SetOriginUnLocationIDImpl))
				{
					SetOriginUnLocationIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetOriginUnLocationIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(OriginUnLocationIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetOriginUnLocationIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(OriginUnLocationIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DestinationUnLocationID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DestinationUnLocationIDColumn
		{
			get { return (TypedTable.DestinationUnLocationIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DestinationUnLocationID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DestinationUnLocationID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DestinationUnLocationID",
					GetDestinationUnLocationIDImpl, out value))
				{
					return value;
				}
				return GetDestinationUnLocationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("DestinationUnLocationID", value,
					SetDestinationUnLocationIDImpl))
				{
					SetDestinationUnLocationIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetDestinationUnLocationIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(DestinationUnLocationIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetDestinationUnLocationIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(DestinationUnLocationIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ConsignorAccountID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ConsignorAccountIDColumn
		{
			get { return (TypedTable.ConsignorAccountIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ConsignorAccountID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> ConsignorAccountID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("ConsignorAccountID",
					GetConsignorAccountIDImpl, out value))
				{
					return value;
				}
				return GetConsignorAccountIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("ConsignorAccountID", value,
					SetConsignorAccountIDImpl))
				{
					SetConsignorAccountIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetConsignorAccountIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(ConsignorAccountIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetConsignorAccountIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(ConsignorAccountIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ConsigneeAccountID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ConsigneeAccountIDColumn
		{
			get { return (TypedTable.ConsigneeAccountIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ConsigneeAccountID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> ConsigneeAccountID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("ConsigneeAccountID",
					GetConsigneeAccountIDImpl, out value))
				{
					return value;
				}
				return GetConsigneeAccountIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("ConsigneeAccountID", value,
					SetConsigneeAccountIDImpl))
				{
					SetConsigneeAccountIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetConsigneeAccountIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(ConsigneeAccountIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetConsigneeAccountIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(ConsigneeAccountIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>AirCarrierID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn AirCarrierIDColumn
		{
			get { return (TypedTable.AirCarrierIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>AirCarrierID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> AirCarrierID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("AirCarrierID",
					GetAirCarrierIDImpl, out value))
				{
					return value;
				}
				return GetAirCarrierIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("AirCarrierID", value,
					SetAirCarrierIDImpl))
				{
					SetAirCarrierIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetAirCarrierIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(AirCarrierIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetAirCarrierIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(AirCarrierIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>OceanCarrierID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn OceanCarrierIDColumn
		{
			get { return (TypedTable.OceanCarrierIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>OceanCarrierID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> OceanCarrierID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("OceanCarrierID",
					GetOceanCarrierIDImpl, out value))
				{
					return value;
				}
				return GetOceanCarrierIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("OceanCarrierID", value,
					SetOceanCarrierIDImpl))
				{
					SetOceanCarrierIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetOceanCarrierIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(OceanCarrierIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetOceanCarrierIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(OceanCarrierIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryDestinationUnLocationID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryDestinationUnLocationIDColumn
		{
			get { return (TypedTable.DeliveryDestinationUnLocationIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryDestinationUnLocationID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DeliveryDestinationUnLocationID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DeliveryDestinationUnLocationID",
					GetDeliveryDestinationUnLocationIDImpl, out value))
				{
					return value;
				}
				return GetDeliveryDestinationUnLocationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("DeliveryDestinationUnLocationID", value,
					SetDeliveryDestinationUnLocationIDImpl))
				{
					SetDeliveryDestinationUnLocationIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetDeliveryDestinationUnLocationIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(DeliveryDestinationUnLocationIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetDeliveryDestinationUnLocationIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(DeliveryDestinationUnLocationIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryTransportCountryID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryTransportCountryIDColumn
		{
			get { return (TypedTable.DeliveryTransportCountryIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryTransportCountryID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DeliveryTransportCountryID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DeliveryTransportCountryID",
					GetDeliveryTransportCountryIDImpl, out value))
				{
					return value;
				}
				return GetDeliveryTransportCountryIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("DeliveryTransportCountryID", value,
					SetDeliveryTransportCountryIDImpl))
				{
					SetDeliveryTransportCountryIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetDeliveryTransportCountryIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(DeliveryTransportCountryIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetDeliveryTransportCountryIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(DeliveryTransportCountryIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryTransportModeID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryTransportModeIDColumn
		{
			get { return (TypedTable.DeliveryTransportModeIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryTransportModeID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DeliveryTransportModeID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DeliveryTransportModeID",
					GetDeliveryTransportModeIDImpl, out value))
				{
					return value;
				}
				return GetDeliveryTransportModeIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("DeliveryTransportModeID", value,
					SetDeliveryTransportModeIDImpl))
				{
					SetDeliveryTransportModeIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetDeliveryTransportModeIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(DeliveryTransportModeIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetDeliveryTransportModeIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(DeliveryTransportModeIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryDestinationShedID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryDestinationShedIDColumn
		{
			get { return (TypedTable.DeliveryDestinationShedIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryDestinationShedID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DeliveryDestinationShedID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DeliveryDestinationShedID",
					GetDeliveryDestinationShedIDImpl, out value))
				{
					return value;
				}
				return GetDeliveryDestinationShedIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("DeliveryDestinationShedID", value,
					SetDeliveryDestinationShedIDImpl))
				{
					SetDeliveryDestinationShedIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetDeliveryDestinationShedIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(DeliveryDestinationShedIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetDeliveryDestinationShedIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(DeliveryDestinationShedIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentReference</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentReferenceColumn
		{
			get { return (TypedTable.ShipmentReferenceColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentReference</tt> as a <tt>System.String</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[MaxTextLength(9)]
		[DBDataType(typeof(System.String))]
		public virtual string ShipmentReference
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("ShipmentReference",
					GetShipmentReferenceImpl, out value))
				{
					return value;
				}
				return GetShipmentReferenceImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("ShipmentReference", value,
					SetShipmentReferenceImpl))
				{
					SetShipmentReferenceImpl(value);
				}
			}
		}

		private string GetShipmentReferenceImpl()
		{
			return ((string)(GetColumnValue(ShipmentReferenceColumn, typeof(System.String), false)));
		}
			
		private void SetShipmentReferenceImpl(string value)
		{ 
			this.SetColumnValue(ShipmentReferenceColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FlightNumber</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FlightNumberColumn
		{
			get { return (TypedTable.FlightNumberColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>FlightNumber</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(System.String))]
		public virtual string FlightNumber
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("FlightNumber",
					GetFlightNumberImpl, out value))
				{
					return value;
				}
				return GetFlightNumberImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("FlightNumber", value,
					SetFlightNumberImpl))
				{
					SetFlightNumberImpl(value);
				}
			}
		}

		private string GetFlightNumberImpl()
		{
			return ((string)(GetColumnValue(FlightNumberColumn, typeof(System.String), true)));
		}
			
		private void SetFlightNumberImpl(string value)
		{ 
			this.SetColumnValue(FlightNumberColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentDate</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentDateColumn
		{
			get { return (TypedTable.ShipmentDateColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentDate</tt> as a <tt>System.Nullable&lt;System.DateTime&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ShipmentDate
		{
			get 
			{ 
				System.Nullable<System.DateTime> value;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ShipmentDate",
					GetShipmentDateImpl, out value))
				{
					return value;
				}
				return GetShipmentDateImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ShipmentDate", value,
					SetShipmentDateImpl))
				{
					SetShipmentDateImpl(value);
				}
			}
		}

		private System.Nullable<System.DateTime> GetShipmentDateImpl()
		{
			return ((System.Nullable<System.DateTime>)(GetColumnValue(ShipmentDateColumn, typeof(System.DateTime), true)));
		}
			
		private void SetShipmentDateImpl(System.Nullable<System.DateTime> value)
		{ 
			this.SetColumnValue(ShipmentDateColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>Packages</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn PackagesColumn
		{
			get { return (TypedTable.PackagesColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>Packages</tt> as a <tt>System.Nullable&lt;System.Int32&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Nullable<int> Packages
		{
			get 
			{ 
				System.Nullable<int> value;
				if (this.GetInterceptor<System.Nullable<int>>("Packages",
					GetPackagesImpl, out value))
				{
					return value;
				}
				return GetPackagesImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<int>>("Packages", value,
					SetPackagesImpl))
				{
					SetPackagesImpl(value);
				}
			}
		}

		private System.Nullable<int> GetPackagesImpl()
		{
			return ((System.Nullable<int>)(GetColumnValue(PackagesColumn, typeof(System.Int32), true)));
		}
			
		private void SetPackagesImpl(System.Nullable<int> value)
		{ 
			this.SetColumnValue(PackagesColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>GrossWeight</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn GrossWeightColumn
		{
			get { return (TypedTable.GrossWeightColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>GrossWeight</tt> as a <tt>System.Nullable&lt;System.Double&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Double))]
		public virtual System.Nullable<double> GrossWeight
		{
			get 
			{ 
				System.Nullable<double> value;
				if (this.GetInterceptor<System.Nullable<double>>("GrossWeight",
					GetGrossWeightImpl, out value))
				{
					return value;
				}
				return GetGrossWeightImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<double>>("GrossWeight", value,
					SetGrossWeightImpl))
				{
					SetGrossWeightImpl(value);
				}
			}
		}

		private System.Nullable<double> GetGrossWeightImpl()
		{
			return ((System.Nullable<double>)(GetColumnValue(GrossWeightColumn, typeof(System.Double), true)));
		}
			
		private void SetGrossWeightImpl(System.Nullable<double> value)
		{ 
			this.SetColumnValue(GrossWeightColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>GoodsDescription</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn GoodsDescriptionColumn
		{
			get { return (TypedTable.GoodsDescriptionColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>GoodsDescription</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(System.String))]
		public virtual string GoodsDescription
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("GoodsDescription",
					GetGoodsDescriptionImpl, out value))
				{
					return value;
				}
				return GetGoodsDescriptionImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("GoodsDescription", value,
					SetGoodsDescriptionImpl))
				{
					SetGoodsDescriptionImpl(value);
				}
			}
		}

		private string GetGoodsDescriptionImpl()
		{
			return ((string)(GetColumnValue(GoodsDescriptionColumn, typeof(System.String), true)));
		}
			
		private void SetGoodsDescriptionImpl(string value)
		{ 
			this.SetColumnValue(GoodsDescriptionColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>Master</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn MasterColumn
		{
			get { return (TypedTable.MasterColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>Master</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(System.String))]
		public virtual string Master
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("Master",
					GetMasterImpl, out value))
				{
					return value;
				}
				return GetMasterImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("Master", value,
					SetMasterImpl))
				{
					SetMasterImpl(value);
				}
			}
		}

		private string GetMasterImpl()
		{
			return ((string)(GetColumnValue(MasterColumn, typeof(System.String), true)));
		}
			
		private void SetMasterImpl(string value)
		{ 
			this.SetColumnValue(MasterColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>House</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn HouseColumn
		{
			get { return (TypedTable.HouseColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>House</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(System.String))]
		public virtual string House
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("House",
					GetHouseImpl, out value))
				{
					return value;
				}
				return GetHouseImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("House", value,
					SetHouseImpl))
				{
					SetHouseImpl(value);
				}
			}
		}

		private string GetHouseImpl()
		{
			return ((string)(GetColumnValue(HouseColumn, typeof(System.String), true)));
		}
			
		private void SetHouseImpl(string value)
		{ 
			this.SetColumnValue(HouseColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>MasterUcr</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn MasterUcrColumn
		{
			get { return (TypedTable.MasterUcrColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>MasterUcr</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(System.String))]
		public virtual string MasterUcr
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("MasterUcr",
					GetMasterUcrImpl, out value))
				{
					return value;
				}
				return GetMasterUcrImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("MasterUcr", value,
					SetMasterUcrImpl))
				{
					SetMasterUcrImpl(value);
				}
			}
		}

		private string GetMasterUcrImpl()
		{
			return ((string)(GetColumnValue(MasterUcrColumn, typeof(System.String), true)));
		}
			
		private void SetMasterUcrImpl(string value)
		{ 
			this.SetColumnValue(MasterUcrColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>MasterUcrCloseDateTime</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn MasterUcrCloseDateTimeColumn
		{
			get { return (TypedTable.MasterUcrCloseDateTimeColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>MasterUcrCloseDateTime</tt> as a <tt>System.Nullable&lt;System.DateTime&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> MasterUcrCloseDateTime
		{
			get 
			{ 
				System.Nullable<System.DateTime> value;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("MasterUcrCloseDateTime",
					GetMasterUcrCloseDateTimeImpl, out value))
				{
					return value;
				}
				return GetMasterUcrCloseDateTimeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("MasterUcrCloseDateTime", value,
					SetMasterUcrCloseDateTimeImpl))
				{
					SetMasterUcrCloseDateTimeImpl(value);
				}
			}
		}

		private System.Nullable<System.DateTime> GetMasterUcrCloseDateTimeImpl()
		{
			return ((System.Nullable<System.DateTime>)(GetColumnValue(MasterUcrCloseDateTimeColumn, typeof(System.DateTime), true)));
		}
			
		private void SetMasterUcrCloseDateTimeImpl(System.Nullable<System.DateTime> value)
		{ 
			this.SetColumnValue(MasterUcrCloseDateTimeColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>Voyage</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn VoyageColumn
		{
			get { return (TypedTable.VoyageColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>Voyage</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(System.String))]
		public virtual string Voyage
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("Voyage",
					GetVoyageImpl, out value))
				{
					return value;
				}
				return GetVoyageImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("Voyage", value,
					SetVoyageImpl))
				{
					SetVoyageImpl(value);
				}
			}
		}

		private string GetVoyageImpl()
		{
			return ((string)(GetColumnValue(VoyageColumn, typeof(System.String), true)));
		}
			
		private void SetVoyageImpl(string value)
		{ 
			this.SetColumnValue(VoyageColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>Vessel</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn VesselColumn
		{
			get { return (TypedTable.VesselColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>Vessel</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(System.String))]
		public virtual string Vessel
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("Vessel",
					GetVesselImpl, out value))
				{
					return value;
				}
				return GetVesselImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("Vessel", value,
					SetVesselImpl))
				{
					SetVesselImpl(value);
				}
			}
		}

		private string GetVesselImpl()
		{
			return ((string)(GetColumnValue(VesselColumn, typeof(System.String), true)));
		}
			
		private void SetVesselImpl(string value)
		{ 
			this.SetColumnValue(VesselColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ShipmentStateDateTime</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ShipmentStateDateTimeColumn
		{
			get { return (TypedTable.ShipmentStateDateTimeColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ShipmentStateDateTime</tt> as a <tt>System.DateTime</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime ShipmentStateDateTime
		{
			get 
			{ 
				System.DateTime value;
				if (this.GetInterceptor<System.DateTime>("ShipmentStateDateTime",
					GetShipmentStateDateTimeImpl, out value))
				{
					return value;
				}
				return GetShipmentStateDateTimeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.DateTime>("ShipmentStateDateTime", value,
					SetShipmentStateDateTimeImpl))
				{
					SetShipmentStateDateTimeImpl(value);
				}
			}
		}

		private System.DateTime GetShipmentStateDateTimeImpl()
		{
			return ((System.DateTime)(GetColumnValue(ShipmentStateDateTimeColumn, typeof(System.DateTime), false)));
		}
			
		private void SetShipmentStateDateTimeImpl(System.DateTime value)
		{ 
			this.SetColumnValue(ShipmentStateDateTimeColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryTransportIdentity</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryTransportIdentityColumn
		{
			get { return (TypedTable.DeliveryTransportIdentityColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryTransportIdentity</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(27)]
		[DBDataType(typeof(System.String))]
		public virtual string DeliveryTransportIdentity
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("DeliveryTransportIdentity",
					GetDeliveryTransportIdentityImpl, out value))
				{
					return value;
				}
				return GetDeliveryTransportIdentityImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("DeliveryTransportIdentity", value,
					SetDeliveryTransportIdentityImpl))
				{
					SetDeliveryTransportIdentityImpl(value);
				}
			}
		}

		private string GetDeliveryTransportIdentityImpl()
		{
			return ((string)(GetColumnValue(DeliveryTransportIdentityColumn, typeof(System.String), true)));
		}
			
		private void SetDeliveryTransportIdentityImpl(string value)
		{ 
			this.SetColumnValue(DeliveryTransportIdentityColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>DeliveryDestinationDate</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeliveryDestinationDateColumn
		{
			get { return (TypedTable.DeliveryDestinationDateColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>DeliveryDestinationDate</tt> as a <tt>System.Nullable&lt;System.DateTime&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> DeliveryDestinationDate
		{
			get 
			{ 
				System.Nullable<System.DateTime> value;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("DeliveryDestinationDate",
					GetDeliveryDestinationDateImpl, out value))
				{
					return value;
				}
				return GetDeliveryDestinationDateImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("DeliveryDestinationDate", value,
					SetDeliveryDestinationDateImpl))
				{
					SetDeliveryDestinationDateImpl(value);
				}
			}
		}

		private System.Nullable<System.DateTime> GetDeliveryDestinationDateImpl()
		{
			return ((System.Nullable<System.DateTime>)(GetColumnValue(DeliveryDestinationDateColumn, typeof(System.DateTime), true)));
		}
			
		private void SetDeliveryDestinationDateImpl(System.Nullable<System.DateTime> value)
		{ 
			this.SetColumnValue(DeliveryDestinationDateColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>IsPendingDisassociation</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn IsPendingDisassociationColumn
		{
			get { return (TypedTable.IsPendingDisassociationColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>IsPendingDisassociation</tt> as a <tt>System.Boolean</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool IsPendingDisassociation
		{
			get 
			{ 
				bool value;
				if (this.GetInterceptor<bool>("IsPendingDisassociation",
					GetIsPendingDisassociationImpl, out value))
				{
					return value;
				}
				return GetIsPendingDisassociationImpl();
			}
			set
			{
				if (!this.SetInterceptor<bool>("IsPendingDisassociation", value,
					SetIsPendingDisassociationImpl))
				{
					SetIsPendingDisassociationImpl(value);
				}
			}
		}

		private bool GetIsPendingDisassociationImpl()
		{
			return ((bool)(GetColumnValue(IsPendingDisassociationColumn, typeof(System.Boolean), false)));
		}
			
		private void SetIsPendingDisassociationImpl(bool value)
		{ 
			this.SetColumnValue(IsPendingDisassociationColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>HasCloseMucrBeenSent</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn HasCloseMucrBeenSentColumn
		{
			get { return (TypedTable.HasCloseMucrBeenSentColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>HasCloseMucrBeenSent</tt> as a <tt>System.Boolean</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool HasCloseMucrBeenSent
		{
			get 
			{ 
				bool value;
				if (this.GetInterceptor<bool>("HasCloseMucrBeenSent",
					GetHasCloseMucrBeenSentImpl, out value))
				{
					return value;
				}
				return GetHasCloseMucrBeenSentImpl();
			}
			set
			{
				if (!this.SetInterceptor<bool>("HasCloseMucrBeenSent", value,
					SetHasCloseMucrBeenSentImpl))
				{
					SetHasCloseMucrBeenSentImpl(value);
				}
			}
		}

		private bool GetHasCloseMucrBeenSentImpl()
		{
			return ((bool)(GetColumnValue(HasCloseMucrBeenSentColumn, typeof(System.Boolean), false)));
		}
			
		private void SetHasCloseMucrBeenSentImpl(bool value)
		{ 
			this.SetColumnValue(HasCloseMucrBeenSentColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>CanCloseMucrBeSent</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CanCloseMucrBeSentColumn
		{
			get { return (TypedTable.CanCloseMucrBeSentColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>CanCloseMucrBeSent</tt> as a <tt>System.Boolean</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool CanCloseMucrBeSent
		{
			get 
			{ 
				bool value;
				if (this.GetInterceptor<bool>("CanCloseMucrBeSent",
					GetCanCloseMucrBeSentImpl, out value))
				{
					return value;
				}
				return GetCanCloseMucrBeSentImpl();
			}
			set
			{
				if (!this.SetInterceptor<bool>("CanCloseMucrBeSent", value,
					SetCanCloseMucrBeSentImpl))
				{
					SetCanCloseMucrBeSentImpl(value);
				}
			}
		}

		private bool GetCanCloseMucrBeSentImpl()
		{
			return ((bool)(GetColumnValue(CanCloseMucrBeSentColumn, typeof(System.Boolean), false)));
		}
			
		private void SetCanCloseMucrBeSentImpl(bool value)
		{ 
			this.SetColumnValue(CanCloseMucrBeSentColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FhlStatus</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FhlStatusColumn
		{
			get { return (TypedTable.FhlStatusColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>FhlStatus</tt> as a <tt>System.Nullable&lt;System.Int32&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Nullable<int> FhlStatus
		{
			get 
			{ 
				System.Nullable<int> value;
				if (this.GetInterceptor<System.Nullable<int>>("FhlStatus",
					GetFhlStatusImpl, out value))
				{
					return value;
				}
				return GetFhlStatusImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<int>>("FhlStatus", value,
					SetFhlStatusImpl))
				{
					SetFhlStatusImpl(value);
				}
			}
		}

		private System.Nullable<int> GetFhlStatusImpl()
		{
			return ((System.Nullable<int>)(GetColumnValue(FhlStatusColumn, typeof(System.Int32), true)));
		}
			
		private void SetFhlStatusImpl(System.Nullable<int> value)
		{ 
			this.SetColumnValue(FhlStatusColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FhlStatusDateTime</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FhlStatusDateTimeColumn
		{
			get { return (TypedTable.FhlStatusDateTimeColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>FhlStatusDateTime</tt> as a <tt>System.Nullable&lt;System.DateTime&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> FhlStatusDateTime
		{
			get 
			{ 
				System.Nullable<System.DateTime> value;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("FhlStatusDateTime",
					GetFhlStatusDateTimeImpl, out value))
				{
					return value;
				}
				return GetFhlStatusDateTimeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("FhlStatusDateTime", value,
					SetFhlStatusDateTimeImpl))
				{
					SetFhlStatusDateTimeImpl(value);
				}
			}
		}

		private System.Nullable<System.DateTime> GetFhlStatusDateTimeImpl()
		{
			return ((System.Nullable<System.DateTime>)(GetColumnValue(FhlStatusDateTimeColumn, typeof(System.DateTime), true)));
		}
			
		private void SetFhlStatusDateTimeImpl(System.Nullable<System.DateTime> value)
		{ 
			this.SetColumnValue(FhlStatusDateTimeColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FwbStatus</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FwbStatusColumn
		{
			get { return (TypedTable.FwbStatusColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>FwbStatus</tt> as a <tt>System.Nullable&lt;System.Int32&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Nullable<int> FwbStatus
		{
			get 
			{ 
				System.Nullable<int> value;
				if (this.GetInterceptor<System.Nullable<int>>("FwbStatus",
					GetFwbStatusImpl, out value))
				{
					return value;
				}
				return GetFwbStatusImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<int>>("FwbStatus", value,
					SetFwbStatusImpl))
				{
					SetFwbStatusImpl(value);
				}
			}
		}

		private System.Nullable<int> GetFwbStatusImpl()
		{
			return ((System.Nullable<int>)(GetColumnValue(FwbStatusColumn, typeof(System.Int32), true)));
		}
			
		private void SetFwbStatusImpl(System.Nullable<int> value)
		{ 
			this.SetColumnValue(FwbStatusColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>IsDeleted</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn IsDeletedColumn
		{
			get { return (TypedTable.IsDeletedColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>IsDeleted</tt> as a <tt>System.Boolean</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool IsDeleted
		{
			get 
			{ 
				bool value;
				if (this.GetInterceptor<bool>("IsDeleted",
					GetIsDeletedImpl, out value))
				{
					return value;
				}
				return GetIsDeletedImpl();
			}
			set
			{
				if (!this.SetInterceptor<bool>("IsDeleted", value,
					SetIsDeletedImpl))
				{
					SetIsDeletedImpl(value);
				}
			}
		}

		private bool GetIsDeletedImpl()
		{
			return ((bool)(GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false)));
		}
			
		private void SetIsDeletedImpl(bool value)
		{ 
			this.SetColumnValue(IsDeletedColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>CreatedBy</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedByColumn
		{
			get { return (TypedTable.CreatedByColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>CreatedBy</tt> as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CreatedBy
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("CreatedBy",
					GetCreatedByImpl, out value))
				{
					return value;
				}
				return GetCreatedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("CreatedBy", value,
					SetCreatedByImpl))
				{
					SetCreatedByImpl(value);
				}
			}
		}

		private System.Guid GetCreatedByImpl()
		{
			return ((System.Guid)(GetColumnValue(CreatedByColumn, typeof(System.Guid), false)));
		}
			
		private void SetCreatedByImpl(System.Guid value)
		{ 
			this.SetColumnValue(CreatedByColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>CreatedOn</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedOnColumn
		{
			get { return (TypedTable.CreatedOnColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>CreatedOn</tt> as a <tt>System.DateTime</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime CreatedOn
		{
			get 
			{ 
				System.DateTime value;
				if (this.GetInterceptor<System.DateTime>("CreatedOn",
					GetCreatedOnImpl, out value))
				{
					return value;
				}
				return GetCreatedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.DateTime>("CreatedOn", value,
					SetCreatedOnImpl))
				{
					SetCreatedOnImpl(value);
				}
			}
		}

		private System.DateTime GetCreatedOnImpl()
		{
			return ((System.DateTime)(GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false)));
		}
			
		private void SetCreatedOnImpl(System.DateTime value)
		{ 
			this.SetColumnValue(CreatedOnColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ModifiedBy</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedByColumn
		{
			get { return (TypedTable.ModifiedByColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ModifiedBy</tt> as a <tt>System.Guid</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ModifiedBy
		{
			get 
			{ 
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("ModifiedBy",
					GetModifiedByImpl, out value))
				{
					return value;
				}
				return GetModifiedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("ModifiedBy", value,
					SetModifiedByImpl))
				{
					SetModifiedByImpl(value);
				}
			}
		}

		private System.Guid GetModifiedByImpl()
		{
			return ((System.Guid)(GetColumnValue(ModifiedByColumn, typeof(System.Guid), false)));
		}
			
		private void SetModifiedByImpl(System.Guid value)
		{ 
			this.SetColumnValue(ModifiedByColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>ModifiedOn</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn
		{
			get { return (TypedTable.ModifiedOnColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>ModifiedOn</tt> as a <tt>System.DateTime</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime ModifiedOn
		{
			get 
			{ 
				System.DateTime value;
				if (this.GetInterceptor<System.DateTime>("ModifiedOn",
					GetModifiedOnImpl, out value))
				{
					return value;
				}
				return GetModifiedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value,
					SetModifiedOnImpl))
				{
					SetModifiedOnImpl(value);
				}
			}
		}

		private System.DateTime GetModifiedOnImpl()
		{
			return ((System.DateTime)(GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false)));
		}
			
		private void SetModifiedOnImpl(System.DateTime value)
		{ 
			this.SetColumnValue(ModifiedOnColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>RowVersion</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn
		{
			get { return (TypedTable.RowVersionColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>RowVersion</tt> as a <tt>System.Int32</tt>.
		/// Throws a <tt>NullReferenceException</tt> if the value is null.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual int RowVersion
		{
			get 
			{ 
				int value;
				if (this.GetInterceptor<int>("RowVersion",
					GetRowVersionImpl, out value))
				{
					return value;
				}
				return GetRowVersionImpl();
			}
			set
			{
				if (!this.SetInterceptor<int>("RowVersion", value,
					SetRowVersionImpl))
				{
					SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl()
		{
			return ((int)(GetColumnValue(RowVersionColumn, typeof(System.Int32), false)));
		}
			
		private void SetRowVersionImpl(int value)
		{ 
			this.SetColumnValue(RowVersionColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FhlStatusExplanation</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FhlStatusExplanationColumn
		{
			get { return (TypedTable.FhlStatusExplanationColumn); }
		}

		/// <summary>
		/// Gets the <tt>FhlStatusExplanation</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(21)]
		[DBDataType(typeof(System.String))]
		public virtual string FhlStatusExplanation
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("FhlStatusExplanation",
					GetFhlStatusExplanationImpl, out value))
				{
					return value;
				}
				return GetFhlStatusExplanationImpl();
			}
		}

		private string GetFhlStatusExplanationImpl()
		{
			return ((string)(GetColumnValue(FhlStatusExplanationColumn, typeof(System.String), true)));
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>FwbStatusExplanation</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn FwbStatusExplanationColumn
		{
			get { return (TypedTable.FwbStatusExplanationColumn); }
		}

		/// <summary>
		/// Gets the <tt>FwbStatusExplanation</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(System.String))]
		public virtual string FwbStatusExplanation
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("FwbStatusExplanation",
					GetFwbStatusExplanationImpl, out value))
				{
					return value;
				}
				return GetFwbStatusExplanationImpl();
			}
		}

		private string GetFwbStatusExplanationImpl()
		{
			return ((string)(GetColumnValue(FwbStatusExplanationColumn, typeof(System.String), true)));
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>TrailerNumber</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn TrailerNumberColumn
		{
			get { return (TypedTable.TrailerNumberColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>TrailerNumber</tt> as a <tt>System.String</tt>.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(System.String))]
		public virtual string TrailerNumber
		{
			get 
			{ 
				string value;
				if (this.GetInterceptor<string>("TrailerNumber",
					GetTrailerNumberImpl, out value))
				{
					return value;
				}
				return GetTrailerNumberImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("TrailerNumber", value,
					SetTrailerNumberImpl))
				{
					SetTrailerNumberImpl(value);
				}
			}
		}

		private string GetTrailerNumberImpl()
		{
			return ((string)(GetColumnValue(TrailerNumberColumn, typeof(System.String), true)));
		}
			
		private void SetTrailerNumberImpl(string value)
		{ 
			this.SetColumnValue(TrailerNumberColumn, value);
		}
		
		/// <summary>
		/// Gets the <tt>DataColumn</tt> that the <tt>LatestMessageLogID</tt> 
		/// value associated with this <tt>ShipmentDataRow</tt> object is stored in.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn LatestMessageLogIDColumn
		{
			get { return (TypedTable.LatestMessageLogIDColumn); }
		}

		/// <summary>
		/// Gets or sets the <tt>LatestMessageLogID</tt> as a <tt>System.Nullable&lt;System.Guid&gt;</tt>. Nullable.
		/// Note: This property can return a <tt>null</tt> value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> LatestMessageLogID
		{
			get 
			{ 
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("LatestMessageLogID",
					GetLatestMessageLogIDImpl, out value))
				{
					return value;
				}
				return GetLatestMessageLogIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("LatestMessageLogID", value,
					SetLatestMessageLogIDImpl))
				{
					SetLatestMessageLogIDImpl(value);
				}
			}
		}

		private System.Nullable<System.Guid> GetLatestMessageLogIDImpl()
		{
			return ((System.Nullable<System.Guid>)(GetColumnValue(LatestMessageLogIDColumn, typeof(System.Guid), true)));
		}
			
		private void SetLatestMessageLogIDImpl(System.Nullable<System.Guid> value)
		{ 
			this.SetColumnValue(LatestMessageLogIDColumn, value);
		}

		#endregion

		#region EntityColumn definintions

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentID", 
				typeof(System.Guid),
				false, true, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentTypeID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentTypeIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentTypeID", 
				typeof(System.Guid),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentCategoryID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentCategoryIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentCategoryID", 
				typeof(System.Guid),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentStateID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentStateIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentStateID", 
				typeof(System.Guid),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ConsolidationID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ConsolidationIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ConsolidationID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// OriginUnLocationID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn OriginUnLocationIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"OriginUnLocationID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DestinationUnLocationID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DestinationUnLocationIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DestinationUnLocationID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ConsignorAccountID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ConsignorAccountIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ConsignorAccountID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ConsigneeAccountID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ConsigneeAccountIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ConsigneeAccountID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// AirCarrierID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn AirCarrierIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"AirCarrierID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// OceanCarrierID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn OceanCarrierIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"OceanCarrierID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryDestinationUnLocationID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryDestinationUnLocationIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryDestinationUnLocationID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryTransportCountryID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryTransportCountryIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryTransportCountryID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryTransportModeID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryTransportModeIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryTransportModeID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryDestinationShedID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryDestinationShedIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryDestinationShedID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentReference column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentReferenceEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentReference", 
				typeof(System.String),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FlightNumber column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FlightNumberEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FlightNumber", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentDate column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentDateEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentDate", 
				typeof(System.DateTime),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// Packages column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn PackagesEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"Packages", 
				typeof(System.Int32),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// GrossWeight column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"GrossWeight", 
				typeof(System.Double),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// GoodsDescription column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn GoodsDescriptionEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"GoodsDescription", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// Master column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn MasterEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"Master", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// House column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn HouseEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"House", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// MasterUcr column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn MasterUcrEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"MasterUcr", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// MasterUcrCloseDateTime column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn MasterUcrCloseDateTimeEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"MasterUcrCloseDateTime", 
				typeof(System.DateTime),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// Voyage column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn VoyageEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"Voyage", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// Vessel column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn VesselEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"Vessel", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ShipmentStateDateTime column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ShipmentStateDateTimeEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ShipmentStateDateTime", 
				typeof(System.DateTime),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryTransportIdentity column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryTransportIdentityEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryTransportIdentity", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// DeliveryDestinationDate column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn DeliveryDestinationDateEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"DeliveryDestinationDate", 
				typeof(System.DateTime),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// IsPendingDisassociation column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn IsPendingDisassociationEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"IsPendingDisassociation", 
				typeof(System.Boolean),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// HasCloseMucrBeenSent column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn HasCloseMucrBeenSentEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"HasCloseMucrBeenSent", 
				typeof(System.Boolean),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// CanCloseMucrBeSent column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn CanCloseMucrBeSentEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"CanCloseMucrBeSent", 
				typeof(System.Boolean),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FhlStatus column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FhlStatusEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FhlStatus", 
				typeof(System.Int32),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FhlStatusDateTime column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FhlStatusDateTimeEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FhlStatusDateTime", 
				typeof(System.DateTime),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FwbStatus column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FwbStatusEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FwbStatus", 
				typeof(System.Int32),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// IsDeleted column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn IsDeletedEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"IsDeleted", 
				typeof(System.Boolean),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// CreatedBy column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"CreatedBy", 
				typeof(System.Guid),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// CreatedOn column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"CreatedOn", 
				typeof(System.DateTime),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ModifiedBy column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ModifiedBy", 
				typeof(System.Guid),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// ModifiedOn column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"ModifiedOn", 
				typeof(System.DateTime),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// RowVersion column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"RowVersion", 
				typeof(System.Int32),
				false, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FhlStatusExplanation column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FhlStatusExplanationEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FhlStatusExplanation", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadOnly);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// FwbStatusExplanation column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn FwbStatusExplanationEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"FwbStatusExplanation", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadOnly);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// TrailerNumber column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn TrailerNumberEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"TrailerNumber", 
				typeof(System.String),
				true, false, false, 
				DataSourceAccessType.ReadWrite);

		/// <summary>
		/// FensaFen.Persistence.EntityColumn specification for the
		/// LatestMessageLogID column. Use this instance to interrogate
		/// the <tt>EntityColumn</tt>'s properties.
		/// </summary>
		public static readonly EntityColumn LatestMessageLogIDEntityColumn =
			new EntityColumn(typeof(Shipment), 
				"LatestMessageLogID", 
				typeof(System.Guid),
				true, false, false, 
				DataSourceAccessType.ReadWrite);
		#endregion
	}
}
