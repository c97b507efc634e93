/*
 * Unlinks a job from an agent inventory by handing the XML, persistence manager and error list to
 * a JobToAgentInventoryLinkManager built from the Unity container, and returns whatever business
 * object it produces.
 */
using System.Collections.Generic;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using CYRETIX.Sequoia.BusinessObjectModel;


    public class MapXmlToUnlinkJobFromAgentInventory : IMapXmlToBusinessObject
    {
        #region IMapXmlToBusinessObject Members

        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            var agentInventoryLinkManager = new JobToAgentInventoryLinkManager(unityContainer);

            var cyretixBusinessObject = agentInventoryLinkManager.UnlinkJobFromAgentInventory(xml, persistenceManager, errors);

            return cyretixBusinessObject;
        }

        #endregion
    }
}
