using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// BusinessObject generated for SadAcceptanceResponseAmendmentResponse table/view.
	/// </summary>
	[Serializable]
	public sealed class SadAcceptanceResponseAmendmentResponse : SadAcceptanceResponseAmendmentResponseDataRow
    {
		#region Construction

        private SadAcceptanceResponseAmendmentResponse() : this((DataRowBuilder) null) { }

		/// <summary>
		/// Constructor used internally by DataRowBuilders.
		/// </summary>
		public SadAcceptanceResponseAmendmentResponse (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion
	}
}
