#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	[global::System.Serializable()]
	public sealed partial class Document : DocumentDataRow {
		private Document() : this((System.Data.DataRowBuilder)null) { }

		/// <summary>
		/// This constructor is required by the framework.  It is not intended to be called directly.
		/// </summary>
		public Document(System.Data.DataRowBuilder pRowBuilder):base(pRowBuilder) {
		} // Constructor
	} // Class
} // Namespace




#pragma warning restore 1591
