/*
 * Adapts JobToDeclarationLinkManager to IMapXmlToBusinessObject: the XML, persistence manager and
 * error list go straight to LinkJobToDeclaration, and its result is returned unchanged.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using FensaFen.Persistence;
	using Microsoft.Practices.Unity;

	public class MapXmlToLinkJobAndDeclaration : IMapXmlToBusinessObject
	{
		public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			var manager = new JobToDeclarationLinkManager();
			return manager.LinkJobToDeclaration(xml, persistenceManager, errors);
		}
	}
}
