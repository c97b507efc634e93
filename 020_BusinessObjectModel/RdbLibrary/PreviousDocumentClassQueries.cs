using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the PreviousDocumentClass Entity. ******
    public static class PreviousDocumentClassQueries {
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return PreviousDocumentClass entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PreviousDocumentClassLookup query.</returns>
		public static RdbQuery PreviousDocumentClassLookupQuery() {
			// Create the RdbQuery instance using the type of the PreviousDocumentClass entity.
			var query = new RdbQuery(typeof(PreviousDocumentClass));

			return query;
		}

        /// <summary>
		/// Creates an RdbQuery that can be used to return PreviousDocumentClass entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PreviousDocumentClassLookup query.</returns>
		public static RdbQuery PreviousDocumentClassLookupQueryFromCode(string code) {
			// Create the RdbQuery instance using the type of the PreviousDocumentClass entity.
			var query = new RdbQuery(typeof(PreviousDocumentClass), PreviousDocumentClassDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);

			return query;
		}


    }
}
