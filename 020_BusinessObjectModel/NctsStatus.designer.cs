namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq.Expressions;
	
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	using DA = FensaFen.Persistence.DataSourceAccessType;
	
	
	///<summary>
	///Provides access to the schema information for the <see cref="NctsStatus"/> entity type.
	///</summary>
	[global::System.Serializable()]
	public abstract class NctsStatusDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {

		///<summary>
		///Constructs an <see cref="NctsStatusDataRow"/>.
		///</summary>
		///<param name="pRowBuilder">An object used to construct a row.</param>
		/// <exclude/>
		protected NctsStatusDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}


///<summary>
///Gets the table to which this entity belongs.
///</summary>
		[BindingBrowsable(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public new NctsStatusDataTable TypedTable {
			get {
			    return ((NctsStatusDataTable)(base.Table));
            }
		}

		///<summary>
		///Returns the <see langword="Type"/> of this entity's table.
		///</summary>
		///<returns>A <see langword="Type"/>.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType() {
			return typeof(NctsStatusDataTable);
		}



		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return "";}
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false;}
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancellationRequested() {
			return DeclarationCancellationRequested(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancellationRequested(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "a5fb89e4-78cc-48e1-b81b-9fc0008460ce", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancellationAwaitingTransmission() {
			return DeclarationCancellationAwaitingTransmission(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancellationAwaitingTransmission(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "40002a08-51e3-4c1d-865e-9fc000848e14", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancellationTransmitted() {
			return DeclarationCancellationTransmitted(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancellationTransmitted(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "45e2c87b-f063-4b19-bcfc-9fc00084c6c3", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancellationTransmissionFailed() {
			return DeclarationCancellationTransmissionFailed(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancellationTransmissionFailed(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "34bb43b6-3750-455d-96ee-9fc00084f0b2", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationRejected() {
			return DeclarationRejected(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationRejected(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "6a4a08fe-a909-4fb6-b557-9fc00085254f", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancelled() {
			return DeclarationCancelled(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancelled(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "c66e069c-ffe7-4025-9187-9fc000853eb2", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCancellationRefused() {
			return DeclarationCancellationRefused(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCancellationRefused(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "24676308-b10f-4188-a620-9fc000855331", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationAcknowledged() {
			return DeclarationAcknowledged(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationAcknowledged(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "ccd7c209-d4f8-4922-a37f-9fc000857f68", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationMrnAllocated() {
			return DeclarationMrnAllocated(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationMrnAllocated(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "faab749f-1cde-43b7-a9b3-9fc00085a898", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationUnderControl() {
			return DeclarationUnderControl(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationUnderControl(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "4a596a10-44a2-4553-a0c4-9fc00085d24a", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationNotReleasedForTransit() {
			return DeclarationNotReleasedForTransit(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationNotReleasedForTransit(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "8c54f862-facb-40d7-8009-9fc00085f26e", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationGuaranteeNotValid() {
			return DeclarationGuaranteeNotValid(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationGuaranteeNotValid(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "dc767709-49dd-419d-8f4c-9fc0008617e9", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationReleasedForTransit() {
			return DeclarationReleasedForTransit(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationReleasedForTransit(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "8f704223-07ad-4dcb-9ba6-9fc00086390d", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus GoodsReleasedFromTransit() {
			return GoodsReleasedFromTransit(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus GoodsReleasedFromTransit(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "116c053e-91df-4e08-aaf8-9fc000867200", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus ArrivalRejected() {
			return ArrivalRejected(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus ArrivalRejected(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "a701ed99-0472-403b-9184-9fc00086a8af", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingPermissionGranted() {
			return UnloadingPermissionGranted(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingPermissionGranted(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "0dd2504d-c640-4053-9fd4-9fc00086b841", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingRemarksCreated() {
			return UnloadingRemarksCreated(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingRemarksCreated(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "d563fa00-34ea-4757-ad54-9fc00086d1ad", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingRemarksAwaitingTransmission() {
			return UnloadingRemarksAwaitingTransmission(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingRemarksAwaitingTransmission(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "0db9f343-bb62-4605-b2a4-9fc00086fb9e", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingRemarksTransmitted() {
			return UnloadingRemarksTransmitted(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingRemarksTransmitted(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "d11f67d6-5a75-49f8-b451-9fc000871e5b", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingRemarksTransmissionFailed() {
			return UnloadingRemarksTransmissionFailed(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingRemarksTransmissionFailed(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "eb160084-bb1b-4bc3-850e-9fc000873abc", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus UnloadingInformationRejected() {
			return UnloadingInformationRejected(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus UnloadingInformationRejected(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "3fe4dd68-147d-4f57-b60f-9fc000875a9e", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus TransitMovementCreated() {
			return TransitMovementCreated(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus TransitMovementCreated(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "db3811ab-f3b8-454d-8c59-9fc00087ed2d", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationCreated() {
			return DeclarationCreated(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationCreated(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "50e615c6-d58d-4ba8-ba57-9fc000883c8b", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus ArrivalCreated() {
			return ArrivalCreated(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus ArrivalCreated(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "a7a5693b-ce8a-4332-b980-9fc0008854cf", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationTransmissionFailed() {
			return DeclarationTransmissionFailed(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationTransmissionFailed(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "605ac01a-c652-46b7-8f44-a05c00d039c6", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus ArrivalTransmissionFailed() {
			return ArrivalTransmissionFailed(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus ArrivalTransmissionFailed(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "aa8e5853-4102-433a-88d2-a05c00d05e9e", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus DeclarationTransmitted() {
			return DeclarationTransmitted(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus DeclarationTransmitted(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "2e2ac49a-5f8c-42e0-94ed-a05f00ee795e", true))));
		}

        /// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
			public static NctsStatus ArrivalTransmitted() {
			return ArrivalTransmitted(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Gets a single entity corresponding to the given primary key. 
		/// </summary>
		/// <returns>NctsStatus</returns>
		/// <param name="pManager">The PersistenceManager in which to search</param>
		public static NctsStatus ArrivalTransmitted(PersistenceManager pManager) {
			return ((NctsStatus) (pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(NctsStatus), "db9bb784-9ff2-4ba5-a6af-a06100dca5c5", true))));
		}
		/// <summary>
		/// Specifies NctsStatus RelationEntity which is inverse of the NctsMovements.
		/// </summary>
[RelationProperty("NctsStatus_NctsMovement", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsMovement> NctsMovements {
			get {
				ReadOnlyEntityList<NctsMovement> result;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsMovement>>("NctsMovements", () => this.GetNctsMovementsImpl(), out result))
					return result;
				return this.GetNctsMovementsImpl();
			}
		}
		
		private ReadOnlyEntityList<NctsMovement> GetNctsMovementsImpl() {
			return (this.GetManagedChildren<NctsMovement>(EntityRelations.NctsStatus_NctsMovement));
		}


///<summary>
///Gets the <see cref="NctsStatus.NctsStatusID" /> column.
///</summary>
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
[BindingBrowsable(false)]
public virtual DataColumn NctsStatusIDColumn {
    get { return TypedTable.NctsStatusIDColumn; }
}

///<summary>
///Provides strongly typed access to the <see cref="NctsStatus.NctsStatusID"/> property.
///</summary>
		[DBDataType(typeof(global::System.Guid))]
		public virtual System.Guid NctsStatusID {
			get {
			    System.Guid result;
				if (this.GetInterceptor<System.Guid>("NctsStatusID", () => this.GetNctsStatusIDImpl(), out result))
					return result;
				return this.GetNctsStatusIDImpl();
			}
		}
        private System.Guid GetNctsStatusIDImpl() {
            return ((System.Guid) this.GetColumnValue(NctsStatusIDColumn, typeof(System.Guid), false));
		}
///<summary>
///Gets the <see cref="NctsStatus.Code" /> column.
///</summary>
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
[BindingBrowsable(false)]
public virtual DataColumn CodeColumn {
    get { return TypedTable.CodeColumn; }
}

		///<summary>
		///Provides strongly typed access to the <see cref="NctsStatus.Code"/> property.
		///</summary>
		[MaxTextLength((50))]
		[DBDataType(typeof(string))]
		public virtual string Code {
			get {
			    string result;
				if (this.GetInterceptor<string>("Code", () => this.GetCodeImpl(), out result))
					return result;
				return this.GetCodeImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Code", value, (v) => this.SetCodeImpl(v))) {
					SetCodeImpl(value);
				}
			}
		}
        private string GetCodeImpl() {
            return ((string) this.GetColumnValue(CodeColumn, typeof(string), false));
		}
        private void SetCodeImpl(string value) {
            this.SetColumnValue(CodeColumn, value);
        }
///<summary>
///Gets the <see cref="NctsStatus.Descrption" /> column.
///</summary>
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
[BindingBrowsable(false)]
public virtual DataColumn DescrptionColumn {
    get { return TypedTable.DescrptionColumn; }
}

		///<summary>
		///Provides strongly typed access to the <see cref="NctsStatus.Descrption"/> property.
		///</summary>
		[MaxTextLength((100))]
		[DBDataType(typeof(string))]
		public virtual string Descrption {
			get {
			    string result;
				if (this.GetInterceptor<string>("Descrption", () => this.GetDescrptionImpl(), out result))
					return result;
				return this.GetDescrptionImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Descrption", value, (v) => this.SetDescrptionImpl(v))) {
					SetDescrptionImpl(value);
				}
			}
		}
        private string GetDescrptionImpl() {
            return ((string) this.GetColumnValue(DescrptionColumn, typeof(string), false));
		}
        private void SetDescrptionImpl(string value) {
            this.SetColumnValue(DescrptionColumn, value);
        }
		
		///<summary>
		///A statically typed <see cref="EntityColumn" /> which provides metadata about the <see cref="NctsStatus.NctsStatusID" /> column.
		///</summary>
		public static readonly EntityColumn NctsStatusIDEntityColumn = new EntityColumn(typeof(NctsStatus), "NctsStatusID", typeof(System.Guid), false, true, false, DA.ReadWrite);
		///<summary>
		///A statically typed <see cref="EntityColumn" /> which provides metadata about the <see cref="NctsStatus.Code" /> column.
		///</summary>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsStatus), "Code", typeof(string), false, false, false, DA.ReadWrite);
		///<summary>
		///A statically typed <see cref="EntityColumn" /> which provides metadata about the <see cref="NctsStatus.Descrption" /> column.
		///</summary>
		public static readonly EntityColumn DescrptionEntityColumn = new EntityColumn(typeof(NctsStatus), "Descrption", typeof(string), false, false, false, DA.ReadWrite);
	}
}
