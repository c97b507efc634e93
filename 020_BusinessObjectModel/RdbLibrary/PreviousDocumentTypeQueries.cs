using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the PreviousDocumentType Entity. ******
    public static class PreviousDocumentTypeQueries {
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return PreviousDocumentType entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PreviousDocumentTypeLookup query.</returns>
		public static RdbQuery PreviousDocumentTypeLookupQuery() {
			// Create the RdbQuery instance using the type of the PreviousDocumentType entity.
			var query = new RdbQuery(typeof(PreviousDocumentType));

			return query;
		}

        /// <summary>
        /// Creates an RdbQuery that can be used to return PreviousDocumentType entities.
        /// </summary>
        /// <returns>The RdbQuery instance to use when executing the PreviousDocumentTypeLookup query.</returns>
        public static RdbQuery PreviousDocumentTypeLookupQueryFromCode(string code) {
            // Create the RdbQuery instance using the type of the PreviousDocumentType entity.
            var query = new RdbQuery(typeof(PreviousDocumentType), PreviousDocumentTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);

            return query;
        }
    }
}
