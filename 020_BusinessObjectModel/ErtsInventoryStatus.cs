using System;
using System.Data;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The ErtsInventoryStatus entity class.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This is an entity class but special kind of EntityObject or "DataRow" class. All EntityObject classes
	/// contain one primary DataRow. Entity classes support the "public concrete pattern", where the primary
	/// class can be extended by deriving from the class and adding any necessary business logic.
	/// For example, if in the code generation template, the Derivation value for this table was set to NotImplemented, or default value,
	/// this class could be customized to support any added business logic.
	/// </para>
	/// <para>
	/// Because of the way Microsoft must (de)serialize classes that inherit from 'TypedDataRow', all properties on the TypedDataRow must be overriden in
	/// the child class.  If they are not, when (de)serilization occurs the properties will be (de)serialized repeatedly for each level of the class hierarchy.
	/// </para>
	/// </remarks>
	[Serializable]
	public sealed class ErtsInventoryStatus : ErtsInventoryStatusDataRow
	{

		#region Constructors

		// Private Constructor as this class can not be instantiated directly.
		private ErtsInventoryStatus() : this(null) { }

		// Public Constructor only for the Serialization and DataBinding support.
		public ErtsInventoryStatus(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		#endregion // Constrcutors

	}
}
