/*
 * Links a job to an agent inventory record by passing the XML, persistence manager and error list
 * to a JobToAgentInventoryLinkManager built with the Unity container, and returns whatever it
 * produces.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    public class MapXmlToLinkJobAndAgentInventory : IMapXmlToBusinessObject
	{
	    public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			var jobToAgentInventoryLinkManager = new JobToAgentInventoryLinkManager(unityContainer);
			return jobToAgentInventoryLinkManager.LinkJobToAgentInventory(xml, persistenceManager, errors);
		}
	}
}
