/*
 * PetaPoco lookup row for Sequoia.CdsTransportMode. TransportModeId carries [Ignore], so PetaPoco
 * maps only the int Mode and the Description.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsTransportMode")]
    [PrimaryKey("TransportModeId", AutoIncrement = false)]
    internal class CdsTransportMode : ICdsTransportModeData
    {
        [Ignore]
        public Guid TransportModeId { get; set; }

        public int Mode { get; set; }

        public string Description { get; set; }
    }
}
