/*
 * Creates a new shipment from XML by filling in the hooks of SaveObjectFromXmlBase for Shipment.
 * It names the XML mapping registration and the XSD file to use, and reports the shipment
 * reference of the shipment that results.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class CreateShipmentFromXmlRequest : SaveObjectFromXmlBase<Shipment>
    {
        internal CreateShipmentFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\XmlToNewShipmentMapper";
        }

        protected override string GetXsdFileName()
        {
            return "Shipment.xsd";
        }

        /// <summary>
        /// The cast assumes the mapped Shipment is a ShipmentDataRow. Any other implementation
        /// throws InvalidCastException here.
        /// </summary>
        protected override string GetReturnValue(Shipment businessObject)
        {
            return ((ShipmentDataRow)businessObject).ShipmentReference;
        }
    }
}
