using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

	/// <summary>
	/// A single BadgeType object represents a row of data exposed using BadgeType properties.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Each EntityTable/BusinessObject pair contain two classes: the "table" class and the
	/// "row" class.
	/// DataTables are those classes whose names end in "DataTable".
	/// Persistent [Business]Objects are those classes whose name end in "DataRow".
	/// </para>
	/// <para>
	/// DataTable classes contain methods that act on collections of [Business]Objects.
	/// [Business]Object classes contain methods that act on a single [Business]Object.
	/// </para>
	/// </remarks>
	/// <seealso cref="BadgeTypeDataRow"/>
	/// <seealso cref="BadgeTypeDataTable"/>
	[Serializable]
	public sealed class BadgeType : BadgeTypeDataRow {

		#region constructors
		
		private BadgeType() : this(null) { }
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public BadgeType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion  // constructors

	}

}
