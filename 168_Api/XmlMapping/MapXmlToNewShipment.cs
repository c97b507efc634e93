/*
 * Maps XML to a new shipment by forwarding every argument to MapXmlToShipment with
 * ApiMappingType.Create. The caller's error list is passed through and the mapper's result is
 * returned unchanged.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Common.Lookup;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    internal class MapXmlToNewShipment : IMapXmlToBusinessObject
    {
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var mapXmlToShipment = new MapXmlToShipment();
            // A new mapper instance is created for each call.
            return mapXmlToShipment.MapXmlToBusinessObject(xml, persistenceManager, unityContainer, errors, ApiMappingType.Create);
        }
    }
}
