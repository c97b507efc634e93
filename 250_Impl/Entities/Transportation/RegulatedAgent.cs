/*
 * One regulated agent entry: a category lookup, country, identity, expiry date, and a DisplayOrder
 * integer for ordering among entries.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class RegulatedAgent : IRegulatedAgent
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICsdRegulatedEntityCategoryLookup RegulatedEntityCategory { get; set; }
        public string Country { get; set; }
        public string Identity { get; set; }
        /// <summary>
        /// ExpiryDate is non-nullable here, unlike in ConsignmentSecurityDeclarationConfiguration,
        /// so when unset it reads DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public int DisplayOrder { get; set; }
    }
}
