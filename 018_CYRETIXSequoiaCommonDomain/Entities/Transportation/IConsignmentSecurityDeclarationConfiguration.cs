/*
 * Security declaration settings tied to a Site: header bytes, a regulated entity category code and
 * description, country, identity, and an optional expiry date.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IConsignmentSecurityDeclarationConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        IEntityIdentifier Site { get; set; }

        byte[] HeaderContent { get; set; }

        string RegulatedEntityCategoryCode { get; set; }

        string RegulatedEntityCategoryDescription { get; set; }

        string Country { get; set; }

        string Identity { get; set; }

        DateTime? ExpiryDate { get; set; }
    }
}
