/*
 * Mutable account record implementing IAccount. Every member is an auto-property with no logic,
 * validation or defaults, so each value is whatever the caller assigns. It links to its owning
 * entity through Parent and to its addresses through the Addresses list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    public class Account : IAccount
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid SiteId { get; set; }
        public Guid? CountryId { get; set; }

        public string ShortCode { get; set; }

        public string Name { get; set; }

        public string AccountNumber { get; set; }

        public string Eori { get; set; }

        public string MainPhone { get; set; }

        public string Fax { get; set; }

        public string Website { get; set; }

        /// <summary>
        /// IsCustomer, IsProspect and IsSupplier are nullable, so each can be true, false or unset.
        /// IsActive and IsSingleUse are plain booleans that default to false.
        /// </summary>
        public bool? IsCustomer { get; set; }

        public bool? IsProspect { get; set; }

        public bool? IsSupplier { get; set; }

        public bool IsActive { get; set; }

        public bool IsSingleUse { get; set; }

        public string Notes { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string UnpunctuatedName { get; set; }

        public string ExternalId { get; set; }

        /// <summary>
        /// Not created here, so Addresses stays null until a caller assigns a list.
        /// </summary>
        public IList<IAccountAddress> Addresses { get; set; }

        public string VatNumber { get; set; }

        public string SecondaryEori { get; set; }
    }
}
