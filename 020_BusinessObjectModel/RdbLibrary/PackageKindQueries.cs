using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the PackageKind Entity. ******
    public static class PackageKindQueries {
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return PackageKind entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PackageKindLookup query.</returns>
		public static RdbQuery PackageKindLookupQuery() {
			// Create the RdbQuery instance using the type of the PackageKind entity,
			// and supply the query criterias and sort (order by) criterias.
            var query = new RdbQuery(typeof(PackageKind));

            query.AddClause(EntityPropertyDescriptors.PackageKind.PackageKindID.Name, EntityQueryOp.NE, Guid.Parse("1A87174B-99BE-4B03-B5AB-9E1EC435FD78"));

			return query;
		}
		
		/// <summary>
		/// Creates an RdbQuery that can be used to return PackageKind entities.
		/// </summary>
		/// <returns>The RdbQuery instance to use when executing the PackageKindLookup query.</returns>
		public static RdbQuery GetPackageKindFromCode(string packageKind) {
			// Create the RdbQuery instance using the type of the PackageKind entity,
			// and supply the query criterias and sort (order by) criterias.
            return new RdbQuery(typeof(PackageKind), PackageKindDataRow.CodeEntityColumn, EntityQueryOp.EQ, packageKind);
		}

    }
}
