using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsUnloadingRemarksItemDataRow
	/// <summary>
	///Represents an Item in an Unloading Remarks message
	///</summary>
	[Serializable()]
	public abstract class NctsUnloadingRemarksItemDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the NctsUnloadingRemarksItemDataRow class with 
		/// the specified <see cref="DataRowBuilder"/>
		/// </summary>
		protected NctsUnloadingRemarksItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

		#endregion

		#region Instance Properties

		/// <summary>
		/// Gets the <see cref="NctsUnloadingRemarksItemDataTable"/> to which this row belongs to.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsUnloadingRemarksItemDataTable TypedTable
		{
			get { return (NctsUnloadingRemarksItemDataTable)this.Table; }
		}

		#endregion

		#region GetTableType

		/// <summary>
		/// Retrieves the <see cref="NctsUnloadingRemarksItemDataTable"/> type which represents the table associated with
		/// instances of the <see cref="NctsUnloadingRemarksItem"/> entity.
		/// </summary>
		/// <returns>A <see cref="NctsUnloadingRemarksItemDataTable"/> type.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			return typeof(NctsUnloadingRemarksItemDataTable);
		}

		#endregion

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause{get{return "";} }
		
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct{get{return false;} }
		
		#region NctsUnloadingRemarksHeader

		/// <summary>
		/// Provides access to the <see cref="NctsUnloadingRemarksHeader"/> object related to this object by
		/// the NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem", QueryDirection.ParentQuery)]
		public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader
		{
			get
			{
				NctsUnloadingRemarksHeader value;
				if (this.GetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", () => this.GetNctsUnloadingRemarksHeaderImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksHeaderImpl();
			}

			set
			{ 
				if (!this.SetInterceptor<NctsUnloadingRemarksHeader>("NctsUnloadingRemarksHeader", value, (v) => this.SetNctsUnloadingRemarksHeaderImpl(v)))
					this.SetNctsUnloadingRemarksHeaderImpl(value);
			}
		}

		private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl()
		{
			return this.GetParent<NctsUnloadingRemarksHeader>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsUnloadingRemarksHeaderImpl(NctsUnloadingRemarksHeader value)
		{
			if (value == null)
		    {
		        this.SetNull(NctsUnloadingRemarksHeaderIDColumn);
            }
            else
            {
                this.SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value, value.NctsUnloadingRemarksHeaderIDColumn);
            }
			OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksHeader"));
		}

		#endregion

		#region NctsUnloadingRemarksItemContainers

		/// <summary>
		/// Provides access to the <see cref="NctsUnloadingRemarksItemContainer"/> collection related to this object by
		/// the NctsUnloadingRemarksItem_NctsUnloadingRemarksItemContainer foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksItemContainer", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsUnloadingRemarksItemContainer> NctsUnloadingRemarksItemContainers
		{
			get
			{
				ReadOnlyEntityList<NctsUnloadingRemarksItemContainer> value;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksItemContainer>>("NctsUnloadingRemarksItemContainers", () => this.GetNctsUnloadingRemarksItemContainersImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksItemContainersImpl();
			}
		}

		private ReadOnlyEntityList<NctsUnloadingRemarksItemContainer> GetNctsUnloadingRemarksItemContainersImpl()
		{
			return this.GetManagedChildren<NctsUnloadingRemarksItemContainer>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksItemContainer);
		}

		#endregion

		#region NctsUnloadingRemarksItemResultsOfControls

		/// <summary>
		/// Provides access to the <see cref="NctsUnloadingRemarksItemResultsOfControl"/> collection related to this object by
		/// the NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsUnloadingRemarksItemResultsOfControl> NctsUnloadingRemarksItemResultsOfControls
		{
			get
			{
				ReadOnlyEntityList<NctsUnloadingRemarksItemResultsOfControl> value;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksItemResultsOfControl>>("NctsUnloadingRemarksItemResultsOfControls", () => this.GetNctsUnloadingRemarksItemResultsOfControlsImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksItemResultsOfControlsImpl();
			}
		}

		private ReadOnlyEntityList<NctsUnloadingRemarksItemResultsOfControl> GetNctsUnloadingRemarksItemResultsOfControlsImpl()
		{
			return this.GetManagedChildren<NctsUnloadingRemarksItemResultsOfControl>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl);
		}

		#endregion

		#region NctsUnloadingRemarksPackages

		/// <summary>
		/// Provides access to the <see cref="NctsUnloadingRemarksPackage"/> collection related to this object by
		/// the NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsUnloadingRemarksPackage> NctsUnloadingRemarksPackages
		{
			get
			{
				ReadOnlyEntityList<NctsUnloadingRemarksPackage> value;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksPackage>>("NctsUnloadingRemarksPackages", () => this.GetNctsUnloadingRemarksPackagesImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksPackagesImpl();
			}
		}

		private ReadOnlyEntityList<NctsUnloadingRemarksPackage> GetNctsUnloadingRemarksPackagesImpl()
		{
			return this.GetManagedChildren<NctsUnloadingRemarksPackage>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage);
		}

		#endregion

		#region NctsUnloadingRemarksProducedDocuments

		/// <summary>
		/// Provides access to the <see cref="NctsUnloadingRemarksProducedDocument"/> collection related to this object by
		/// the NctsUnloadingRemarksItem_NctsUnloadingRemarksProducedDocument foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksProducedDocument", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsUnloadingRemarksProducedDocument> NctsUnloadingRemarksProducedDocuments
		{
			get
			{
				ReadOnlyEntityList<NctsUnloadingRemarksProducedDocument> value;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksProducedDocument>>("NctsUnloadingRemarksProducedDocuments", () => this.GetNctsUnloadingRemarksProducedDocumentsImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksProducedDocumentsImpl();
			}
		}

		private ReadOnlyEntityList<NctsUnloadingRemarksProducedDocument> GetNctsUnloadingRemarksProducedDocumentsImpl()
		{
			return this.GetManagedChildren<NctsUnloadingRemarksProducedDocument>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksProducedDocument);
		}

		#endregion

		#region UnloadingRemarksSensitiveGoodses

		/// <summary>
		/// Provides access to the <see cref="UnloadingRemarksSensitiveGoods"/> collection related to this object by
		/// the NctsUnloadingRemarksItem_UnloadingRemarksSensitiveGoods foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsUnloadingRemarksItem_UnloadingRemarksSensitiveGoods", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<UnloadingRemarksSensitiveGoods> UnloadingRemarksSensitiveGoodses
		{
			get
			{
				ReadOnlyEntityList<UnloadingRemarksSensitiveGoods> value;
				if (this.GetInterceptor<ReadOnlyEntityList<UnloadingRemarksSensitiveGoods>>("UnloadingRemarksSensitiveGoodses", () => this.GetUnloadingRemarksSensitiveGoodsesImpl(), out value))
					return value;
				return this.GetUnloadingRemarksSensitiveGoodsesImpl();
			}
		}

		private ReadOnlyEntityList<UnloadingRemarksSensitiveGoods> GetUnloadingRemarksSensitiveGoodsesImpl()
		{
			return this.GetManagedChildren<UnloadingRemarksSensitiveGoods>(EntityRelations.NctsUnloadingRemarksItem_UnloadingRemarksSensitiveGoods);
		}

		#endregion

		#region NctsDeclarationItem

		/// <summary>
		/// Provides access to the <see cref="NctsDeclarationItem"/> object related to this object by
		/// the NctsDeclarationItem_NctsUnloadingRemarksItem foreign key relation.
		/// </summary>
		/// <remarks> 
		/// No remarks.
		/// </remarks>
		[RelationProperty("NctsDeclarationItem_NctsUnloadingRemarksItem", QueryDirection.ParentQuery)]
		public virtual NctsDeclarationItem NctsDeclarationItem
		{
			get
			{
				NctsDeclarationItem value;
				if (this.GetInterceptor<NctsDeclarationItem>("NctsDeclarationItem", () => this.GetNctsDeclarationItemImpl(), out value))
					return value;
				return this.GetNctsDeclarationItemImpl();
			}

			set
			{ 
				if (!this.SetInterceptor<NctsDeclarationItem>("NctsDeclarationItem", value, (v) => this.SetNctsDeclarationItemImpl(v)))
					this.SetNctsDeclarationItemImpl(value);
			}
		}

		private NctsDeclarationItem GetNctsDeclarationItemImpl()
		{
			return this.GetParent<NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_NctsUnloadingRemarksItem, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsDeclarationItemImpl(NctsDeclarationItem value)
		{
			if (value == null)
		    {
		        this.SetNull(NctsDeclarationItemIDColumn);
            }
            else
            {
                this.SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
            }
			OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationItem"));
		}

		#endregion

		#region Columns
		#region NctsUnloadingRemarksItemID

		/// <summary>This is the DataColumn object for the NctsUnloadingRemarksItemID column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsUnloadingRemarksItemIDColumn
		{
			get { return this.TypedTable.NctsUnloadingRemarksItemIDColumn; }
		}

		/// <summary>
		///Unloading Remarks Item Id (Unique)
		///</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsUnloadingRemarksItemID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("NctsUnloadingRemarksItemID", () => this.GetNctsUnloadingRemarksItemIDImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksItemIDImpl();
			}
		}

		private System.Guid GetNctsUnloadingRemarksItemIDImpl()
		{
			return (System.Guid) this.GetColumnValue(this.NctsUnloadingRemarksItemIDColumn, typeof(System.Guid), false);
		}
			
		#endregion
		#region NctsUnloadingRemarksHeaderID

		/// <summary>This is the DataColumn object for the NctsUnloadingRemarksHeaderID column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsUnloadingRemarksHeaderIDColumn
		{
			get { return this.TypedTable.NctsUnloadingRemarksHeaderIDColumn; }
		}

		/// <summary>
		///Unloading Remarks Header Id (Foreign Key)
		///</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsUnloadingRemarksHeaderID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("NctsUnloadingRemarksHeaderID", () => this.GetNctsUnloadingRemarksHeaderIDImpl(), out value))
					return value;
				return this.GetNctsUnloadingRemarksHeaderIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("NctsUnloadingRemarksHeaderID", value, (v) => this.SetNctsUnloadingRemarksHeaderIDImpl(v)))
					this.SetNctsUnloadingRemarksHeaderIDImpl(value);
			}
		}

		private System.Guid GetNctsUnloadingRemarksHeaderIDImpl()
		{
			return (System.Guid) this.GetColumnValue(this.NctsUnloadingRemarksHeaderIDColumn, typeof(System.Guid), false);
		}
			
	
		private void SetNctsUnloadingRemarksHeaderIDImpl(System.Guid value)
		{
			this.SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value);
		
		}
			
		#endregion
		#region NctsDeclarationItemID

		/// <summary>This is the DataColumn object for the NctsDeclarationItemID column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsDeclarationItemIDColumn
		{
			get { return this.TypedTable.NctsDeclarationItemIDColumn; }
		}

		/// <summary>
		///Declaration Item ID (Foreign Key)
		///</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsDeclarationItemID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("NctsDeclarationItemID", () => this.GetNctsDeclarationItemIDImpl(), out value))
					return value;
				return this.GetNctsDeclarationItemIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("NctsDeclarationItemID", value, (v) => this.SetNctsDeclarationItemIDImpl(v)))
					this.SetNctsDeclarationItemIDImpl(value);
			}
		}

		private System.Guid GetNctsDeclarationItemIDImpl()
		{
			return (System.Guid) this.GetColumnValue(this.NctsDeclarationItemIDColumn, typeof(System.Guid), false);
		}
			
	
		private void SetNctsDeclarationItemIDImpl(System.Guid value)
		{
			this.SetColumnValue(NctsDeclarationItemIDColumn, value);
		
		}
			
		#endregion
		#region CommodityCode

		/// <summary>This is the DataColumn object for the CommodityCode column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CommodityCodeColumn
		{
			get { return this.TypedTable.CommodityCodeColumn; }
		}

		/// <summary>
		///The HS code for the commodity (Only used if no sensitive goods are specified)
		///</summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(22)]
		public virtual System.String CommodityCode
		{
			get
			{
				System.String value;
				if (this.GetInterceptor<System.String>("CommodityCode", () => this.GetCommodityCodeImpl(), out value))
					return value;
				return this.GetCommodityCodeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.String>("CommodityCode", value, (v) => this.SetCommodityCodeImpl(v)))
					this.SetCommodityCodeImpl(value);
			}
		}

		private System.String GetCommodityCodeImpl()
		{
			return (System.String) this.GetColumnValue(this.CommodityCodeColumn, typeof(System.String), true);
		}
	
		private void SetCommodityCodeImpl(System.String value)
		{

			this.SetColumnValue(CommodityCodeColumn, value);
		
		}
			
		#endregion
		#region GoodsDescription

		/// <summary>This is the DataColumn object for the GoodsDescription column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsDescriptionColumn
		{
			get { return this.TypedTable.GoodsDescriptionColumn; }
		}

		/// <summary>
		///Goods description,if commodity code is absent (Only used if no sensitive goods are specified)
		///</summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(260)]
		public virtual System.String GoodsDescription
		{
			get
			{
				System.String value;
				if (this.GetInterceptor<System.String>("GoodsDescription", () => this.GetGoodsDescriptionImpl(), out value))
					return value;
				return this.GetGoodsDescriptionImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.String>("GoodsDescription", value, (v) => this.SetGoodsDescriptionImpl(v)))
					this.SetGoodsDescriptionImpl(value);
			}
		}

		private System.String GetGoodsDescriptionImpl()
		{
			return (System.String) this.GetColumnValue(this.GoodsDescriptionColumn, typeof(System.String), true);
		}
	
		private void SetGoodsDescriptionImpl(System.String value)
		{

			this.SetColumnValue(GoodsDescriptionColumn, value);
		
		}
			
		#endregion
		#region GrossMass

		/// <summary>This is the DataColumn object for the GrossMass column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GrossMassColumn
		{
			get { return this.TypedTable.GrossMassColumn; }
		}

		/// <summary>
		///Gross mass of the commodity.Only used if no sensitive goods specified
		///</summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> GrossMass
		{
			get
			{
				System.Nullable<System.Decimal> value;
				if (this.GetInterceptor<System.Nullable<System.Decimal>>("GrossMass", () => this.GetGrossMassImpl(), out value))
					return value;
				return this.GetGrossMassImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Decimal>>("GrossMass", value, (v) => this.SetGrossMassImpl(v)))
					this.SetGrossMassImpl(value);
			}
		}

		private System.Nullable<System.Decimal> GetGrossMassImpl()
		{
			return (System.Nullable<System.Decimal>) this.GetColumnValue(this.GrossMassColumn, typeof(System.Decimal), true);
		}
	
		private void SetGrossMassImpl(System.Nullable<System.Decimal> value)
		{

			this.SetColumnValue(GrossMassColumn, value);
		
		}
			
		#endregion
		#region NetMass

		/// <summary>This is the DataColumn object for the NetMass column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NetMassColumn
		{
			get { return this.TypedTable.NetMassColumn; }
		}

		/// <summary>
		///Net does not need to be the same as package weight
		///</summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual System.Nullable<System.Decimal> NetMass
		{
			get
			{
				System.Nullable<System.Decimal> value;
				if (this.GetInterceptor<System.Nullable<System.Decimal>>("NetMass", () => this.GetNetMassImpl(), out value))
					return value;
				return this.GetNetMassImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Decimal>>("NetMass", value, (v) => this.SetNetMassImpl(v)))
					this.SetNetMassImpl(value);
			}
		}

		private System.Nullable<System.Decimal> GetNetMassImpl()
		{
			return (System.Nullable<System.Decimal>) this.GetColumnValue(this.NetMassColumn, typeof(System.Decimal), true);
		}
	
		private void SetNetMassImpl(System.Nullable<System.Decimal> value)
		{

			this.SetColumnValue(NetMassColumn, value);
		
		}
			
		#endregion
		#region ItemNumber

		/// <summary>This is the DataColumn object for the ItemNumber column.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemNumberColumn
		{
			get { return this.TypedTable.ItemNumberColumn; }
		}

		/// <summary>
		///Item number from the message
		///</summary>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Int32 ItemNumber
		{
			get
			{
				System.Int32 value;
				if (this.GetInterceptor<System.Int32>("ItemNumber", () => this.GetItemNumberImpl(), out value))
					return value;
				return this.GetItemNumberImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Int32>("ItemNumber", value, (v) => this.SetItemNumberImpl(v)))
					this.SetItemNumberImpl(value);
			}
		}

		private System.Int32 GetItemNumberImpl()
		{
			return (System.Int32) this.GetColumnValue(this.ItemNumberColumn, typeof(System.Int32), false);
		}
	
		private void SetItemNumberImpl(System.Int32 value)
		{
			this.SetColumnValue(ItemNumberColumn, value);
		
		}
			
		#endregion
		#endregion

		#region EntityColumns

		/// <summary>
		///Provides access to metadata for the NctsUnloadingRemarksItemID column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "NctsUnloadingRemarksItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the NctsUnloadingRemarksHeaderID column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn NctsUnloadingRemarksHeaderIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "NctsUnloadingRemarksHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the NctsDeclarationItemID column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "NctsDeclarationItemID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the CommodityCode column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn CommodityCodeEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "CommodityCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the GoodsDescription column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "GoodsDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the GrossMass column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn GrossMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "GrossMass", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the NetMass column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn NetMassEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "NetMass", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides access to metadata for the ItemNumber column in EntityManager queries.
		///</summary>
		public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItem), "ItemNumber", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion //EntityColumns

	}
	#endregion //NctsUnloadingRemarksItemDataRow

	#region Generated DataTables
	#region NctsUnloadingRemarksItemResultsOfControlDataTable
	/// <summary>
	/// Represents an object model of the 'NctsUnloadingRemarksItemResultsOfControl' database table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class NctsUnloadingRemarksItemResultsOfControlDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the NctsUnloadingRemarksItemResultsOfControlDataTable class.
		/// </summary>
		public NctsUnloadingRemarksItemResultsOfControlDataTable(){ }
	
		/// <summary>
		/// Initializes a new instance of the NctsUnloadingRemarksItemResultsOfControlDataTable class.
		/// </summary>
		/// <param name="pInfo">The <see cref="SerializationInfo"/> to use to initialize the table.</param>
		/// <param name="pContext">The <see cref="StreamingContext"/> to use to initialize the table.</param>
		protected NctsUnloadingRemarksItemResultsOfControlDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion
	
		/// <summary>
		///  Creates a new <see cref="DataRow"/> using the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The <see cref="DataRowBuilder"/> to use when creating the <see cref="DataRow"/>.</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new NctsUnloadingRemarksItemResultsOfControl(pRowBuilder);
		}

		/// <summary>
		///  Gets the type for the <see cref="DataRow"/> to use by the <see cref="NewRowFromBuilder"/> method.
		/// </summary>
		/// <returns>A <see cref="Type"/> instance representing the type for the <see cref="DataRow"/> to use by the <see cref="NewRowFromBuilder"/></returns>
		protected override Type GetRowType()
		{
			return typeof(NctsUnloadingRemarksItemResultsOfControl);
		}
	
		/// <summary>
		///		Gets the DataSourceKeyName for which the Table and its DataRows belongs to.
		/// </summary>
		/// <value><c>DataSourceKeyName</c> is a <see cref="string"/> type that represents the DataSource Key.</value>
		public override string DataSourceKeyName{ get { return  "default"; } }

		#region Column Accessors
		/// <summary>This is a strongly typed <see cref="DataColumn"/> accessor. </summary>
		public DataColumn NctsDUnloadingRemarksItemResultsOfControlIDColumn
		{
			get
			{
				if (this.mNctsDUnloadingRemarksItemResultsOfControlIDColumn != null)
					return this.mNctsDUnloadingRemarksItemResultsOfControlIDColumn;
	
				this.mNctsDUnloadingRemarksItemResultsOfControlIDColumn = base.GetColumn("NctsDUnloadingRemarksItemResultsOfControlID", true);
				return this.mNctsDUnloadingRemarksItemResultsOfControlIDColumn;
			}
		}
		private DataColumn mNctsDUnloadingRemarksItemResultsOfControlIDColumn;

		/// <summary>This is a strongly typed <see cref="DataColumn"/> accessor. </summary>
		public DataColumn NctsUnloadingRemarksItemIDColumn
		{
			get
			{
				if (this.mNctsUnloadingRemarksItemIDColumn != null)
					return this.mNctsUnloadingRemarksItemIDColumn;
	
				this.mNctsUnloadingRemarksItemIDColumn = base.GetColumn("NctsUnloadingRemarksItemID", true);
				return this.mNctsUnloadingRemarksItemIDColumn;
			}
		}
		private DataColumn mNctsUnloadingRemarksItemIDColumn;

		/// <summary>This is a strongly typed <see cref="DataColumn"/> accessor. </summary>
		public DataColumn NctsResultsOfControlIDColumn
		{
			get
			{
				if (this.mNctsResultsOfControlIDColumn != null)
					return this.mNctsResultsOfControlIDColumn;
	
				this.mNctsResultsOfControlIDColumn = base.GetColumn("NctsResultsOfControlID", true);
				return this.mNctsResultsOfControlIDColumn;
			}
		}
		private DataColumn mNctsResultsOfControlIDColumn;
		#endregion

		#region TableMapping

		// IRdbTable Methods - To create mapping info
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo lInfo = new RdbTableMappingInfo(this);
			lInfo.SourceOwnerName = "Ncts";
			lInfo.SourceTableName = "NctsUnloadingRemarksItemResultsOfControl";
			lInfo.ConcurrencyColumnName = "";
			lInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lMappings = lInfo.TableMapping.ColumnMappings;
			lMappings.Clear();
			lMappings.Add("NctsDUnloadingRemarksItemResultsOfControlID", "NctsDUnloadingRemarksItemResultsOfControlID");
			lMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
			lMappings.Add("NctsResultsOfControlID", "NctsResultsOfControlID");
			return lInfo;
		}

		#endregion

		#region InitColumnsProperties

		/// <summary>
		/// Allows subclasses to init table columns that may be distinct for them.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		// Initializes the table column captions
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();

			this.NctsDUnloadingRemarksItemResultsOfControlIDColumn.Caption = "NctsDUnloadingRemarksItemResultsOfControlID";
			this.NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
			this.NctsResultsOfControlIDColumn.Caption = "NctsResultsOfControlID";
		}
		#endregion
	}
	#endregion
	#endregion //Generated DataTables

	#region Generated Entities
	#region NctsUnloadingRemarksItemResultsOfControl
	/// <summary>
	///Records Results of Control for the Item.
	///</summary>
	[Serializable()]
	public sealed class NctsUnloadingRemarksItemResultsOfControl : NctsUnloadingRemarksItemResultsOfControlDataRow
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the NctsUnloadingRemarksItemResultsOfControl class.
		/// </summary>
		private NctsUnloadingRemarksItemResultsOfControl() : this(null) { }

		/// <summary>Initializes a new instance of the NctsUnloadingRemarksItemResultsOfControl class.</summary>
		/// <param name="pRowBuilder">The builder used to construct the NctsUnloadingRemarksItemResultsOfControlDataRow</param>
		public NctsUnloadingRemarksItemResultsOfControl(DataRowBuilder pRowBuilder) : base(pRowBuilder){ }

		#endregion
	}
	#endregion
	#endregion //Generated Entities

}
