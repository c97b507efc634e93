/*
 * Maps XML to a new job header by delegating to a fresh MapXmlToJobHeader with
 * ApiMappingType.Create, passing the caller's error list straight through.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System.Collections.Generic;

	using CYRETIX.Sequoia.BusinessObjectModel;

	using FensaFen.Persistence;

	using Microsoft.Practices.Unity;

	public class MapXmlToNewJobHeader : IMapXmlToBusinessObject
	{
		public CYRETIXBusinessObject MapXmlToBusinessObject(
			string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			return new MapXmlToJobHeader().MapXmlToBusinessObject(xml, persistenceManager, unityContainer, errors, ApiMappingType.Create);
		}
	}
}
