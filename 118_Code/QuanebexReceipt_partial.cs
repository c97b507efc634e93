using System;
using System.Data;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	/// <summary>
	/// Represents the strongly named DataRow class for the QuanebexReceipt table.
	/// </summary>
	[Serializable()]
	public sealed class QuanebexReceipt : QuanebexReceiptDataRow
	{
		#region Constructor
		/// <summary>
		/// Constructor for internal use only.
		/// </summary>
		private QuanebexReceipt() : this((DataRowBuilder)null) {}

		/// <summary>
		/// Constructs an instance of QuanebexReceipt using the DataRowBuilder.
		/// </summary>
		public QuanebexReceipt(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	
		#endregion
	}
}
