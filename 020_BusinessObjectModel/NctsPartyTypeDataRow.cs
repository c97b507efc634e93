using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The base class for NctsPartyType.
	/// </summary>
	[Serializable]
	public abstract class NctsPartyTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
		/// <summary>
		/// Initializes a new instance of the <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> class.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		protected NctsPartyTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

		/// <summary>
		/// Gets the <see cref="NctsPartyTypeDataTable"/> that this <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> is a part of.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsPartyTypeDataTable TypedTable {
			get { return (NctsPartyTypeDataTable)Table; }
		}
		/// <summary>
		/// Returns the <see cref="T:System.Type"/> corresponding to the generated <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyTypeDataTable'/> for this <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(NctsPartyTypeDataTable);
		}
		/// <summary>
		/// Returns the sql <b>WHERE</b> clause fragment for queries.
		/// </summary>
		/// <value>Returns <c>""</c>.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
		/// <summary>
		/// Gets a value indicating whether the sql query should be generated with the 'DISTINCT' clause.
		/// </summary>
		/// <value><c>true</c> if the sql query needs the 'DISTINCT' clause; otherwise, <c>false</c>.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		#region Query Helpers

		/// <summary>
		/// Gets the Consignor <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Consignor() { return Consignor(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the Consignor <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Consignor(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "8cd548f2-cc25-439d-9540-9f8e00aaac17", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the Consignee <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Consignee() { return Consignee(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the Consignee <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Consignee(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "00d245f2-6ed9-4317-9fc0-9f8e00aac371", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the Principal <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Principal() { return Principal(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the Principal <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Principal(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "1ddf5623-e08c-46f3-99bd-9f8e00aaca4b", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the Destination <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Destination() { return Destination(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the Destination <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType Destination(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "3590dab9-114b-4c8e-9382-9f8e00aafa5a", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the ReturnCustomsOffice <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType ReturnCustomsOffice() { return ReturnCustomsOffice(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the ReturnCustomsOffice <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType ReturnCustomsOffice(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "aaefc35e-e2ca-4a15-ab8a-9fe200a20ff1", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the SecurityConsignee <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityConsignee() { return SecurityConsignee(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the SecurityConsignee <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityConsignee(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "902c5270-8955-46bf-bb4e-9fe200fa6bd3", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the SecurityConsignor <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityConsignor() { return SecurityConsignor(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the SecurityConsignor <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityConsignor(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "33407f09-e760-4a5a-8a08-9fe200fa7a47", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		/// <summary>
		/// Gets the SecurityCarrier <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> using the default <see cref="PersistenceManager"/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityCarrier() { return SecurityCarrier(PersistenceManager.DefaultManager); }
		/// <summary>
		/// Gets the SecurityCarrier <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/>.
		/// Or, if one does not exist, returns <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </summary>
		/// <param name="pManager">The <see cref="PersistenceManager"/> used to query the database</param>
		/// <returns>The specified <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> or <c>null</c> (<c>Nothing</c> in Visual Basic)</returns>
		public static NctsPartyType SecurityCarrier(PersistenceManager pManager) {
			IEntityKey pk = new PrimaryKey(typeof(NctsPartyType), "abeb5274-494a-4e2b-8900-9fe300839d8d", true);
			NctsPartyType rt = (NctsPartyType)pManager.GetEntity(pk);
			return rt;
		}
		#endregion Query Helpers
		#region Entity Relationships

		/// <summary>
		/// Gets the collection of NctsParty entities that are related to this instance through the EntityRelation 'NctsPartyType_NctsParty.'
		/// </summary>
		/// <value>The related NctsParty entities.</value>
		/// <remarks>
		/// When accessing this property before the full set of NctsParties
		/// has been populated, the PersistenceManager will query the database for the expected set of related entities and cache the result set.
		/// </remarks>
		[RelationProperty("NctsPartyType_NctsParty", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsParty> NctsParties {
			get {
				ReadOnlyEntityList<NctsParty> result;
				if (GetInterceptor<ReadOnlyEntityList<NctsParty>>("NctsParties", new PropertyGetterCore<ReadOnlyEntityList<NctsParty>>(GetNctsParties), out result)) {
					return result;
				}
				return GetNctsParties();
			}
		}

		private ReadOnlyEntityList<NctsParty> GetNctsParties() {
			return GetManagedChildren<NctsParty>(EntityRelations.NctsPartyType_NctsParty);
		}


		#endregion
		#region Entity Properties

		/// <summary>
		/// Gets the column used to store values for the field NctsPartyTypeID.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> used to store values for the field NctsPartyTypeID.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsPartyTypeIDColumn {
			get { return TypedTable.NctsPartyTypeIDColumn; }
		}
		/// <summary>
		/// Gets the NctsPartyTypeID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsPartyTypeID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("NctsPartyTypeID", new PropertyGetterCore<Guid>(GetNctsPartyTypeID), out result)) {
					return result;
				}
				return GetNctsPartyTypeID();
			}
		}

		private Guid GetNctsPartyTypeID() {
			return (Guid)GetColumnValue(NctsPartyTypeIDColumn, typeof(Guid), false);
		}
		/// <summary>
		/// Gets the column used to store values for the field Name.
		/// </summary>
		/// <value>The <see cref="DataColumn">column</see> used to store values for the field Name.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn {
			get { return TypedTable.NameColumn; }
		}
		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		[MaxTextLength(30)]
		[DBDataType(typeof(String))]
		public virtual string Name {
			get {
				string result;
				if (GetInterceptor<string>("Name", new PropertyGetterCore<string>(GetName), out result)) {
					return result;
				}
				return GetName();
			}
			set {
				if (!SetInterceptor<string>("Name", value, new PropertySetterCore<string>(SetName))) {
					SetName(value);
				}
			}
		}

		private string GetName() {
			return (string)GetColumnValue(NameColumn, typeof(String), false);
		}
		private void SetName(string value) {
			SetColumnValue(NameColumn, value);
		}


		#endregion
		#region Entity Column Metadata

		/// <summary>
		/// An <see cref="FensaFen.Persistence.EntityColumn"/> instance that represents the entity's NctsPartyTypeID.
		/// </summary>
		public static readonly EntityColumn NctsPartyTypeIDEntityColumn =
                new EntityColumn(typeof (NctsPartyType), "NctsPartyTypeID", typeof (Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// An <see cref="FensaFen.Persistence.EntityColumn"/> instance that represents the entity's Name.
		/// </summary>
		public static readonly EntityColumn NameEntityColumn =
                new EntityColumn(typeof (NctsPartyType), "Name", typeof (String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
