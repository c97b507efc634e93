namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    using System;
	using System.Data;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using CYRETIX.Sequoia.BusinessObjectModel;
	//Project Entities
    using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce;
 
    /// <summary>
    /// This class represents a single object as described by the database.  (See QuanebexReleaseNoteDataRow)
    /// </summary>
	[Serializable()]
	public sealed class QuanebexReleaseNote : QuanebexReleaseNoteDataRow {


        ///<summary>
        /// This constructor is used internally by DevForce.
        /// </summary>
		private QuanebexReleaseNote () : this(null) {;}

        ///<summary>
        /// This constructor is used internally by DevForce.  It is public due to technical limitations.
        /// </summary>
		public QuanebexReleaseNote(DataRowBuilder pRowBuilder): base(pRowBuilder) {;}

		
        /// <summary>
        /// Factory method that returns a new initialized instance of this QuanebexReleaseNote type.
        /// </summary>      
		public static QuanebexReleaseNote Create(QuanebexInventory quanebexInventoryToRelateTo) {
				// Create new instance using the persistence manager of the parent object.
				QuanebexReleaseNote quanebexReleaseNote = Create<QuanebexReleaseNote>(quanebexInventoryToRelateTo.PersistenceManager);
				// relate it to the parent object.
				quanebexReleaseNote.QuanebexInventory = quanebexInventoryToRelateTo;
				quanebexReleaseNote.Comments = quanebexInventoryToRelateTo.ReleaseNoteComments;
				quanebexReleaseNote.AgentsReference = quanebexInventoryToRelateTo.AgentReference;
				var _storedProcedures = new QuanebexStoredProcedureLibrary();
				quanebexReleaseNote.Reference = _storedProcedures.GetNextReferenceNumber(quanebexInventoryToRelateTo.PersistenceManager);

				return quanebexReleaseNote;
		}



    }
}
