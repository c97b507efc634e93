/*
 * Adapts the general XML-to-business-object mapping interface to unlinking. Each call creates a
 * JobToShipmentLinkManager and returns its UnlinkJobFromShipment result: the job, or null with
 * messages added to errors.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    public class MapXmlToJobHeaderForUnlinkingFromShipment : IMapXmlToBusinessObject
    {
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var jobToShipmentLinkManager = new JobToShipmentLinkManager();
            return jobToShipmentLinkManager.UnlinkJobFromShipment(xml, persistenceManager, unityContainer, errors);
        }
    }
}
