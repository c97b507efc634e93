namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using FensaFen.Util;
	using FensaFen.Persistence;

	/// <summary>
	/// Represents a strongly named DataRow containing a delivery note.
    /// </summary>
    [Serializable]    
	public sealed class DeliveryNote : DeliveryNoteDataRow {
		
		private DeliveryNote() : 
				this(null) {
		}
		
		public DeliveryNote(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
	}
}
