using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of NCTS Declaration Type entities.
    /// </summary>
    public static class NctsDeclarationTypeQueries
    {
        /// <summary>
        /// Gets all of the NCTS Declaration Types.
        /// </summary>
        /// <returns></returns>
        public static IEntityQuery GetAllNctsDeclarationTypes()
        {
            return new RdbQuery(typeof(NctsDeclarationType));
        }

        /// <summary>
        /// Gets a NCTS Declaration Type by the specified code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public static IEntityQuery GetNctsDeclarationTypeByCode(string code)
        {
            return new RdbQuery(typeof (NctsDeclarationType), NctsDeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
        }
    }
}
