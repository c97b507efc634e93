/*
 * Concrete sealed row type whose columns and behaviour all come from PrivilegeActionDataRow; rows
 * are built from a DataRowBuilder, and the private parameterless constructor passes null.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using FensaFen.Persistence;
	using BindingBrowsableAttribute = FensaFen.Util.BindingBrowsableAttribute;

	/// <summary>
	/// Represents a strongly named DataRow class.
	/// </summary>
	[Serializable]
	public sealed class PrivilegeAction : PrivilegeActionDataRow {

		private PrivilegeAction () : this(null) {}

		public PrivilegeAction (DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

	}
}
