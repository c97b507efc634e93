/*
 * Holds the trade parties of an account relationship along with its transaction, delivery and
 * valuation terms. It is a plain property bag with no logic of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsAccountRelationship), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsAccountRelationship : ICdsAccountRelationship
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// The five party roles are separate IAccountLookup references, and each is null until
        /// assigned.
        /// </summary>
        public IAccountLookup Customer { get; set; }
        public IAccountLookup Exporter { get; set; }
        public IAccountLookup Importer { get; set; }
        public IAccountLookup Seller { get; set; }
        public IAccountLookup Buyer { get; set; }
        /// <summary>
        /// Unlike several sibling Cds classes, these string setters store values exactly as given,
        /// without stripping carriage returns or line feeds.
        /// </summary>
        public string NatureOfTransaction { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsLocode { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public string ValuationMethod { get; set; }
        public string ValuationIndicator { get; set; }
    }
}
