using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the PreferenceCode Entity. ******
    public static class PreferenceCodeQueries {
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return PreferenceCode entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PreferenceCodeLookup query.</returns>
		public static RdbQuery PreferenceCodeLookupQuery() {
			// Create the RdbQuery instance using the type of the PreferenceCode entity,
			// and supply the query criterias and sort (order by) criterias.
			var query = new RdbQuery(typeof(PreferenceCode));
            query.AddOrderBy(PreferenceCodeDataRow.CodeEntityColumn);

			return query;
		}

        /// <summary>
        /// Creates an RdbQuery that can be used to return PreferenceCode entities.
        /// </summary>
        /// <returns>The RdbQuery instance to use when executing the PreferenceCodeLookup query.</returns>
        public static RdbQuery PreferenceCodeLookupQueryByCode(string code) {
            // Create the RdbQuery instance using the type of the PreferenceCode entity,
            // and supply the query criterias and sort (order by) criterias.
            return new RdbQuery(typeof(PreferenceCode), EntityPropertyDescriptors.PreferenceCode.Code.Name, EntityQueryOp.EQ, code);
        }
		
    }
}
