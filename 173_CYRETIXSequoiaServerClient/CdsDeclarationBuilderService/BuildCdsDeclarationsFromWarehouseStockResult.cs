/*
 * Carries the outcome of building CDS declarations from warehouse stock: the declarations built,
 * any build error messages, and which stock removals each declaration item covers.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
	public class BuildCdsDeclarationsFromWarehouseStockResult
	{

		public IList<ICdsDeclaration> CdsDeclarations { get; set; }

		public IList<string> BuildErrors { get; set; }
		
		public IList<StockRemovalDeclarationItemRelationship> DeclarationRemovalContext { get; set; }

        /// <summary>
        /// Starts every list empty so callers can add to them or read them without null checks,
        /// though the client's object initializer may later replace them with null.
        /// </summary>
        public BuildCdsDeclarationsFromWarehouseStockResult()
        {
            CdsDeclarations = new List<ICdsDeclaration>();
            BuildErrors = new List<string>();
            DeclarationRemovalContext = new List<StockRemovalDeclarationItemRelationship>();
        }
	}
}
