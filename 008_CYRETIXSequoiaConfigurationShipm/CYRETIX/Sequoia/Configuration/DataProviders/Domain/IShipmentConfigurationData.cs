/*
 * Enterprise shipment settings: an id, a house-reference default flag, an optional job-reference
 * length and a padding character.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IShipmentConfigurationData
    {
        Guid EnterpriseConfigurationId { get; set; }

        bool DefaultJobReferenceAsHouseReference { get; set; }

        int? LengthOfJobReference { get; set; }

        string PaddingCharacter { get; set; }
    }
}
