#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	
	using System;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// <para>ListDepView</para>
	/// <para>Represents view ListDepView in schema Dep.</para>
	/// </summary>
	/// <remarks>
	/// This class was generated from the <i>FensaFen EntityModel Designer</i>.&#160;
	/// </remarks>
	[Serializable()]
	public sealed class ListDepView : ListDepViewDataRow {
		/// <summary>
		/// Private constructor.
		/// </summary>
		private ListDepView() : this((System.Data.DataRowBuilder)null) { }
		/// <summary>
		/// Constructor using a <see cref="System.Data.DataRowBuilder" />
		/// </summary>
		/// <param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder" />
		/// </param>
		public ListDepView(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
}
#pragma warning restore 1591
