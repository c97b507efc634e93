/*
 * Typed row and table base layer for business objects. The row exposes its Table cast to
 * CyretixBusinessObjectDataTable, and that table adds no columns or mapping of its own.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

[Serializable()]
public abstract class CyretixBusinessObjectDataRow : Entity {
  protected CyretixBusinessObjectDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	#region Helper properties / functions

	/// <summary>
	/// Typed the DataTable for this DataRow.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public new CyretixBusinessObjectDataTable TypedTable { get { return (CyretixBusinessObjectDataTable)this.Table; } }

	#endregion
}

	[Serializable()]
	[BindingBrowsable(false)]
	public class CyretixBusinessObjectDataTable: EntityTable {

		#region Constructors
		public CyretixBusinessObjectDataTable() : base() {}

		/// <summary>
		/// Deserialization constructor, needed since the table is marked Serializable.
		/// </summary>
		protected CyretixBusinessObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo,pContext) {}
		#endregion
	
		#region Methods
		/// <summary>
		/// Both overrides only call the base, leaving derived tables to supply mapping and column
		/// setup.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		public override void InitColumnProperties() {
			base.InitColumnProperties();
		}
		#endregion
	}
}
