#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	
	
	/// <summary>
	/// Base entity row class for QuanebexInventory entities. Each instance of this class encapsulates one QuanebexInventory entity. It provides all the functions for actual data manipulation and retrieval.
	/// </summary>
	[Serializable()]
	public abstract class QuanebexInventoryDataRow : QuanebexBusinessObjectBase, IRdbEntity {
		/// <summary>
		/// Advanced!!! - Creates a new QuanebexInventoryDataRow through DataRowBuilder. Used to instantiate entities only through QuanebexInventoryDataTable.NewRow
		/// </summary>
		/// <param name="pRowBuilder">Advanced!!! - DataRowBuilder</param>
		protected QuanebexInventoryDataRow(System.Data.DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
		
		#region Public Properties

		/// <summary>
		/// Advanced!!! - Typed DataTable, same object as Table, just already cast to proper type for easy access
		/// </summary>
		/// <value>Advanced!!! -  Typed DataTable </value>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new QuanebexInventoryDataTable TypedTable {
			get {
				return ((QuanebexInventoryDataTable)(base.Table));
			}
		}
		
		/// <summary>
		/// Advanced!!! - Returns Type of the strongly typed descendant of QuanebexInventoryDataTable instance field Table.
		/// </summary>
		/// <returns>Type of strongly typed QuanebexInventoryDataTable</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(QuanebexInventoryDataTable);
		}
		
		/// <summary>
		/// Advanced!!! - instance of SqlWhereClause from SQLGenerationDirectives for current QuanebexInventory
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}
		
		/// <summary>
		/// Advanced!!! - instance of ForceSqlDistinct from SQLGenerationDirectives for current QuanebexInventory
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}
		#endregion
		#region Relation Properties
		
		/// <summary>
		/// Gets the parent QuanebexInventory where QuanebexInventory.QuanebexInventoryID = QuanebexInventory.ParentQuanebexInventoryID.
		/// </summary>
		/// <value>The related QuanebexInventory.</value>
		[RelationProperty("QuanebexInventory_QuanebexInventory", QueryDirection.ToParents)]
		public virtual QuanebexInventory ParentQuanebexInventory {
			get {
				QuanebexInventory value;
				if ((this.GetInterceptor("ParentQuanebexInventory", new PropertyGetterCore<QuanebexInventory>(this.GetParentQuanebexInventoryImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetParentQuanebexInventoryImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ParentQuanebexInventory", value, new PropertySetterCore<QuanebexInventory>(this.SetParentQuanebexInventoryImpl)) == false)) {
					this.SetParentQuanebexInventoryImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets parent ParentQuanebexInventory where QuanebexInventory.QuanebexInventoryID = QuanebexInventory.ParentQuanebexInventoryID.
		/// </summary>
		private QuanebexInventory GetParentQuanebexInventoryImpl() {
			return this.GetParent<QuanebexInventory>(EntityRelations.QuanebexInventory_QuanebexInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Actual method that sets related QuanebexInventory where QuanebexInventory.QuanebexInventoryID = QuanebexInventory.ParentQuanebexInventoryID
		/// </summary>
		/// <param name="value">Related QuanebexInventory</param>
		private void SetParentQuanebexInventoryImpl(QuanebexInventory value) {
			if ((value == null)) {
				this.SetNull(this.ParentQuanebexInventoryIDColumn);
			}
			else {
				this.SetColumnValue(this.ParentQuanebexInventoryIDColumn, value, value.QuanebexInventoryIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ParentQuanebexInventory"));
		}
		
		/// <summary>
		/// Gets the related QuanebexInventory where QuanebexInventory.ParentQuanebexInventoryID = QuanebexInventory.QuanebexInventoryID.
		/// </summary>
		/// <value>The ReadOnlyEntityList of QuanebexInventory.</value>
		[RelationProperty("QuanebexInventory_QuanebexInventory", QueryDirection.ToChildren)]
		public virtual ReadOnlyEntityList<QuanebexInventory> SubordinateRecords {
			get {
				ReadOnlyEntityList<QuanebexInventory> value;
				if ((this.GetInterceptor("SubordinateRecords", new PropertyGetterCore<ReadOnlyEntityList<QuanebexInventory>>(this.GetSubordinateRecordsImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetSubordinateRecordsImpl();
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related SubordinateRecords where QuanebexInventory.ParentQuanebexInventoryID = QuanebexInventory.QuanebexInventoryID. 
		/// </summary>
		private ReadOnlyEntityList<QuanebexInventory> GetSubordinateRecordsImpl() {
			return this.GetManagedChildren<QuanebexInventory>(EntityRelations.QuanebexInventory_QuanebexInventory);
		}
		
		/// <summary>
		/// Gets the related mandatory or optional ConsignmentCategory where QuanebexInventory.ConsignmentCategoryID = ConsignmentCategory.ConsignmentCategoryID.
		/// </summary>
		/// <value>The related ConsignmentCategory.</value>
		[RelationProperty("ConsignmentCategory_QuanebexInventory", QueryDirection.ToParents)]
		public virtual ConsignmentCategory ConsignmentCategory {
			get {
				ConsignmentCategory value;
				if ((this.GetInterceptor("ConsignmentCategory", new PropertyGetterCore<ConsignmentCategory>(this.GetConsignmentCategoryImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetConsignmentCategoryImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ConsignmentCategory", value, new PropertySetterCore<ConsignmentCategory>(this.SetConsignmentCategoryImpl)) == false)) {
					this.SetConsignmentCategoryImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related ConsignmentCategory where QuanebexInventory.ConsignmentCategoryID = ConsignmentCategory.ConsignmentCategoryID.
		/// </summary>
		private ConsignmentCategory GetConsignmentCategoryImpl() {
			return this.GetParent<ConsignmentCategory>(EntityRelations.ConsignmentCategory_QuanebexInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Actual method that sets related ConsignmentCategory where QuanebexInventory.ConsignmentCategoryID = ConsignmentCategory.ConsignmentCategoryID
		/// </summary>
		/// <param name="value">Related ConsignmentCategory</param>
		private void SetConsignmentCategoryImpl(ConsignmentCategory value) {
			if ((value == null)) {
				this.SetNull(this.ConsignmentCategoryIDColumn);
			}
			else {
				this.SetColumnValue(this.ConsignmentCategoryIDColumn, value, value.ConsignmentCategoryIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ConsignmentCategory"));
		}
		
		/// <summary>
		/// Gets the related QuanebexReleaseNote where QuanebexInventory.QuanebexInventoryID = QuanebexReleaseNote.QuanebexInventoryID.
		/// </summary>
		/// <value>The ReadOnlyEntityList of QuanebexReleaseNote.</value>
		[RelationProperty("QuanebexInventory_QuanebexReleaseNote", QueryDirection.ToChildren)]
		public virtual ReadOnlyEntityList<QuanebexReleaseNote> QuanebexReleaseNotes {
			get {
				ReadOnlyEntityList<QuanebexReleaseNote> value;
				if ((this.GetInterceptor("QuanebexReleaseNotes", new PropertyGetterCore<ReadOnlyEntityList<QuanebexReleaseNote>>(this.GetQuanebexReleaseNotesImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetQuanebexReleaseNotesImpl();
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related QuanebexReleaseNotes where QuanebexInventory.QuanebexInventoryID = QuanebexReleaseNote.QuanebexInventoryID. 
		/// </summary>
		private ReadOnlyEntityList<QuanebexReleaseNote> GetQuanebexReleaseNotesImpl() {
			return this.GetManagedChildren<QuanebexReleaseNote>(EntityRelations.QuanebexInventory_QuanebexReleaseNote);
		}
		
		/// <summary>
		/// Gets the related QuanebexInventoryReceipt where QuanebexInventory.QuanebexInventoryID = QuanebexInventoryReceipt.QuanebexInventoryID.
		/// </summary>
		/// <value>The ReadOnlyEntityList of QuanebexInventoryReceipt.</value>
		[RelationProperty("QuanebexInventory_QuanebexInventoryReceipt", QueryDirection.ToChildren)]
		public virtual ReadOnlyEntityList<QuanebexInventoryReceipt> QuanebexInventoryReceipts {
			get {
				ReadOnlyEntityList<QuanebexInventoryReceipt> value;
				if ((this.GetInterceptor("QuanebexInventoryReceipts", new PropertyGetterCore<ReadOnlyEntityList<QuanebexInventoryReceipt>>(this.GetQuanebexInventoryReceiptsImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetQuanebexInventoryReceiptsImpl();
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related QuanebexInventoryReceipts where QuanebexInventory.QuanebexInventoryID = QuanebexInventoryReceipt.QuanebexInventoryID. 
		/// </summary>
		private ReadOnlyEntityList<QuanebexInventoryReceipt> GetQuanebexInventoryReceiptsImpl() {
			return this.GetManagedChildren<QuanebexInventoryReceipt>(EntityRelations.QuanebexInventory_QuanebexInventoryReceipt);
		}

		/// <summary>
		/// Gets the related InterShedRemoval where QuanebexInventory.QuanebexInventoryID = InterShedRemoval.QuanebexInventoryID.
		/// </summary>
		/// <value>The related InterShedRemoval.</value>
		[RelationProperty("QuanebexInventory_InterShedRemoval", QueryDirection.ToChildren)]
		public virtual InterShedRemoval InterShedRemoval {
			get {
				InterShedRemoval value;
				if ((this.GetInterceptor("InterShedRemoval", new PropertyGetterCore<InterShedRemoval>(this.GetInterShedRemovalImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetInterShedRemovalImpl();
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets mandatory InterShedRemoval where QuanebexInventory.QuanebexInventoryID = InterShedRemoval.QuanebexInventoryID.
		/// </summary>
		private InterShedRemoval GetInterShedRemovalImpl() {
			return this.GetChild<InterShedRemoval>(EntityRelations.QuanebexInventory_InterShedRemoval, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Gets the mandatory related mandatory or optional ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID.
		/// </summary>
		/// <value>The related ErtsInventoryStatus.</value>
		[RelationProperty("QuanebexInventory_ErtsInventoryStatus", QueryDirection.ToChildren)]
		public virtual ErtsInventoryStatus ErtsInventoryStatus {
			get {
				ErtsInventoryStatus value;
				if ((this.GetInterceptor("ErtsInventoryStatus", new PropertyGetterCore<ErtsInventoryStatus>(this.GetErtsInventoryStatusImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetErtsInventoryStatusImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ErtsInventoryStatus", value, new PropertySetterCore<ErtsInventoryStatus>(this.SetErtsInventoryStatusImpl)) == false)) {
					this.SetErtsInventoryStatusImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets mandatory ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID.
		/// </summary>
		private ErtsInventoryStatus GetErtsInventoryStatusImpl() {
			return this.GetChild<ErtsInventoryStatus>(EntityRelations.QuanebexInventory_ErtsInventoryStatus, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Actual method that sets related ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID
		/// </summary>
		/// <param name="value">Related ErtsInventoryStatus</param>
		private void SetErtsInventoryStatusImpl(ErtsInventoryStatus value) {
			if ((value == null)) {
				this.SetNull(this.QuanebexInventoryStatusIDColumn);
			}
			else {
				this.SetColumnValue(this.QuanebexInventoryStatusIDColumn, value, value.ErtsInventoryStatusIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventoryStatus"));
		}
		
		/// <summary>
		/// Gets the related mandatory or optional ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID.
		/// </summary>
		/// <value>The related ErtsInventoryStatus.</value>
		[RelationProperty("ErtsInventoryStatus_QuanebexInventory", QueryDirection.ToParents)]
		public virtual ErtsInventoryStatus ErtsInventoryStatus_1 {
			get {
				ErtsInventoryStatus value;
				if ((this.GetInterceptor("ErtsInventoryStatus_1", new PropertyGetterCore<ErtsInventoryStatus>(this.GetErtsInventoryStatus_1Impl), out value) == true)) {
					return value;
				}
				else {
					return this.GetErtsInventoryStatus_1Impl();
				}
			}
			set {
				if ((this.SetInterceptor("ErtsInventoryStatus_1", value, new PropertySetterCore<ErtsInventoryStatus>(this.SetErtsInventoryStatus_1Impl)) == false)) {
					this.SetErtsInventoryStatus_1Impl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID.
		/// </summary>
		private ErtsInventoryStatus GetErtsInventoryStatus_1Impl() {
			return this.GetParent<ErtsInventoryStatus>(EntityRelations.ErtsInventoryStatus_QuanebexInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Actual method that sets related ErtsInventoryStatus where QuanebexInventory.QuanebexInventoryStatusID = ErtsInventoryStatus.ErtsInventoryStatusID
		/// </summary>
		/// <param name="value">Related ErtsInventoryStatus</param>
		private void SetErtsInventoryStatus_1Impl(ErtsInventoryStatus value) {
			if ((value == null)) {
				this.SetNull(this.QuanebexInventoryStatusIDColumn);
			}
			else {
				this.SetColumnValue(this.QuanebexInventoryStatusIDColumn, value, value.ErtsInventoryStatusIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventoryStatus_1"));
		}
		
		/// <summary>
		/// Gets the related optional Shed where QuanebexInventory.PreviousShedId = Shed.ShedID.
		/// </summary>
		/// <value>The related Shed.</value>
		[RelationProperty("Shed_QuanebexInventory", QueryDirection.ToParents)]
		public virtual Shed PreviousShed {
			get {
				Shed value;
				if ((this.GetInterceptor("PreviousShed", new PropertyGetterCore<Shed>(this.GetPreviousShedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPreviousShedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PreviousShed", value, new PropertySetterCore<Shed>(this.SetPreviousShedImpl)) == false)) {
					this.SetPreviousShedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets related Shed where QuanebexInventory.PreviousShedId = Shed.ShedID.
		/// </summary>
		private Shed GetPreviousShedImpl() {
			return this.GetParent<Shed>(EntityRelations.Shed_QuanebexInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Actual method that sets related Shed where QuanebexInventory.PreviousShedId = Shed.ShedID
		/// </summary>
		/// <param name="value">Related Shed</param>
		private void SetPreviousShedImpl(Shed value) {
			if ((value == null)) {
				this.SetNull(this.PreviousShedIdColumn);
			}
			else {
				this.SetColumnValue(this.PreviousShedIdColumn, value, value.ShedIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousShed"));
		}
		#endregion
		
		#region Table Column Accessors
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the QuanebexInventoryID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the QuanebexInventoryID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexInventoryIDColumn {
			get {
				return this.TypedTable.QuanebexInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's QuanebexInventoryID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid QuanebexInventoryID {
			get {
				Guid value;
				if ((this.GetInterceptor("QuanebexInventoryID", new PropertyGetterCore<Guid>(this.GetQuanebexInventoryIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetQuanebexInventoryIDImpl();
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.QuanebexInventoryID.
		///
		/// </summary>
		private Guid GetQuanebexInventoryIDImpl() {
			return ((Guid)(this.GetColumnValue(this.QuanebexInventoryIDColumn, typeof(Guid), false)));
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ParentQuanebexInventoryID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ParentQuanebexInventoryID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ParentQuanebexInventoryIDColumn {
			get {
				return this.TypedTable.ParentQuanebexInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ParentQuanebexInventoryID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ParentQuanebexInventoryID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("ParentQuanebexInventoryID", new PropertyGetterCore<Nullable<Guid>>(this.GetParentQuanebexInventoryIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetParentQuanebexInventoryIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ParentQuanebexInventoryID", value, new PropertySetterCore<Nullable<Guid>>(this.SetParentQuanebexInventoryIDImpl)) == false)) {
					this.SetParentQuanebexInventoryIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ParentQuanebexInventoryID.
		///
		/// </summary>
		private Nullable<Guid> GetParentQuanebexInventoryIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.ParentQuanebexInventoryIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ParentQuanebexInventoryID.
		/// </summary>
		private void SetParentQuanebexInventoryIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.ParentQuanebexInventoryIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the OriginLocationID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the OriginLocationID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginLocationIDColumn {
			get {
				return this.TypedTable.OriginLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's OriginLocationID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> OriginLocationID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("OriginLocationID", new PropertyGetterCore<Nullable<Guid>>(this.GetOriginLocationIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetOriginLocationIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("OriginLocationID", value, new PropertySetterCore<Nullable<Guid>>(this.SetOriginLocationIDImpl)) == false)) {
					this.SetOriginLocationIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.OriginLocationID.
		///
		/// </summary>
		private Nullable<Guid> GetOriginLocationIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.OriginLocationIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.OriginLocationID.
		/// </summary>
		private void SetOriginLocationIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.OriginLocationIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the DestinationLocationID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the DestinationLocationID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationLocationIDColumn {
			get {
				return this.TypedTable.DestinationLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's DestinationLocationID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> DestinationLocationID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("DestinationLocationID", new PropertyGetterCore<Nullable<Guid>>(this.GetDestinationLocationIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetDestinationLocationIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("DestinationLocationID", value, new PropertySetterCore<Nullable<Guid>>(this.SetDestinationLocationIDImpl)) == false)) {
					this.SetDestinationLocationIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.DestinationLocationID.
		///
		/// </summary>
		private Nullable<Guid> GetDestinationLocationIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.DestinationLocationIDColumn, typeof(Guid), true)));
		}
				
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.DestinationLocationID.
		/// </summary>
		private void SetDestinationLocationIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.DestinationLocationIDColumn, value);
		}

		/// <summary>
		/// Identifies the DataColumn object that corresponds to the BadgeID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the BadgeID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn {
			get {
				return this.TypedTable.BadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's BadgeID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> BadgeID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("BadgeID", new PropertyGetterCore<Nullable<Guid>>(this.GetBadgeIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetBadgeIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("BadgeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetBadgeIDImpl)) == false)) {
					this.SetBadgeIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.BadgeID.
		///
		/// </summary>
		private Nullable<Guid> GetBadgeIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.BadgeIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.BadgeID.
		/// </summary>
		private void SetBadgeIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.BadgeIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the SdcCodeID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the SdcCodeID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SdcCodeIDColumn {
			get {
				return this.TypedTable.SdcCodeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's SdcCodeID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> SdcCodeID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("SdcCodeID", new PropertyGetterCore<Nullable<Guid>>(this.GetSdcCodeIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetSdcCodeIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("SdcCodeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetSdcCodeIDImpl)) == false)) {
					this.SetSdcCodeIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.SdcCodeID.
		///
		/// </summary>
		private Nullable<Guid> GetSdcCodeIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.SdcCodeIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.SdcCodeID.
		/// </summary>
		private void SetSdcCodeIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.SdcCodeIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CarrierID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CarrierID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CarrierIDColumn {
			get {
				return this.TypedTable.CarrierIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CarrierID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CarrierID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("CarrierID", new PropertyGetterCore<Nullable<Guid>>(this.GetCarrierIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCarrierIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CarrierID", value, new PropertySetterCore<Nullable<Guid>>(this.SetCarrierIDImpl)) == false)) {
					this.SetCarrierIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CarrierID.
		///
		/// </summary>
		private Nullable<Guid> GetCarrierIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.CarrierIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CarrierID.
		/// </summary>
		private void SetCarrierIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.CarrierIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the NominatedAgentID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the NominatedAgentID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NominatedAgentIDColumn {
			get {
				return this.TypedTable.NominatedAgentIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's NominatedAgentID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> NominatedAgentID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("NominatedAgentID", new PropertyGetterCore<Nullable<Guid>>(this.GetNominatedAgentIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetNominatedAgentIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("NominatedAgentID", value, new PropertySetterCore<Nullable<Guid>>(this.SetNominatedAgentIDImpl)) == false)) {
					this.SetNominatedAgentIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.NominatedAgentID.
		///
		/// </summary>
		private Nullable<Guid> GetNominatedAgentIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.NominatedAgentIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.NominatedAgentID.
		/// </summary>
		private void SetNominatedAgentIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.NominatedAgentIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CustomsStatusID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CustomsStatusID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusIDColumn {
			get {
				return this.TypedTable.CustomsStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CustomsStatusID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CustomsStatusID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("CustomsStatusID", new PropertyGetterCore<Nullable<Guid>>(this.GetCustomsStatusIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCustomsStatusIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CustomsStatusID", value, new PropertySetterCore<Nullable<Guid>>(this.SetCustomsStatusIDImpl)) == false)) {
					this.SetCustomsStatusIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CustomsStatusID.
		///
		/// </summary>
		private Nullable<Guid> GetCustomsStatusIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.CustomsStatusIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CustomsStatusID.
		/// </summary>
		private void SetCustomsStatusIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.CustomsStatusIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the QuanebexInventoryStatusID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the QuanebexInventoryStatusID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexInventoryStatusIDColumn {
			get {
				return this.TypedTable.QuanebexInventoryStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's QuanebexInventoryStatusID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> QuanebexInventoryStatusID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("QuanebexInventoryStatusID", new PropertyGetterCore<Nullable<Guid>>(this.GetQuanebexInventoryStatusIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetQuanebexInventoryStatusIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("QuanebexInventoryStatusID", value, new PropertySetterCore<Nullable<Guid>>(this.SetQuanebexInventoryStatusIDImpl)) == false)) {
					this.SetQuanebexInventoryStatusIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.QuanebexInventoryStatusID.
		///
		/// </summary>
		private Nullable<Guid> GetQuanebexInventoryStatusIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.QuanebexInventoryStatusIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.QuanebexInventoryStatusID.
		/// </summary>
		private void SetQuanebexInventoryStatusIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.QuanebexInventoryStatusIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the BorderTransportModeID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the BorderTransportModeID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BorderTransportModeIDColumn {
			get {
				return this.TypedTable.BorderTransportModeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's BorderTransportModeID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> BorderTransportModeID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("BorderTransportModeID", new PropertyGetterCore<Nullable<Guid>>(this.GetBorderTransportModeIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetBorderTransportModeIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("BorderTransportModeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetBorderTransportModeIDImpl)) == false)) {
					this.SetBorderTransportModeIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.BorderTransportModeID.
		///
		/// </summary>
		private Nullable<Guid> GetBorderTransportModeIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.BorderTransportModeIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.BorderTransportModeID.
		/// </summary>
		private void SetBorderTransportModeIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.BorderTransportModeIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ConsignmentCategoryID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ConsignmentCategoryID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsignmentCategoryIDColumn {
			get {
				return this.TypedTable.ConsignmentCategoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ConsignmentCategoryID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ConsignmentCategoryID {
			get {
				Guid value;
				if ((this.GetInterceptor("ConsignmentCategoryID", new PropertyGetterCore<Guid>(this.GetConsignmentCategoryIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetConsignmentCategoryIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ConsignmentCategoryID", value, new PropertySetterCore<Guid>(this.SetConsignmentCategoryIDImpl)) == false)) {
					this.SetConsignmentCategoryIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ConsignmentCategoryID.
		///
		/// </summary>
		private Guid GetConsignmentCategoryIDImpl() {
			return ((Guid)(this.GetColumnValue(this.ConsignmentCategoryIDColumn, typeof(Guid), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ConsignmentCategoryID.
		/// </summary>
		private void SetConsignmentCategoryIDImpl(Guid value) {
			this.SetColumnValue(this.ConsignmentCategoryIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ConsignmentStateID field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ConsignmentStateID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsignmentStateIDColumn {
			get {
				return this.TypedTable.ConsignmentStateIDColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ConsignmentStateID property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ConsignmentStateID {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("ConsignmentStateID", new PropertyGetterCore<Nullable<Guid>>(this.GetConsignmentStateIDImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetConsignmentStateIDImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ConsignmentStateID", value, new PropertySetterCore<Nullable<Guid>>(this.SetConsignmentStateIDImpl)) == false)) {
					this.SetConsignmentStateIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ConsignmentStateID.
		///
		/// </summary>
		private Nullable<Guid> GetConsignmentStateIDImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.ConsignmentStateIDColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ConsignmentStateID.
		/// </summary>
		private void SetConsignmentStateIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.ConsignmentStateIDColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the PreviousShedId field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the PreviousShedId column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PreviousShedIdColumn {
			get {
				return this.TypedTable.PreviousShedIdColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's PreviousShedId property.
		///
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> PreviousShedId {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("PreviousShedId", new PropertyGetterCore<Nullable<Guid>>(this.GetPreviousShedIdImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPreviousShedIdImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PreviousShedId", value, new PropertySetterCore<Nullable<Guid>>(this.SetPreviousShedIdImpl)) == false)) {
					this.SetPreviousShedIdImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.PreviousShedId.
		///
		/// </summary>
		private Nullable<Guid> GetPreviousShedIdImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.PreviousShedIdColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.PreviousShedId.
		/// </summary>
		private void SetPreviousShedIdImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.PreviousShedIdColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the AirWaybillPrefix field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the AirWaybillPrefix column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillPrefixColumn {
			get {
				return this.TypedTable.AirWaybillPrefixColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's AirWaybillPrefix property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(3)]
		public virtual string AirWaybillPrefix {
			get {
				string value;
				if ((this.GetInterceptor("AirWaybillPrefix", new PropertyGetterCore<string>(this.GetAirWaybillPrefixImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetAirWaybillPrefixImpl();
				}
			}
			set {
				if ((this.SetInterceptor("AirWaybillPrefix", value, new PropertySetterCore<string>(this.SetAirWaybillPrefixImpl)) == false)) {
					this.SetAirWaybillPrefixImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.AirWaybillPrefix.
		///
		/// </summary>
		private string GetAirWaybillPrefixImpl() {
			return ((string)(this.GetColumnValue(this.AirWaybillPrefixColumn, typeof(string), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.AirWaybillPrefix.
		/// </summary>
		private void SetAirWaybillPrefixImpl(string value) {
			this.SetColumnValue(this.AirWaybillPrefixColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the AirWaybillMaster field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the AirWaybillMaster column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillMasterColumn {
			get {
				return this.TypedTable.AirWaybillMasterColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's AirWaybillMaster property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(8)]
		public virtual string AirWaybillMaster {
			get {
				string value;
				if ((this.GetInterceptor("AirWaybillMaster", new PropertyGetterCore<string>(this.GetAirWaybillMasterImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetAirWaybillMasterImpl();
				}
			}
			set {
				if ((this.SetInterceptor("AirWaybillMaster", value, new PropertySetterCore<string>(this.SetAirWaybillMasterImpl)) == false)) {
					this.SetAirWaybillMasterImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.AirWaybillMaster.
		///
		/// </summary>
		private string GetAirWaybillMasterImpl() {
			return ((string)(this.GetColumnValue(this.AirWaybillMasterColumn, typeof(string), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.AirWaybillMaster.
		/// </summary>
		private void SetAirWaybillMasterImpl(string value) {
			this.SetColumnValue(this.AirWaybillMasterColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the AirWaybillHouse field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the AirWaybillHouse column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillHouseColumn {
			get {
				return this.TypedTable.AirWaybillHouseColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's AirWaybillHouse property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(8)]
		public virtual string AirWaybillHouse {
			get {
				string value;
				if ((this.GetInterceptor("AirWaybillHouse", new PropertyGetterCore<string>(this.GetAirWaybillHouseImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetAirWaybillHouseImpl();
				}
			}
			set {
				if ((this.SetInterceptor("AirWaybillHouse", value, new PropertySetterCore<string>(this.SetAirWaybillHouseImpl)) == false)) {
					this.SetAirWaybillHouseImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.AirWaybillHouse.
		///
		/// </summary>
		private string GetAirWaybillHouseImpl() {
			return ((string)(this.GetColumnValue(this.AirWaybillHouseColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.AirWaybillHouse.
		/// </summary>
		private void SetAirWaybillHouseImpl(string value) {
			this.SetColumnValue(this.AirWaybillHouseColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the AirWaybillSplitReference field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the AirWaybillSplitReference column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillSplitReferenceColumn {
			get {
				return this.TypedTable.AirWaybillSplitReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's AirWaybillSplitReference property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(2)]
		public virtual string AirWaybillSplitReference {
			get {
				string value;
				if ((this.GetInterceptor("AirWaybillSplitReference", new PropertyGetterCore<string>(this.GetAirWaybillSplitReferenceImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetAirWaybillSplitReferenceImpl();
				}
			}
			set {
				if ((this.SetInterceptor("AirWaybillSplitReference", value, new PropertySetterCore<string>(this.SetAirWaybillSplitReferenceImpl)) == false)) {
					this.SetAirWaybillSplitReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.AirWaybillSplitReference.
		///
		/// </summary>
		private string GetAirWaybillSplitReferenceImpl() {
			return ((string)(this.GetColumnValue(this.AirWaybillSplitReferenceColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.AirWaybillSplitReference.
		/// </summary>
		private void SetAirWaybillSplitReferenceImpl(string value) {
			this.SetColumnValue(this.AirWaybillSplitReferenceColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the PiecesExpected field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the PiecesExpected column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesExpectedColumn {
			get {
				return this.TypedTable.PiecesExpectedColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's PiecesExpected property.
		///
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual Nullable<int> PiecesExpected {
			get {
				Nullable<int> value;
				if ((this.GetInterceptor("PiecesExpected", new PropertyGetterCore<Nullable<int>>(this.GetPiecesExpectedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPiecesExpectedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PiecesExpected", value, new PropertySetterCore<Nullable<int>>(this.SetPiecesExpectedImpl)) == false)) {
					this.SetPiecesExpectedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.PiecesExpected.
		///
		/// </summary>
		private Nullable<int> GetPiecesExpectedImpl() {
			return ((Nullable<int>)(this.GetColumnValue(this.PiecesExpectedColumn, typeof(int), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.PiecesExpected.
		/// </summary>
		private void SetPiecesExpectedImpl(Nullable<int> value) {
			this.SetColumnValue(this.PiecesExpectedColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the PiecesReceived field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the PiecesReceived column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesReceivedColumn {
			get {
				return this.TypedTable.PiecesReceivedColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's PiecesReceived property.
		///
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual int PiecesReceived {
			get {
				int value;
				if ((this.GetInterceptor("PiecesReceived", new PropertyGetterCore<int>(this.GetPiecesReceivedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPiecesReceivedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PiecesReceived", value, new PropertySetterCore<int>(this.SetPiecesReceivedImpl)) == false)) {
					this.SetPiecesReceivedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.PiecesReceived.
		///
		/// </summary>
		private int GetPiecesReceivedImpl() {
			return ((int)(this.GetColumnValue(this.PiecesReceivedColumn, typeof(int), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.PiecesReceived.
		/// </summary>
		private void SetPiecesReceivedImpl(int value) {
			this.SetColumnValue(this.PiecesReceivedColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the GrossWeight field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the GrossWeight column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GrossWeightColumn {
			get {
				return this.TypedTable.GrossWeightColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's GrossWeight property.
		///
		/// </summary>
		[DBDataType(typeof(System.Decimal))]
		public virtual Nullable<decimal> GrossWeight {
			get {
				Nullable<decimal> value;
				if ((this.GetInterceptor("GrossWeight", new PropertyGetterCore<Nullable<decimal>>(this.GetGrossWeightImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetGrossWeightImpl();
				}
			}
			set {
				if ((this.SetInterceptor("GrossWeight", value, new PropertySetterCore<Nullable<decimal>>(this.SetGrossWeightImpl)) == false)) {
					this.SetGrossWeightImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.GrossWeight.
		///
		/// </summary>
		private Nullable<decimal> GetGrossWeightImpl() {
			return ((Nullable<decimal>)(this.GetColumnValue(this.GrossWeightColumn, typeof(decimal), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.GrossWeight.
		/// </summary>
		private void SetGrossWeightImpl(Nullable<decimal> value) {
			this.SetColumnValue(this.GrossWeightColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the FlightNumber field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the FlightNumber column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightNumberColumn {
			get {
				return this.TypedTable.FlightNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's FlightNumber property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(5)]
		public virtual string FlightNumber {
			get {
				string value;
				if ((this.GetInterceptor("FlightNumber", new PropertyGetterCore<string>(this.GetFlightNumberImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetFlightNumberImpl();
				}
			}
			set {
				if ((this.SetInterceptor("FlightNumber", value, new PropertySetterCore<string>(this.SetFlightNumberImpl)) == false)) {
					this.SetFlightNumberImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.FlightNumber.
		///
		/// </summary>
		private string GetFlightNumberImpl() {
			return ((string)(this.GetColumnValue(this.FlightNumberColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.FlightNumber.
		/// </summary>
		private void SetFlightNumberImpl(string value) {
			this.SetColumnValue(this.FlightNumberColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the FlightDate field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the FlightDate column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightDateColumn {
			get {
				return this.TypedTable.FlightDateColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's FlightDate property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> FlightDate {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("FlightDate", new PropertyGetterCore<Nullable<DateTime>>(this.GetFlightDateImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetFlightDateImpl();
				}
			}
			set {
				if ((this.SetInterceptor("FlightDate", value, new PropertySetterCore<Nullable<DateTime>>(this.SetFlightDateImpl)) == false)) {
					this.SetFlightDateImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.FlightDate.
		///
		/// </summary>
		private Nullable<DateTime> GetFlightDateImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.FlightDateColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.FlightDate.
		/// </summary>
		private void SetFlightDateImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.FlightDateColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the GoodsDescription field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the GoodsDescription column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsDescriptionColumn {
			get {
				return this.TypedTable.GoodsDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's GoodsDescription property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(15)]
		public virtual string GoodsDescription {
			get {
				string value;
				if ((this.GetInterceptor("GoodsDescription", new PropertyGetterCore<string>(this.GetGoodsDescriptionImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetGoodsDescriptionImpl();
				}
			}
			set {
				if ((this.SetInterceptor("GoodsDescription", value, new PropertySetterCore<string>(this.SetGoodsDescriptionImpl)) == false)) {
					this.SetGoodsDescriptionImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.GoodsDescription.
		///
		/// </summary>
		private string GetGoodsDescriptionImpl() {
			return ((string)(this.GetColumnValue(this.GoodsDescriptionColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.GoodsDescription.
		/// </summary>
		private void SetGoodsDescriptionImpl(string value) {
			this.SetColumnValue(this.GoodsDescriptionColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ConsolReference field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ConsolReference column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsolReferenceColumn {
			get {
				return this.TypedTable.ConsolReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ConsolReference property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(20)]
		public virtual string ConsolReference {
			get {
				string value;
				if ((this.GetInterceptor("ConsolReference", new PropertyGetterCore<string>(this.GetConsolReferenceImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetConsolReferenceImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ConsolReference", value, new PropertySetterCore<string>(this.SetConsolReferenceImpl)) == false)) {
					this.SetConsolReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ConsolReference.
		///
		/// </summary>
		private string GetConsolReferenceImpl() {
			return ((string)(this.GetColumnValue(this.ConsolReferenceColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ConsolReference.
		/// </summary>
		private void SetConsolReferenceImpl(string value) {
			this.SetColumnValue(this.ConsolReferenceColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ReleaseNoteComments field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ReleaseNoteComments column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ReleaseNoteCommentsColumn {
			get {
				return this.TypedTable.ReleaseNoteCommentsColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ReleaseNoteComments property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(100)]
		public virtual string ReleaseNoteComments {
			get {
				string value;
				if ((this.GetInterceptor("ReleaseNoteComments", new PropertyGetterCore<string>(this.GetReleaseNoteCommentsImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetReleaseNoteCommentsImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ReleaseNoteComments", value, new PropertySetterCore<string>(this.SetReleaseNoteCommentsImpl)) == false)) {
					this.SetReleaseNoteCommentsImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ReleaseNoteComments.
		///
		/// </summary>
		private string GetReleaseNoteCommentsImpl() {
			return ((string)(this.GetColumnValue(this.ReleaseNoteCommentsColumn, typeof(string), true)));
		}
				
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ReleaseNoteComments.
		/// </summary>
		private void SetReleaseNoteCommentsImpl(string value) {
			this.SetColumnValue(this.ReleaseNoteCommentsColumn, value);
		}

		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the PackagesAndMarks field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the PackagesAndMarks column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PackagesAndMarksColumn {
			get {
				return this.TypedTable.PackagesAndMarksColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's PackagesAndMarks property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(100)]
		public virtual string PackagesAndMarks {
			get {
				string value;
				if ((this.GetInterceptor("PackagesAndMarks", new PropertyGetterCore<string>(this.GetPackagesAndMarksImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPackagesAndMarksImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PackagesAndMarks", value, new PropertySetterCore<string>(this.SetPackagesAndMarksImpl)) == false)) {
					this.SetPackagesAndMarksImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.PackagesAndMarks.
		///
		/// </summary>
		private string GetPackagesAndMarksImpl() {
			return ((string)(this.GetColumnValue(this.PackagesAndMarksColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.PackagesAndMarks.
		/// </summary>
		private void SetPackagesAndMarksImpl(string value) {
			this.SetColumnValue(this.PackagesAndMarksColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the Status1Set field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the Status1Set column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status1SetColumn {
			get {
				return this.TypedTable.Status1SetColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's Status1Set property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> Status1Set {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("Status1Set", new PropertyGetterCore<Nullable<DateTime>>(this.GetStatus1SetImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetStatus1SetImpl();
				}
			}
			set {
				if ((this.SetInterceptor("Status1Set", value, new PropertySetterCore<Nullable<DateTime>>(this.SetStatus1SetImpl)) == false)) {
					this.SetStatus1SetImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.Status1Set.
		///
		/// </summary>
		private Nullable<DateTime> GetStatus1SetImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.Status1SetColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.Status1Set.
		/// </summary>
		private void SetStatus1SetImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.Status1SetColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the OldStatus1Set field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the OldStatus1Set column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OldStatus1SetColumn {
			get {
				return this.TypedTable.OldStatus1SetColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's OldStatus1Set property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> OldStatus1Set {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("OldStatus1Set", new PropertyGetterCore<Nullable<DateTime>>(this.GetOldStatus1SetImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetOldStatus1SetImpl();
				}
			}
			set {
				if ((this.SetInterceptor("OldStatus1Set", value, new PropertySetterCore<Nullable<DateTime>>(this.SetOldStatus1SetImpl)) == false)) {
					this.SetOldStatus1SetImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.OldStatus1Set.
		///
		/// </summary>
		private Nullable<DateTime> GetOldStatus1SetImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.OldStatus1SetColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.OldStatus1Set.
		/// </summary>
		private void SetOldStatus1SetImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.OldStatus1SetColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the Status2Set field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the Status2Set column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status2SetColumn {
			get {
				return this.TypedTable.Status2SetColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's Status2Set property.
		///
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual Nullable<bool> Status2Set {
			get {
				Nullable<bool> value;
				if ((this.GetInterceptor("Status2Set", new PropertyGetterCore<Nullable<bool>>(this.GetStatus2SetImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetStatus2SetImpl();
				}
			}
			set {
				if ((this.SetInterceptor("Status2Set", value, new PropertySetterCore<Nullable<bool>>(this.SetStatus2SetImpl)) == false)) {
					this.SetStatus2SetImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.Status2Set.
		///
		/// </summary>
		private Nullable<bool> GetStatus2SetImpl() {
			return ((Nullable<bool>)(this.GetColumnValue(this.Status2SetColumn, typeof(bool), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.Status2Set.
		/// </summary>
		private void SetStatus2SetImpl(Nullable<bool> value) {
			this.SetColumnValue(this.Status2SetColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the IsPreArrival field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the IsPreArrival column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsPreArrivalColumn {
			get {
				return this.TypedTable.IsPreArrivalColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's IsPreArrival property.
		///
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool IsPreArrival {
			get {
				bool value;
				if ((this.GetInterceptor("IsPreArrival", new PropertyGetterCore<bool>(this.GetIsPreArrivalImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetIsPreArrivalImpl();
				}
			}
			set {
				if ((this.SetInterceptor("IsPreArrival", value, new PropertySetterCore<bool>(this.SetIsPreArrivalImpl)) == false)) {
					this.SetIsPreArrivalImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.IsPreArrival.
		///
		/// </summary>
		private bool GetIsPreArrivalImpl() {
			return ((bool)(this.GetColumnValue(this.IsPreArrivalColumn, typeof(bool), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.IsPreArrival.
		/// </summary>
		private void SetIsPreArrivalImpl(bool value) {
			this.SetColumnValue(this.IsPreArrivalColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CustomsSummaryText field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CustomsSummaryText column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTextColumn {
			get {
				return this.TypedTable.CustomsSummaryTextColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CustomsSummaryText property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(20)]
		public virtual string CustomsSummaryText {
			get {
				string value;
				if ((this.GetInterceptor("CustomsSummaryText", new PropertyGetterCore<string>(this.GetCustomsSummaryTextImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCustomsSummaryTextImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CustomsSummaryText", value, new PropertySetterCore<string>(this.SetCustomsSummaryTextImpl)) == false)) {
					this.SetCustomsSummaryTextImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CustomsSummaryText.
		///
		/// </summary>
		private string GetCustomsSummaryTextImpl() {
			return ((string)(this.GetColumnValue(this.CustomsSummaryTextColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CustomsSummaryText.
		/// </summary>
		private void SetCustomsSummaryTextImpl(string value) {
			this.SetColumnValue(this.CustomsSummaryTextColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CustomsSummaryTime field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CustomsSummaryTime column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTimeColumn {
			get {
				return this.TypedTable.CustomsSummaryTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CustomsSummaryTime property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> CustomsSummaryTime {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("CustomsSummaryTime", new PropertyGetterCore<Nullable<DateTime>>(this.GetCustomsSummaryTimeImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCustomsSummaryTimeImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CustomsSummaryTime", value, new PropertySetterCore<Nullable<DateTime>>(this.SetCustomsSummaryTimeImpl)) == false)) {
					this.SetCustomsSummaryTimeImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CustomsSummaryTime.
		///
		/// </summary>
		private Nullable<DateTime> GetCustomsSummaryTimeImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.CustomsSummaryTimeColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CustomsSummaryTime.
		/// </summary>
		private void SetCustomsSummaryTimeImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.CustomsSummaryTimeColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the AgentReference field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the AgentReference column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentReferenceColumn {
			get {
				return this.TypedTable.AgentReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's AgentReference property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(8)]
		public virtual string AgentReference {
			get {
				string value;
				if ((this.GetInterceptor("AgentReference", new PropertyGetterCore<string>(this.GetAgentReferenceImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetAgentReferenceImpl();
				}
			}
			set {
				if ((this.SetInterceptor("AgentReference", value, new PropertySetterCore<string>(this.SetAgentReferenceImpl)) == false)) {
					this.SetAgentReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.AgentReference.
		///
		/// </summary>
		private string GetAgentReferenceImpl() {
			return ((string)(this.GetColumnValue(this.AgentReferenceColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.AgentReference.
		/// </summary>
		private void SetAgentReferenceImpl(string value) {
			this.SetColumnValue(this.AgentReferenceColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the NominatedAgentSet field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the NominatedAgentSet column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NominatedAgentSetColumn {
			get {
				return this.TypedTable.NominatedAgentSetColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's NominatedAgentSet property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> NominatedAgentSet {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("NominatedAgentSet", new PropertyGetterCore<Nullable<DateTime>>(this.GetNominatedAgentSetImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetNominatedAgentSetImpl();
				}
			}
			set {
				if ((this.SetInterceptor("NominatedAgentSet", value, new PropertySetterCore<Nullable<DateTime>>(this.SetNominatedAgentSetImpl)) == false)) {
					this.SetNominatedAgentSetImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.NominatedAgentSet.
		///
		/// </summary>
		private Nullable<DateTime> GetNominatedAgentSetImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.NominatedAgentSetColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.NominatedAgentSet.
		/// </summary>
		private void SetNominatedAgentSetImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.NominatedAgentSetColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the LastSplitReference field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the LastSplitReference column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn LastSplitReferenceColumn {
			get {
				return this.TypedTable.LastSplitReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's LastSplitReference property.
		///
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual Nullable<int> LastSplitReference {
			get {
				Nullable<int> value;
				if ((this.GetInterceptor("LastSplitReference", new PropertyGetterCore<Nullable<int>>(this.GetLastSplitReferenceImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetLastSplitReferenceImpl();
				}
			}
			set {
				if ((this.SetInterceptor("LastSplitReference", value, new PropertySetterCore<Nullable<int>>(this.SetLastSplitReferenceImpl)) == false)) {
					this.SetLastSplitReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.LastSplitReference.
		///
		/// </summary>
		private Nullable<int> GetLastSplitReferenceImpl() {
			return ((Nullable<int>)(this.GetColumnValue(this.LastSplitReferenceColumn, typeof(int), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.LastSplitReference.
		/// </summary>
		private void SetLastSplitReferenceImpl(Nullable<int> value) {
			this.SetColumnValue(this.LastSplitReferenceColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the FrcTransmissionRequired field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the FrcTransmissionRequired column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FrcTransmissionRequiredColumn {
			get {
				return this.TypedTable.FrcTransmissionRequiredColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's FrcTransmissionRequired property.
		///
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool FrcTransmissionRequired {
			get {
				bool value;
				if ((this.GetInterceptor("FrcTransmissionRequired", new PropertyGetterCore<bool>(this.GetFrcTransmissionRequiredImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetFrcTransmissionRequiredImpl();
				}
			}
			set {
				if ((this.SetInterceptor("FrcTransmissionRequired", value, new PropertySetterCore<bool>(this.SetFrcTransmissionRequiredImpl)) == false)) {
					this.SetFrcTransmissionRequiredImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.FrcTransmissionRequired.
		///
		/// </summary>
		private bool GetFrcTransmissionRequiredImpl() {
			return ((bool)(this.GetColumnValue(this.FrcTransmissionRequiredColumn, typeof(bool), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.FrcTransmissionRequired.
		/// </summary>
		private void SetFrcTransmissionRequiredImpl(bool value) {
			this.SetColumnValue(this.FrcTransmissionRequiredColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the DataModified field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the DataModified column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DataModifiedColumn {
			get {
				return this.TypedTable.DataModifiedColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's DataModified property.
		///
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool DataModified {
			get {
				bool value;
				if ((this.GetInterceptor("DataModified", new PropertyGetterCore<bool>(this.GetDataModifiedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetDataModifiedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("DataModified", value, new PropertySetterCore<bool>(this.SetDataModifiedImpl)) == false)) {
					this.SetDataModifiedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.DataModified.
		///
		/// </summary>
		private bool GetDataModifiedImpl() {
			return ((bool)(this.GetColumnValue(this.DataModifiedColumn, typeof(bool), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.DataModified.
		/// </summary>
		private void SetDataModifiedImpl(bool value) {
			this.SetColumnValue(this.DataModifiedColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the PiecesDelivered field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the PiecesDelivered column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesDeliveredColumn {
			get {
				return this.TypedTable.PiecesDeliveredColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's PiecesDelivered property.
		///
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual int PiecesDelivered {
			get {
				int value;
				if ((this.GetInterceptor("PiecesDelivered", new PropertyGetterCore<int>(this.GetPiecesDeliveredImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetPiecesDeliveredImpl();
				}
			}
			set {
				if ((this.SetInterceptor("PiecesDelivered", value, new PropertySetterCore<int>(this.SetPiecesDeliveredImpl)) == false)) {
					this.SetPiecesDeliveredImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.PiecesDelivered.
		///
		/// </summary>
		private int GetPiecesDeliveredImpl() {
			return ((int)(this.GetColumnValue(this.PiecesDeliveredColumn, typeof(int), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.PiecesDelivered.
		/// </summary>
		private void SetPiecesDeliveredImpl(int value) {
			this.SetColumnValue(this.PiecesDeliveredColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the Finalised field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the Finalised column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FinalisedColumn {
			get {
				return this.TypedTable.FinalisedColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's Finalised property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> Finalised {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("Finalised", new PropertyGetterCore<Nullable<DateTime>>(this.GetFinalisedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetFinalisedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("Finalised", value, new PropertySetterCore<Nullable<DateTime>>(this.SetFinalisedImpl)) == false)) {
					this.SetFinalisedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.Finalised.
		///
		/// </summary>
		private Nullable<DateTime> GetFinalisedImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.FinalisedColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.Finalised.
		/// </summary>
		private void SetFinalisedImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.FinalisedColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the FinalisationNotes field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the FinalisationNotes column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FinalisationNotesColumn {
			get {
				return this.TypedTable.FinalisationNotesColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's FinalisationNotes property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(1073741823)]
		public virtual string FinalisationNotes {
			get {
				string value;
				if ((this.GetInterceptor("FinalisationNotes", new PropertyGetterCore<string>(this.GetFinalisationNotesImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetFinalisationNotesImpl();
				}
			}
			set {
				if ((this.SetInterceptor("FinalisationNotes", value, new PropertySetterCore<string>(this.SetFinalisationNotesImpl)) == false)) {
					this.SetFinalisationNotesImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.FinalisationNotes.
		///
		/// </summary>
		private string GetFinalisationNotesImpl() {
			return ((string)(this.GetColumnValue(this.FinalisationNotesColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.FinalisationNotes.
		/// </summary>
		private void SetFinalisationNotesImpl(string value) {
			this.SetColumnValue(this.FinalisationNotesColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the P5ArrivalDate field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the P5ArrivalDate column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn P5ArrivalDateColumn {
			get {
				return this.TypedTable.P5ArrivalDateColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's P5ArrivalDate property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> P5ArrivalDate {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("P5ArrivalDate", new PropertyGetterCore<Nullable<DateTime>>(this.GetP5ArrivalDateImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetP5ArrivalDateImpl();
				}
			}
			set {
				if ((this.SetInterceptor("P5ArrivalDate", value, new PropertySetterCore<Nullable<DateTime>>(this.SetP5ArrivalDateImpl)) == false)) {
					this.SetP5ArrivalDateImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.P5ArrivalDate.
		///
		/// </summary>
		private Nullable<DateTime> GetP5ArrivalDateImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.P5ArrivalDateColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.P5ArrivalDate.
		/// </summary>
		private void SetP5ArrivalDateImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.P5ArrivalDateColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the IsRecordDeleted field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the IsRecordDeleted column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsRecordDeletedColumn {
			get {
				return this.TypedTable.IsRecordDeletedColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's IsRecordDeleted property.
		///
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual bool IsRecordDeleted {
			get {
				bool value;
				if ((this.GetInterceptor("IsRecordDeleted", new PropertyGetterCore<bool>(this.GetIsRecordDeletedImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetIsRecordDeletedImpl();
				}
			}
			set {
				if ((this.SetInterceptor("IsRecordDeleted", value, new PropertySetterCore<bool>(this.SetIsRecordDeletedImpl)) == false)) {
					this.SetIsRecordDeletedImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.IsRecordDeleted.
		///
		/// </summary>
		private bool GetIsRecordDeletedImpl() {
			return ((bool)(this.GetColumnValue(this.IsRecordDeletedColumn, typeof(bool), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.IsRecordDeleted.
		/// </summary>
		private void SetIsRecordDeletedImpl(bool value) {
			this.SetColumnValue(this.IsRecordDeletedColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CreatedOn field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CreatedOn column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return this.TypedTable.CreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CreatedOn property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime value;
				if ((this.GetInterceptor("CreatedOn", new PropertyGetterCore<DateTime>(this.GetCreatedOnImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCreatedOnImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CreatedOn", value, new PropertySetterCore<DateTime>(this.SetCreatedOnImpl)) == false)) {
					this.SetCreatedOnImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CreatedOn.
		///
		/// </summary>
		private DateTime GetCreatedOnImpl() {
			return ((DateTime)(this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CreatedOn.
		/// </summary>
		private void SetCreatedOnImpl(DateTime value) {
			this.SetColumnValue(this.CreatedOnColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the CreatedBy field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the CreatedBy column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return this.TypedTable.CreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's CreatedBy property.
		///
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual Guid CreatedBy {
			get {
				Guid value;
				if ((this.GetInterceptor("CreatedBy", new PropertyGetterCore<Guid>(this.GetCreatedByImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetCreatedByImpl();
				}
			}
			set {
				if ((this.SetInterceptor("CreatedBy", value, new PropertySetterCore<Guid>(this.SetCreatedByImpl)) == false)) {
					this.SetCreatedByImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.CreatedBy.
		///
		/// </summary>
		private Guid GetCreatedByImpl() {
			return ((Guid)(this.GetColumnValue(this.CreatedByColumn, typeof(Guid), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.CreatedBy.
		/// </summary>
		private void SetCreatedByImpl(Guid value) {
			this.SetColumnValue(this.CreatedByColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ModifiedOn field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ModifiedOn column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return this.TypedTable.ModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ModifiedOn property.
		///
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual Nullable<DateTime> ModifiedOn {
			get {
				Nullable<DateTime> value;
				if ((this.GetInterceptor("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(this.GetModifiedOnImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetModifiedOnImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(this.SetModifiedOnImpl)) == false)) {
					this.SetModifiedOnImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ModifiedOn.
		///
		/// </summary>
		private Nullable<DateTime> GetModifiedOnImpl() {
			return ((Nullable<DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ModifiedOn.
		/// </summary>
		private void SetModifiedOnImpl(Nullable<DateTime> value) {
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ModifiedBy field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ModifiedBy column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return this.TypedTable.ModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ModifiedBy property.
		///
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual Nullable<Guid> ModifiedBy {
			get {
				Nullable<Guid> value;
				if ((this.GetInterceptor("ModifiedBy", new PropertyGetterCore<Nullable<Guid>>(this.GetModifiedByImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetModifiedByImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ModifiedBy", value, new PropertySetterCore<Nullable<Guid>>(this.SetModifiedByImpl)) == false)) {
					this.SetModifiedByImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ModifiedBy.
		///
		/// </summary>
		private Nullable<Guid> GetModifiedByImpl() {
			return ((Nullable<Guid>)(this.GetColumnValue(this.ModifiedByColumn, typeof(Guid), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ModifiedBy.
		/// </summary>
		private void SetModifiedByImpl(Nullable<Guid> value) {
			this.SetColumnValue(this.ModifiedByColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the RowVersion field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the RowVersion column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return this.TypedTable.RowVersionColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's RowVersion property.
		///
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual int RowVersion {
			get {
				int value;
				if ((this.GetInterceptor("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetRowVersionImpl();
				}
			}
			set {
				if ((this.SetInterceptor("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl)) == false)) {
					this.SetRowVersionImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.RowVersion.
		///
		/// </summary>
		private int GetRowVersionImpl() {
			return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.RowVersion.
		/// </summary>
		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the MovementReferenceNumber field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the MovementReferenceNumber column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MovementReferenceNumberColumn {
			get {
				return this.TypedTable.MovementReferenceNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's MovementReferenceNumber property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(21)]
		public virtual string MovementReferenceNumber {
			get {
				string value;
				if ((this.GetInterceptor("MovementReferenceNumber", new PropertyGetterCore<string>(this.GetMovementReferenceNumberImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetMovementReferenceNumberImpl();
				}
			}
			set {
				if ((this.SetInterceptor("MovementReferenceNumber", value, new PropertySetterCore<string>(this.SetMovementReferenceNumberImpl)) == false)) {
					this.SetMovementReferenceNumberImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.MovementReferenceNumber.
		///
		/// </summary>
		private string GetMovementReferenceNumberImpl() {
			return ((string)(this.GetColumnValue(this.MovementReferenceNumberColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.MovementReferenceNumber.
		/// </summary>
		private void SetMovementReferenceNumberImpl(string value) {
			this.SetColumnValue(this.MovementReferenceNumberColumn, value);
		}
		
		/// <summary>
		/// Identifies the DataColumn object that corresponds to the ExternalReference field in the QuanebexInventory data table. 
		/// This property contains the actual DataColumn object. Use this property for all references to the DataColumn object, 
		/// for example, if you access the metadata for the ExternalReference column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ExternalReferenceColumn {
			get {
				return this.TypedTable.ExternalReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets or sets the value of an QuanebexInventory entity's ExternalReference property.
		///
		/// </summary>
		[DBDataType(typeof(System.String))]
		[MaxTextLength(35)]
		public virtual string ExternalReference {
			get {
				string value;
				if ((this.GetInterceptor("ExternalReference", new PropertyGetterCore<string>(this.GetExternalReferenceImpl), out value) == true)) {
					return value;
				}
				else {
					return this.GetExternalReferenceImpl();
				}
			}
			set {
				if ((this.SetInterceptor("ExternalReference", value, new PropertySetterCore<string>(this.SetExternalReferenceImpl)) == false)) {
					this.SetExternalReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Actual method that gets property value for QuanebexInventory.ExternalReference.
		///
		/// </summary>
		private string GetExternalReferenceImpl() {
			return ((string)(this.GetColumnValue(this.ExternalReferenceColumn, typeof(string), true)));
		}
		
		/// <summary>
		/// Actual method that sets the value for QuanebexInventory.ExternalReference.
		/// </summary>
		private void SetExternalReferenceImpl(string value) {
			this.SetColumnValue(this.ExternalReferenceColumn, value);
		}
		#endregion
		
		#region Entity Column Accessors
		
		/// <summary>
		/// EntityColumn for QuanebexInventoryID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn QuanebexInventoryIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "QuanebexInventoryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ParentQuanebexInventoryID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ParentQuanebexInventoryIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ParentQuanebexInventoryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for OriginLocationID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn OriginLocationIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "OriginLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for DestinationLocationID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn DestinationLocationIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "DestinationLocationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for BadgeID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "BadgeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for SdcCodeID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn SdcCodeIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "SdcCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CarrierID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CarrierIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CarrierID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for NominatedAgentID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn NominatedAgentIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "NominatedAgentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CustomsStatusID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CustomsStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for QuanebexInventoryStatusID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn QuanebexInventoryStatusIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "QuanebexInventoryStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for BorderTransportModeID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn BorderTransportModeIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "BorderTransportModeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ConsignmentCategoryID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ConsignmentCategoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ConsignmentStateID which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ConsignmentStateIDEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ConsignmentStateID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for PreviousShedId which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn PreviousShedIdEntityColumn = new EntityColumn(typeof(QuanebexInventory), "PreviousShedId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for AirWaybillPrefix which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(QuanebexInventory), "AirWaybillPrefix", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for AirWaybillMaster which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(QuanebexInventory), "AirWaybillMaster", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for AirWaybillHouse which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof(QuanebexInventory), "AirWaybillHouse", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for AirWaybillSplitReference which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(QuanebexInventory), "AirWaybillSplitReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for PiecesExpected which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn PiecesExpectedEntityColumn = new EntityColumn(typeof(QuanebexInventory), "PiecesExpected", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for PiecesReceived which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof(QuanebexInventory), "PiecesReceived", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for GrossWeight which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(QuanebexInventory), "GrossWeight", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for FlightNumber which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn FlightNumberEntityColumn = new EntityColumn(typeof(QuanebexInventory), "FlightNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for FlightDate which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn FlightDateEntityColumn = new EntityColumn(typeof(QuanebexInventory), "FlightDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for GoodsDescription which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(QuanebexInventory), "GoodsDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ConsolReference which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ConsolReferenceEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ConsolReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ReleaseNoteComments which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ReleaseNoteCommentsEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ReleaseNoteComments", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for PackagesAndMarks which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof(QuanebexInventory), "PackagesAndMarks", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for Status1Set which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn Status1SetEntityColumn = new EntityColumn(typeof(QuanebexInventory), "Status1Set", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for OldStatus1Set which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn OldStatus1SetEntityColumn = new EntityColumn(typeof(QuanebexInventory), "OldStatus1Set", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for Status2Set which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn Status2SetEntityColumn = new EntityColumn(typeof(QuanebexInventory), "Status2Set", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for IsPreArrival which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn IsPreArrivalEntityColumn = new EntityColumn(typeof(QuanebexInventory), "IsPreArrival", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CustomsSummaryText which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CustomsSummaryTextEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CustomsSummaryText", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CustomsSummaryTime which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CustomsSummaryTimeEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CustomsSummaryTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for AgentReference which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn AgentReferenceEntityColumn = new EntityColumn(typeof(QuanebexInventory), "AgentReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for NominatedAgentSet which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn NominatedAgentSetEntityColumn = new EntityColumn(typeof(QuanebexInventory), "NominatedAgentSet", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for LastSplitReference which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn LastSplitReferenceEntityColumn = new EntityColumn(typeof(QuanebexInventory), "LastSplitReference", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for FrcTransmissionRequired which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn FrcTransmissionRequiredEntityColumn = new EntityColumn(typeof(QuanebexInventory), "FrcTransmissionRequired", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for DataModified which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn DataModifiedEntityColumn = new EntityColumn(typeof(QuanebexInventory), "DataModified", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for PiecesDelivered which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn PiecesDeliveredEntityColumn = new EntityColumn(typeof(QuanebexInventory), "PiecesDelivered", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for Finalised which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(QuanebexInventory), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for FinalisationNotes which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn FinalisationNotesEntityColumn = new EntityColumn(typeof(QuanebexInventory), "FinalisationNotes", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for P5ArrivalDate which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn P5ArrivalDateEntityColumn = new EntityColumn(typeof(QuanebexInventory), "P5ArrivalDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for IsRecordDeleted which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn IsRecordDeletedEntityColumn = new EntityColumn(typeof(QuanebexInventory), "IsRecordDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CreatedOn which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for CreatedBy which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(QuanebexInventory), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ModifiedOn which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ModifiedBy which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for RowVersion which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuanebexInventory), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for MovementReferenceNumber which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof(QuanebexInventory), "MovementReferenceNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for ExternalReference which identifies EntityColumn property for the QuanebexInventory table. This is used for constructing query predicate.
		/// </summary>
		public static readonly EntityColumn ExternalReferenceEntityColumn = new EntityColumn(typeof(QuanebexInventory), "ExternalReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}

#pragma warning restore 1591
