/*
 * Maps XML onto an existing shipment by handing the XML and context to a MapXmlToShipment instance
 * in update mode.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using FensaFen.Persistence;
	using Microsoft.Practices.Unity;
	using System.Transactions;

	internal class MapXmlToExistingShipment : IMapXmlToBusinessObject
	{
		#region IMapXmlToBusinessObject Members

		/// <summary>
		/// Map the XML onto an existing shipment.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="persistenceManager"></param>
		/// <param name="unityContainer"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
		{
			var shipmentMapper = new MapXmlToShipment();
			// Passing ApiMappingType.Update selects the existing-shipment path, and the result and
			// errors come back unchanged.
			return shipmentMapper.MapXmlToBusinessObject(xml, persistenceManager, unityContainer, errors, ApiMappingType.Update);
		}

		#endregion
	}
}
