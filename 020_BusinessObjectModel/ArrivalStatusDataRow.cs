using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// This is a generated base class intended to provide property-level access 
	/// to the <see cref="CYRETIX.Sequoia.BusinessObjectModel.ArrivalStatus"/> entity.
	/// </summary>
	[Serializable()]
	public abstract class ArrivalStatusDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
		/// <exclude></exclude>
		protected ArrivalStatusDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder)
			{}

		/// <summary>
		/// This exposes the strongly-typed table to which this DataRow belongs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new ArrivalStatusDataTable TypedTable {
			get {
				return (ArrivalStatusDataTable)((DataRow)this).Table;
			}
		}

		/// <exclude></exclude>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(ArrivalStatusDataTable);
		}

		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause { get { return ""; } }

		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 90E6C287-2820-466D-8AE1-9F8E00A9B3B6.
		/// </summary>
		public static ArrivalStatus ArrivalCreated() { 
			return ArrivalCreated(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 90E6C287-2820-466D-8AE1-9F8E00A9B3B6.
		/// </summary>
		public static ArrivalStatus ArrivalCreated(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "90e6c287-2820-466d-8ae1-9f8e00a9b3b6", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 1AD267FA-D122-4EBE-84BD-9F8E00A9BE6F.
		/// </summary>
		public static ArrivalStatus ArrivalAwaitingTransmission() { 
			return ArrivalAwaitingTransmission(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 1AD267FA-D122-4EBE-84BD-9F8E00A9BE6F.
		/// </summary>
		public static ArrivalStatus ArrivalAwaitingTransmission(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "1ad267fa-d122-4ebe-84bd-9f8e00a9be6f", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 194C6884-AEFB-4F16-B7E6-9F8E00A9CF2B.
		/// </summary>
		public static ArrivalStatus ArrivalTransmissionFailed() { 
			return ArrivalTransmissionFailed(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 194C6884-AEFB-4F16-B7E6-9F8E00A9CF2B.
		/// </summary>
		public static ArrivalStatus ArrivalTransmissionFailed(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "194c6884-aefb-4f16-b7e6-9f8e00a9cf2b", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to D6D6A060-9A99-4567-AC6D-9F8E00A9D97B.
		/// </summary>
		public static ArrivalStatus ArrivalTransmitted() { 
			return ArrivalTransmitted(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to D6D6A060-9A99-4567-AC6D-9F8E00A9D97B.
		/// </summary>
		public static ArrivalStatus ArrivalTransmitted(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "d6d6a060-9a99-4567-ac6d-9f8e00a9d97b", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to F09745E1-B213-4C47-823E-9F8E00A9E353.
		/// </summary>
		public static ArrivalStatus ArrivalRejected() { 
			return ArrivalRejected(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to F09745E1-B213-4C47-823E-9F8E00A9E353.
		/// </summary>
		public static ArrivalStatus ArrivalRejected(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "f09745e1-b213-4c47-823e-9f8e00a9e353", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 140564FA-34BF-4D3B-A91D-9F8E00A9EB9A.
		/// </summary>
		public static ArrivalStatus UnloadingPermissionGranted() { 
			return UnloadingPermissionGranted(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 140564FA-34BF-4D3B-A91D-9F8E00A9EB9A.
		/// </summary>
		public static ArrivalStatus UnloadingPermissionGranted(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "140564fa-34bf-4d3b-a91d-9f8e00a9eb9a", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to D565C787-02E2-4988-81DE-9F8E00AA00E2.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksCreated() { 
			return UnloadingRemarksCreated(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to D565C787-02E2-4988-81DE-9F8E00AA00E2.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksCreated(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "d565c787-02e2-4988-81de-9f8e00aa00e2", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to CBFECD06-2788-41CF-A30D-9F8E00AA0BF7.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksAwaitingTransmission() { 
			return UnloadingRemarksAwaitingTransmission(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to CBFECD06-2788-41CF-A30D-9F8E00AA0BF7.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksAwaitingTransmission(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "cbfecd06-2788-41cf-a30d-9f8e00aa0bf7", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to F58F7DAB-0E66-4D64-A4FF-9F8E00AA1D0E.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksTransmitted() { 
			return UnloadingRemarksTransmitted(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to F58F7DAB-0E66-4D64-A4FF-9F8E00AA1D0E.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksTransmitted(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "f58f7dab-0e66-4d64-a4ff-9f8e00aa1d0e", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to CC3B50BC-3A7F-4800-AB76-9F8E00AA2C6A.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksTransmissionFailed() { 
			return UnloadingRemarksTransmissionFailed(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to CC3B50BC-3A7F-4800-AB76-9F8E00AA2C6A.
		/// </summary>
		public static ArrivalStatus UnloadingRemarksTransmissionFailed(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "cc3b50bc-3a7f-4800-ab76-9f8e00aa2c6a", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 52F816C9-93A9-47E0-B628-9F8E00AA3940.
		/// </summary>
		public static ArrivalStatus UnloadingInformationRejected() { 
			return UnloadingInformationRejected(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 52F816C9-93A9-47E0-B628-9F8E00AA3940.
		/// </summary>
		public static ArrivalStatus UnloadingInformationRejected(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "52f816c9-93a9-47e0-b628-9f8e00aa3940", true));
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 69920105-F5DA-47DF-A434-9F8E00AA448D.
		/// </summary>
		public static ArrivalStatus GoodsReleasedFromTransit() { 
			return GoodsReleasedFromTransit(PersistenceManager.DefaultManager); 
		}

		/// <summary>
		/// Retrieves the ArrivalStatus instance with its ArrivalStatusID set to 69920105-F5DA-47DF-A434-9F8E00AA448D.
		/// </summary>
		public static ArrivalStatus GoodsReleasedFromTransit(PersistenceManager pManager) {
			return (ArrivalStatus) pManager.GetEntity(new PrimaryKey(typeof(ArrivalStatus), "69920105-f5da-47df-a434-9f8e00aa448d", true));
		}


		/// <summary>
		/// Returns the DataColumn object for the ArrivalStatusID column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ArrivalStatusIDColumn { get { return TypedTable.ArrivalStatusIDColumn; } }
		
		/// <summary>
		/// Gets the value of the ArrivalStatusID property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ArrivalStatusID {
			get {
				Guid value;
				if (this.GetInterceptor("ArrivalStatusID", new PropertyGetterCore<Guid>(GetArrivalStatusIDImpl), out value)) {
					return value;
				}
				return this.GetArrivalStatusIDImpl();
			}
		}
		/// <exclude></exclude>
		private Guid GetArrivalStatusIDImpl() {
			return (Guid)this.GetColumnValue(this.ArrivalStatusIDColumn, typeof(Guid), false);
		}
		/// <summary>
		/// Returns the DataColumn object for the Description column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
		
		/// <summary>
		/// Gets or sets the value of the Description property.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Description {
			get {
				string value;
				if (this.GetInterceptor("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out value)) {
					return value;
				}
				return this.GetDescriptionImpl();
			}
			set {
				if (!this.SetInterceptor("Description", value, new PropertySetterCore<string>(SetDescriptionImpl))) {
					this.SetDescriptionImpl(value);
				}
			}
		}
		/// <exclude></exclude>
		private string GetDescriptionImpl() {
			return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
		}
		/// <exclude></exclude>
		private void SetDescriptionImpl(string value) {
			this.SetColumnValue(this.DescriptionColumn, value);
		}

		/// <summary>
		/// Defines an EntityColumn instance for the ArrivalStatusID property.
		/// </summary>
        public static readonly EntityColumn ArrivalStatusIDEntityColumn = 
            new EntityColumn(typeof(ArrivalStatus), "ArrivalStatusID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
		/// Defines an EntityColumn instance for the Description property.
		/// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = 
            new EntityColumn(typeof(ArrivalStatus), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
				

	}
}

#pragma warning restore 1591
