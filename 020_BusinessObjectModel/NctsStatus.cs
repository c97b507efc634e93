/*
 * Adds constructors to the NctsStatus entity row, forwarding a row builder to its
 * NctsStatusDataRow base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// NctsStatus object ...
	/// </summary>
	[global::System.Serializable()]
	public  partial class NctsStatus : NctsStatusDataRow {

		#region Constructor(s)

		/// <summary>
		/// Private, so only this class can use it; it forwards a null builder.
		/// </summary>
		private NctsStatus() : this(null) {}

        /// <exclude/>
		public NctsStatus(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion


	}
}
