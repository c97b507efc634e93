using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Newtonsoft.Json;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// This is a generated class.
	/// It represents a row within the <see cref="ListConsolidationViewObjectDataTable"/> DataTable.
	/// </summary>
#if !SILVERLIGHT
	[Serializable]
#endif
	public abstract class ListConsolidationViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ListConsolidationViewObjectDataRow"/> class. 
		/// </summary>
		/// <param name="rowBuilder">A generator for the underlying DataRow object.</param>
		protected ListConsolidationViewObjectDataRow(DataRowBuilder rowBuilder)
			: base(rowBuilder)
		{
		}

		/// <summary>
		/// Returns strongly typed <see cref="ListConsolidationViewObjectDataTable"/>
		/// containing this <see cref="ListConsolidationViewObjectDataRow"/>.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ListConsolidationViewObjectDataTable TypedTable
		{
			get { return (ListConsolidationViewObjectDataTable) Table; }
		}

		/// <summary>
		/// The strongly-typed <see cref="Type"/> of the <see cref="ListConsolidationViewObjectDataTable"/> 
		/// containing this <see cref="ListConsolidationViewObjectDataRow"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(ListConsolidationViewObjectDataTable);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		/// <summary>
		/// Gets the related <see cref="ConsolidationType"/>. 
		/// The "ListConsolidationViewObject_ConsolidationType" relation.
		/// </summary>
		[RelationProperty("ListConsolidationViewObject_ConsolidationType", QueryDirection.ChildQuery)]
		virtual public ConsolidationType ConsolidationType
		{
			get 
			{
				ConsolidationType cvt;
				if (GetInterceptor<ConsolidationType>("ConsolidationType", GetConsolidationTypeImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationTypeImpl();
			}
		}

		private ConsolidationType GetConsolidationTypeImpl()
		{
			return GetChild<ConsolidationType>(EntityRelations.ListConsolidationViewObject_ConsolidationType, PersistenceManager.DefaultQueryStrategy);
		}
				
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationIDColumn
		{
			get { return this.TypedTable.ConsolidationIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid ConsolidationID 
		{
			get 
			{
				Guid cvt;
				if (GetInterceptor<Guid>("ConsolidationID", GetConsolidationIDImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationIDImpl();
			}
		}

		private Guid GetConsolidationIDImpl()
		{
			return (Guid)this.GetColumnValue(ConsolidationIDColumn, typeof(Guid), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationTypeIDColumn
		{
			get { return this.TypedTable.ConsolidationTypeIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? ConsolidationTypeID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("ConsolidationTypeID", GetConsolidationTypeIDImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationTypeIDImpl();
			}
		}

		private Guid? GetConsolidationTypeIDImpl()
		{
			return (Guid?)this.GetColumnValue(ConsolidationTypeIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationTypeDescriptionColumn
		{
			get { return this.TypedTable.ConsolidationTypeDescriptionColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(20)]
		virtual public string ConsolidationTypeDescription 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("ConsolidationTypeDescription", GetConsolidationTypeDescriptionImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationTypeDescriptionImpl();
			}
		}

		private string GetConsolidationTypeDescriptionImpl()
		{
			return (string)this.GetColumnValue(ConsolidationTypeDescriptionColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationCategoryIDColumn
		{
			get { return this.TypedTable.ConsolidationCategoryIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? ConsolidationCategoryID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("ConsolidationCategoryID", GetConsolidationCategoryIDImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationCategoryIDImpl();
			}
		}

		private Guid? GetConsolidationCategoryIDImpl()
		{
			return (Guid?)this.GetColumnValue(ConsolidationCategoryIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn CategoryDescriptionColumn
		{
			get { return this.TypedTable.CategoryDescriptionColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(50)]
		virtual public string CategoryDescription 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("CategoryDescription", GetCategoryDescriptionImpl, out cvt))
				{
					return cvt;
				}
				return GetCategoryDescriptionImpl();
			}
		}

		private string GetCategoryDescriptionImpl()
		{
			return (string)this.GetColumnValue(CategoryDescriptionColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn InternalReferenceColumn
		{
			get { return this.TypedTable.InternalReferenceColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(20)]
		virtual public string InternalReference 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("InternalReference", GetInternalReferenceImpl, out cvt))
				{
					return cvt;
				}
				return GetInternalReferenceImpl();
			}
		}

		private string GetInternalReferenceImpl()
		{
			return (string)this.GetColumnValue(InternalReferenceColumn, typeof(string), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn MasterDocumentColumn
		{
			get { return this.TypedTable.MasterDocumentColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(25)]
		virtual public string MasterDocument 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("MasterDocument", GetMasterDocumentImpl, out cvt))
				{
					return cvt;
				}
				return GetMasterDocumentImpl();
			}
		}

		private string GetMasterDocumentImpl()
		{
			return (string)this.GetColumnValue(MasterDocumentColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn HouseDocumentColumn
		{
			get { return this.TypedTable.HouseDocumentColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(25)]
		virtual public string HouseDocument 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("HouseDocument", GetHouseDocumentImpl, out cvt))
				{
					return cvt;
				}
				return GetHouseDocumentImpl();
			}
		}

		private string GetHouseDocumentImpl()
		{
			return (string)this.GetColumnValue(HouseDocumentColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn AirCarrierIDColumn
		{
			get { return this.TypedTable.AirCarrierIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? AirCarrierID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("AirCarrierID", GetAirCarrierIDImpl, out cvt))
				{
					return cvt;
				}
				return GetAirCarrierIDImpl();
			}
		}

		private Guid? GetAirCarrierIDImpl()
		{
			return (Guid?)this.GetColumnValue(AirCarrierIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn AirCarrierCodeColumn
		{
			get { return this.TypedTable.AirCarrierCodeColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(3)]
		virtual public string AirCarrierCode 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("AirCarrierCode", GetAirCarrierCodeImpl, out cvt))
				{
					return cvt;
				}
				return GetAirCarrierCodeImpl();
			}
		}

		private string GetAirCarrierCodeImpl()
		{
			return (string)this.GetColumnValue(AirCarrierCodeColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn AirCarrierNameColumn
		{
			get { return this.TypedTable.AirCarrierNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string AirCarrierName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("AirCarrierName", GetAirCarrierNameImpl, out cvt))
				{
					return cvt;
				}
				return GetAirCarrierNameImpl();
			}
		}

		private string GetAirCarrierNameImpl()
		{
			return (string)this.GetColumnValue(AirCarrierNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OceanCarrierIDColumn
		{
			get { return this.TypedTable.OceanCarrierIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? OceanCarrierID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("OceanCarrierID", GetOceanCarrierIDImpl, out cvt))
				{
					return cvt;
				}
				return GetOceanCarrierIDImpl();
			}
		}

		private Guid? GetOceanCarrierIDImpl()
		{
			return (Guid?)this.GetColumnValue(OceanCarrierIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OceanCarrierNameColumn
		{
			get { return this.TypedTable.OceanCarrierNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string OceanCarrierName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("OceanCarrierName", GetOceanCarrierNameImpl, out cvt))
				{
					return cvt;
				}
				return GetOceanCarrierNameImpl();
			}
		}

		private string GetOceanCarrierNameImpl()
		{
			return (string)this.GetColumnValue(OceanCarrierNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn TransportIdentityColumn
		{
			get { return this.TypedTable.TransportIdentityColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(10)]
		virtual public string TransportIdentity 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("TransportIdentity", GetTransportIdentityImpl, out cvt))
				{
					return cvt;
				}
				return GetTransportIdentityImpl();
			}
		}

		private string GetTransportIdentityImpl()
		{
			return (string)this.GetColumnValue(TransportIdentityColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn VesselColumn
		{
			get { return this.TypedTable.VesselColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string Vessel 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("Vessel", GetVesselImpl, out cvt))
				{
					return cvt;
				}
				return GetVesselImpl();
			}
		}

		private string GetVesselImpl()
		{
			return (string)this.GetColumnValue(VesselColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn DepartureDateColumn
		{
			get { return this.TypedTable.DepartureDateColumn; }
		}

		[DBDataType(typeof(System.DateTime))]
		virtual public DateTime? DepartureDate 
		{
			get 
			{
				DateTime? cvt;
				if (GetInterceptor<DateTime?>("DepartureDate", GetDepartureDateImpl, out cvt))
				{
					return cvt;
				}
				return GetDepartureDateImpl();
			}
		}

		private DateTime? GetDepartureDateImpl()
		{
			return (DateTime?)this.GetColumnValue(DepartureDateColumn, typeof(DateTime), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OriginLocationColumn
		{
			get { return this.TypedTable.OriginLocationColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(43)]
		virtual public string OriginLocation 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("OriginLocation", GetOriginLocationImpl, out cvt))
				{
					return cvt;
				}
				return GetOriginLocationImpl();
			}
		}

		private string GetOriginLocationImpl()
		{
			return (string)this.GetColumnValue(OriginLocationColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OriginUnLocationIDColumn
		{
			get { return this.TypedTable.OriginUnLocationIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? OriginUnLocationID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("OriginUnLocationID", GetOriginUnLocationIDImpl, out cvt))
				{
					return cvt;
				}
				return GetOriginUnLocationIDImpl();
			}
		}

		private Guid? GetOriginUnLocationIDImpl()
		{
			return (Guid?)this.GetColumnValue(OriginUnLocationIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OriginUnLocationCodeColumn
		{
			get { return this.TypedTable.OriginUnLocationCodeColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(5)]
		virtual public string OriginUnLocationCode 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("OriginUnLocationCode", GetOriginUnLocationCodeImpl, out cvt))
				{
					return cvt;
				}
				return GetOriginUnLocationCodeImpl();
			}
		}

		private string GetOriginUnLocationCodeImpl()
		{
			return (string)this.GetColumnValue(OriginUnLocationCodeColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OriginUnLocationNameColumn
		{
			get { return this.TypedTable.OriginUnLocationNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string OriginUnLocationName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("OriginUnLocationName", GetOriginUnLocationNameImpl, out cvt))
				{
					return cvt;
				}
				return GetOriginUnLocationNameImpl();
			}
		}

		private string GetOriginUnLocationNameImpl()
		{
			return (string)this.GetColumnValue(OriginUnLocationNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn OriginUnLocationIataPortCodeColumn
		{
			get { return this.TypedTable.OriginUnLocationIataPortCodeColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(3)]
		virtual public string OriginUnLocationIataPortCode 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("OriginUnLocationIataPortCode", GetOriginUnLocationIataPortCodeImpl, out cvt))
				{
					return cvt;
				}
				return GetOriginUnLocationIataPortCodeImpl();
			}
		}

		private string GetOriginUnLocationIataPortCodeImpl()
		{
			return (string)this.GetColumnValue(OriginUnLocationIataPortCodeColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn DestinationUnLocationIdColumn
		{
			get { return this.TypedTable.DestinationUnLocationIdColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? DestinationUnLocationId 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("DestinationUnLocationId", GetDestinationUnLocationIdImpl, out cvt))
				{
					return cvt;
				}
				return GetDestinationUnLocationIdImpl();
			}
		}

		private Guid? GetDestinationUnLocationIdImpl()
		{
			return (Guid?)this.GetColumnValue(DestinationUnLocationIdColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn DestinationUnLocationCodeColumn
		{
			get { return this.TypedTable.DestinationUnLocationCodeColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(5)]
		virtual public string DestinationUnLocationCode 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("DestinationUnLocationCode", GetDestinationUnLocationCodeImpl, out cvt))
				{
					return cvt;
				}
				return GetDestinationUnLocationCodeImpl();
			}
		}

		private string GetDestinationUnLocationCodeImpl()
		{
			return (string)this.GetColumnValue(DestinationUnLocationCodeColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn DestinationUnLocationNameColumn
		{
			get { return this.TypedTable.DestinationUnLocationNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string DestinationUnLocationName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("DestinationUnLocationName", GetDestinationUnLocationNameImpl, out cvt))
				{
					return cvt;
				}
				return GetDestinationUnLocationNameImpl();
			}
		}

		private string GetDestinationUnLocationNameImpl()
		{
			return (string)this.GetColumnValue(DestinationUnLocationNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn DestinationUnLocationIataPortCodeColumn
		{
			get { return this.TypedTable.DestinationUnLocationIataPortCodeColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(3)]
		virtual public string DestinationUnLocationIataPortCode 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("DestinationUnLocationIataPortCode", GetDestinationUnLocationIataPortCodeImpl, out cvt))
				{
					return cvt;
				}
				return GetDestinationUnLocationIataPortCodeImpl();
			}
		}

		private string GetDestinationUnLocationIataPortCodeImpl()
		{
			return (string)this.GetColumnValue(DestinationUnLocationIataPortCodeColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn CloseOutDateTimeColumn
		{
			get { return this.TypedTable.CloseOutDateTimeColumn; }
		}

		[DBDataType(typeof(System.DateTime))]
		virtual public DateTime? CloseOutDateTime 
		{
			get 
			{
				DateTime? cvt;
				if (GetInterceptor<DateTime?>("CloseOutDateTime", GetCloseOutDateTimeImpl, out cvt))
				{
					return cvt;
				}
				return GetCloseOutDateTimeImpl();
			}
		}

		private DateTime? GetCloseOutDateTimeImpl()
		{
			return (DateTime?)this.GetColumnValue(CloseOutDateTimeColumn, typeof(DateTime), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationStateIDColumn
		{
			get { return this.TypedTable.ConsolidationStateIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		virtual public Guid? ConsolidationStateID 
		{
			get 
			{
				Guid? cvt;
				if (GetInterceptor<Guid?>("ConsolidationStateID", GetConsolidationStateIDImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationStateIDImpl();
			}
		}

		private Guid? GetConsolidationStateIDImpl()
		{
			return (Guid?)this.GetColumnValue(ConsolidationStateIDColumn, typeof(Guid), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationStateDescriptionColumn
		{
			get { return this.TypedTable.ConsolidationStateDescriptionColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(50)]
		virtual public string ConsolidationStateDescription 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("ConsolidationStateDescription", GetConsolidationStateDescriptionImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationStateDescriptionImpl();
			}
		}

		private string GetConsolidationStateDescriptionImpl()
		{
			return (string)this.GetColumnValue(ConsolidationStateDescriptionColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn IsDeletedColumn
		{
			get { return this.TypedTable.IsDeletedColumn; }
		}

		[DBDataType(typeof(System.Boolean))]
		virtual public Boolean IsDeleted 
		{
			get 
			{
				Boolean cvt;
				if (GetInterceptor<Boolean>("IsDeleted", GetIsDeletedImpl, out cvt))
				{
					return cvt;
				}
				return GetIsDeletedImpl();
			}
		}

		private Boolean GetIsDeletedImpl()
		{
			return (Boolean)this.GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ModifiedOnColumn
		{
			get { return this.TypedTable.ModifiedOnColumn; }
		}

		[DBDataType(typeof(System.DateTime))]
		virtual public DateTime ModifiedOn 
		{
			get 
			{
				DateTime cvt;
				if (GetInterceptor<DateTime>("ModifiedOn", GetModifiedOnImpl, out cvt))
				{
					return cvt;
				}
				return GetModifiedOnImpl();
			}
		}

		private DateTime GetModifiedOnImpl()
		{
			return (DateTime)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationStateDateTimeColumn
		{
			get { return this.TypedTable.ConsolidationStateDateTimeColumn; }
		}

		[DBDataType(typeof(System.DateTime))]
		virtual public DateTime ConsolidationStateDateTime 
		{
			get 
			{
				DateTime cvt;
				if (GetInterceptor<DateTime>("ConsolidationStateDateTime", GetConsolidationStateDateTimeImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationStateDateTimeImpl();
			}
		}

		private DateTime GetConsolidationStateDateTimeImpl()
		{
			return (DateTime)this.GetColumnValue(ConsolidationStateDateTimeColumn, typeof(DateTime), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsolidationReferenceColumn
		{
			get { return this.TypedTable.ConsolidationReferenceColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(9)]
		virtual public string ConsolidationReference 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("ConsolidationReference", GetConsolidationReferenceImpl, out cvt))
				{
					return cvt;
				}
				return GetConsolidationReferenceImpl();
			}
		}

		private string GetConsolidationReferenceImpl()
		{
			return (string)this.GetColumnValue(ConsolidationReferenceColumn, typeof(string), false);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsignorNameColumn
		{
			get { return this.TypedTable.ConsignorNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(200)]
		virtual public string ConsignorName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("ConsignorName", GetConsignorNameImpl, out cvt))
				{
					return cvt;
				}
				return GetConsignorNameImpl();
			}
		}

		private string GetConsignorNameImpl()
		{
			return (string)this.GetColumnValue(ConsignorNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn ConsigneeNameColumn
		{
			get { return this.TypedTable.ConsigneeNameColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(200)]
		virtual public string ConsigneeName 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("ConsigneeName", GetConsigneeNameImpl, out cvt))
				{
					return cvt;
				}
				return GetConsigneeNameImpl();
			}
		}

		private string GetConsigneeNameImpl()
		{
			return (string)this.GetColumnValue(ConsigneeNameColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn MaximumGrossWeightColumn
		{
			get { return this.TypedTable.MaximumGrossWeightColumn; }
		}

		[DBDataType(typeof(System.Double))]
		virtual public Double? MaximumGrossWeight 
		{
			get 
			{
				Double? cvt;
				if (GetInterceptor<Double?>("MaximumGrossWeight", GetMaximumGrossWeightImpl, out cvt))
				{
					return cvt;
				}
				return GetMaximumGrossWeightImpl();
			}
		}

		private Double? GetMaximumGrossWeightImpl()
		{
			return (Double?)this.GetColumnValue(MaximumGrossWeightColumn, typeof(Double), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn MasterUcrColumn
		{
			get { return this.TypedTable.MasterUcrColumn; }
		}

		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		virtual public string MasterUcr 
		{
			get 
			{
				string cvt;
				if (GetInterceptor<string>("MasterUcr", GetMasterUcrImpl, out cvt))
				{
					return cvt;
				}
				return GetMasterUcrImpl();
			}
		}

		private string GetMasterUcrImpl()
		{
			return (string)this.GetColumnValue(MasterUcrColumn, typeof(string), true);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public DataColumn MasterUcrCloseDateTimeColumn
		{
			get { return this.TypedTable.MasterUcrCloseDateTimeColumn; }
		}

		[DBDataType(typeof(System.DateTime))]
		virtual public DateTime? MasterUcrCloseDateTime 
		{
			get 
			{
				DateTime? cvt;
				if (GetInterceptor<DateTime?>("MasterUcrCloseDateTime", GetMasterUcrCloseDateTimeImpl, out cvt))
				{
					return cvt;
				}
				return GetMasterUcrCloseDateTimeImpl();
			}
		}

		private DateTime? GetMasterUcrCloseDateTimeImpl()
		{
			return (DateTime?)this.GetColumnValue(MasterUcrCloseDateTimeColumn, typeof(DateTime), true);
		}
		
		/// <summary>EntityColumn for <see cref="ConsolidationTypeDescription"/>.</summary>
		public static readonly EntityColumn ConsolidationTypeDescriptionEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationTypeDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="CategoryDescription"/>.</summary>
		public static readonly EntityColumn CategoryDescriptionEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "CategoryDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationID"/>.</summary>
		public static readonly EntityColumn ConsolidationIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationTypeID"/>.</summary>
		public static readonly EntityColumn ConsolidationTypeIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationCategoryID"/>.</summary>
		public static readonly EntityColumn ConsolidationCategoryIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationCategoryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="InternalReference"/>.</summary>
		public static readonly EntityColumn InternalReferenceEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "InternalReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="MasterDocument"/>.</summary>
		public static readonly EntityColumn MasterDocumentEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "MasterDocument", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="HouseDocument"/>.</summary>
		public static readonly EntityColumn HouseDocumentEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "HouseDocument", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="AirCarrierID"/>.</summary>
		public static readonly EntityColumn AirCarrierIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "AirCarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="AirCarrierCode"/>.</summary>
		public static readonly EntityColumn AirCarrierCodeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "AirCarrierCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="AirCarrierName"/>.</summary>
		public static readonly EntityColumn AirCarrierNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "AirCarrierName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OceanCarrierID"/>.</summary>
		public static readonly EntityColumn OceanCarrierIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OceanCarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OceanCarrierName"/>.</summary>
		public static readonly EntityColumn OceanCarrierNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OceanCarrierName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="TransportIdentity"/>.</summary>
		public static readonly EntityColumn TransportIdentityEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "TransportIdentity", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="Vessel"/>.</summary>
		public static readonly EntityColumn VesselEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "Vessel", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="DepartureDate"/>.</summary>
		public static readonly EntityColumn DepartureDateEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "DepartureDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OriginLocation"/>.</summary>
		public static readonly EntityColumn OriginLocationEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OriginLocation", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OriginUnLocationID"/>.</summary>
		public static readonly EntityColumn OriginUnLocationIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OriginUnLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OriginUnLocationCode"/>.</summary>
		public static readonly EntityColumn OriginUnLocationCodeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OriginUnLocationCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OriginUnLocationName"/>.</summary>
		public static readonly EntityColumn OriginUnLocationNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OriginUnLocationName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="OriginUnLocationIataPortCode"/>.</summary>
		public static readonly EntityColumn OriginUnLocationIataPortCodeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "OriginUnLocationIataPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="DestinationUnLocationId"/>.</summary>
		public static readonly EntityColumn DestinationUnLocationIdEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "DestinationUnLocationId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="DestinationUnLocationCode"/>.</summary>
		public static readonly EntityColumn DestinationUnLocationCodeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "DestinationUnLocationCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="DestinationUnLocationName"/>.</summary>
		public static readonly EntityColumn DestinationUnLocationNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "DestinationUnLocationName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="DestinationUnLocationIataPortCode"/>.</summary>
		public static readonly EntityColumn DestinationUnLocationIataPortCodeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "DestinationUnLocationIataPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="CloseOutDateTime"/>.</summary>
		public static readonly EntityColumn CloseOutDateTimeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "CloseOutDateTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationStateID"/>.</summary>
		public static readonly EntityColumn ConsolidationStateIDEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationStateID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationStateDescription"/>.</summary>
		public static readonly EntityColumn ConsolidationStateDescriptionEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationStateDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="IsDeleted"/>.</summary>
		public static readonly EntityColumn IsDeletedEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ModifiedOn"/>.</summary>
		public static readonly EntityColumn ModifiedOnEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationStateDateTime"/>.</summary>
		public static readonly EntityColumn ConsolidationStateDateTimeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationStateDateTime", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsolidationReference"/>.</summary>
		public static readonly EntityColumn ConsolidationReferenceEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsolidationReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsignorName"/>.</summary>
		public static readonly EntityColumn ConsignorNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsignorName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="ConsigneeName"/>.</summary>
		public static readonly EntityColumn ConsigneeNameEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "ConsigneeName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="MaximumGrossWeight"/>.</summary>
		public static readonly EntityColumn MaximumGrossWeightEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "MaximumGrossWeight", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="MasterUcr"/>.</summary>
		public static readonly EntityColumn MasterUcrEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "MasterUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>EntityColumn for <see cref="MasterUcrCloseDateTime"/>.</summary>
		public static readonly EntityColumn MasterUcrCloseDateTimeEntityColumn
			= new EntityColumn(typeof(ListConsolidationViewObject), "MasterUcrCloseDateTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	}
}
