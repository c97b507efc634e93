/*
 * Handles a request to link a job to a shipment by passing the raw XML, persistence manager,
 * container and error list to a new JobToShipmentLinkManager and returning its result.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System.Collections.Generic;

	using CYRETIX.Sequoia.BusinessObjectModel;

	using FensaFen.Persistence;

	using Microsoft.Practices.Unity;

	public class MapXmlToJobHeaderForLinkingToShipment : IMapXmlToBusinessObject
	{
		public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			var jobToShipmentLinkManager = new JobToShipmentLinkManager();
			return jobToShipmentLinkManager.LinkJobToShipment(xml, persistenceManager, unityContainer, errors);
		}
	}
}
