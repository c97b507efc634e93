/*
 * Holds consignment security declaration settings tied to a site identifier. These are a header
 * content byte array, a regulated entity category code and description, a country, an identity and
 * an optional expiry date. The class has no behaviour of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class ConsignmentSecurityDeclarationConfiguration : IConsignmentSecurityDeclarationConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier Site { get; set; }
        /// <summary>
        /// The auto-property keeps the array reference it is given, so later changes to that array
        /// show through here.
        /// </summary>
        public byte[] HeaderContent { get; set; }
        public string RegulatedEntityCategoryCode { get; set; }
        public string RegulatedEntityCategoryDescription { get; set; }
        public string Country { get; set; }
        public string Identity { get; set; }
        public DateTime? ExpiryDate { get; set; }
    }
}
