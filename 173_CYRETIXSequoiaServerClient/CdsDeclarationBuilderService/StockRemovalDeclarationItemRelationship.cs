/*
 * Links one declaration item, identified by local reference number and item number, to the
 * identifiers of the stock removals it covers.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public class StockRemovalDeclarationItemRelationship
    {
        public string LocalReferenceNumber { get; set; }
        public int DeclarationItemNumber { get; set; }
        public IList<Guid> AssociatedRemovalIds { get; set; }

        /// <summary>
        /// Starts with an empty id list, which the client's mapping replaces with the service's
        /// list.
        /// </summary>
        public StockRemovalDeclarationItemRelationship()
        {
            AssociatedRemovalIds = new List<Guid>();
        }
    }
}
