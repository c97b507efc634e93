/*
 * Carries an account's CFSP and warehouse defaults: trader and supplementary-declaration flags,
 * badge, warehouse premises and site lookups, a removal customer, an authorisation number, default
 * warehouse strings and branch references.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using PostSharp.Extensibility;
using PostSharp.Aspects;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsCrmCfspWarehouseDefault), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsCrmCfspWarehouseDefault : ICdsCrmCfspWarehouseDefault
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Account is referenced by an IEntityIdentifier from the Events namespace, whereas
        /// RemovalCustomer is an account lookup.
        /// </summary>
        public IEntityIdentifier Account { get; set; }
        /// <summary>
        /// The bool flags all start as false on a new instance.
        /// </summary>
        public bool IsCfspTrader { get; set; }
        public bool RequiresSupplementaryDeclarations { get; set; }
        public IBadgeLookup SupplementaryBadge { get; set; }
        public IWarehousePremisesLookup WarehousePremises { get; set; }
        public IWarehouseSiteLookup WarehouseSite { get; set; }
        public IAccountLookup RemovalCustomer { get; set; }
        public bool RequiresFinalSupplementaryDeclarations { get; set; }
        public string CfspAuthorisationNumber { get; set; }
        public IList<ICdsCrmCfspWarehouseDefaultBranchReference> BranchReferences { get; set; }
        public string DefaultWarehouseIdentity { get; set; }
        public string DefaultWarehouseSite { get; set; }

        /// <summary>
        /// Creates an empty BranchReferences list so callers can add to it at once. It becomes null
        /// again only if a caller assigns null through the setter.
        /// </summary>
        public CdsCrmCfspWarehouseDefault()
        {
            BranchReferences = new List<ICdsCrmCfspWarehouseDefaultBranchReference>();
        }
    }

}
