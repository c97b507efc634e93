/*
 * A warehouse default branch reference for a customer. It ties a code string to an account lookup
 * object and has no behaviour.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsCrmCfspWarehouseDefaultBranchReference : ICdsCrmCfspWarehouseDefaultBranchReference
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Customer holds the lookup object itself, not its id.
        /// </summary>
        public IAccountLookup Customer { get; set; }
    }
}
