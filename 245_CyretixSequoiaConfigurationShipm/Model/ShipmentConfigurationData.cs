/*
 * Plain holder for one enterprise's shipment settings: the job-reference length and padding
 * character, the house-reference default, and the configuration ID.
 */
using System;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.Shipment.Model
{
    public class ShipmentConfigurationData: IShipmentConfigurationData
    {
        public Guid EnterpriseConfigurationId { get; set; }
        public bool DefaultJobReferenceAsHouseReference { get; set; }
        public int? LengthOfJobReference { get; set; }
        public string PaddingCharacter { get; set; }
    }

}
