// Written for the build: the contract under which the client core registers ShipmentPortDynamicEntityAdapter
// ("dynamicEntityAdapter://portOfShipment"): the properties it adds to the fetched rows and the fetch itself.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using FensaFen.Persistence;

    public interface IDynamicEntityAdapter
    {
        KeyValuePair<string, Type>[] AdaptedProperties { get; set; }
        void FetchData(string filterContent, IPersistenceController persistenceController);
        void ApplyAdaptedProperties(IList<DynamicEntity> entities);
    }
}
