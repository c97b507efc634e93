namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System.Collections.Generic;
	using System.Linq;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using FensaFen.Persistence;
	using Microsoft.Practices.Unity;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

	public class MapXmlToExistingJobHeader : IMapXmlToBusinessObject
	{
		#region IMapXmlToBusinessObject Members

		/// <summary>
		/// Create a job header from the xml
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="persistenceManager"></param>
		/// <param name="unityContainer"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			return new MapXmlToJobHeader().MapXmlToBusinessObject(xml, persistenceManager, unityContainer, errors, ApiMappingType.Update);
		}

		#endregion
	}
}
