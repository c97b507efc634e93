/*
 * PetaPoco lookup row for Sequoia.CdsTransportType. TransportTypeId and the int Type both carry
 * [Ignore], so Description is the only mapped column.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsTransportType")]
    [PrimaryKey("TransportTypeId", AutoIncrement = false)]
    internal class CdsTransportTypeData : ICdsTransportTypeData
    {
        [Ignore]
        public Guid TransportTypeId { get; set; }

        [Ignore]
        public int Type { get; set; }

        public string Description { get; set; }
    }
}
