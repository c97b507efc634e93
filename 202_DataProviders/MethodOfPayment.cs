using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	/// "Object-Relational Mapping" class for <see cref="MethodOfPaymentDataTable">"MethodOfPayment" table.</see>
	/// </summary>
	/// <remarks>
	/// This entity can be queried directly if desired.
	/// <para>
	/// The MethodOfPayment class inherits from <see cref="MethodOfPaymentDataRow" />.<br />
	/// </para>
	/// </remarks>
	/// <seealso cref="MethodOfPaymentDataRow" />
	/// <seealso cref="MethodOfPaymentDataTable" />
	[Serializable]
	public sealed class MethodOfPayment : MethodOfPaymentDataRow {
		MethodOfPayment() : this(null) {}
		/// <summary>
		/// Constructor accepting a <see cref="DataRowBuilder" /> when a new instance is being created.
		/// </summary>
		public MethodOfPayment(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}
}
