using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Represents a record in the "NctsUnassignedShipmentRecord" object collection, and can be used directly as an independent object.
		/// </summary>
		[Serializable()]
		public sealed class NctsUnassignedShipmentRecord : NctsUnassignedShipmentRecordDataRow {		

			#region Constructors
			// Standard constructors required by super-type.

			private NctsUnassignedShipmentRecord() : this((System.Data.DataRowBuilder)null) {}

			/// <summary>
			/// Do not use this Constructor when creating a new Entity. Use the static Create method instead.
			/// This Constructor should only be used by internal Persistence Framework methods such as CreateInstance.
			/// </summary>
			public NctsUnassignedShipmentRecord(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
			#endregion
		}
}
