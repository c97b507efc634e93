/*
 * Describes a licensed organisation by its name and a required licence expiry date.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Licence
{
    public interface ILicensedOrganisation : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        DateTime LicenseExpiryDate { get; set; }
    }
}
