/*
 * Updates an existing shipment from XML through SaveObjectFromXmlBase for Shipment. It names the
 * existing-shipment mapping and the shared Shipment XSD, and returns the shipment reference.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class UpdateShipmentFromXmlRequest : SaveObjectFromXmlBase<Shipment>
    {
        internal UpdateShipmentFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\XmlToExistingShipmentMapper";
        }

        /// <summary>
        /// Uses the same XSD as shipment creation. Only the mapping registration tells an update
        /// from a create.
        /// </summary>
        protected override string GetXsdFileName()
        {
            return "Shipment.xsd";
        }

        /// <summary>
        /// The cast throws InvalidCastException if the mapped Shipment is not a ShipmentDataRow.
        /// </summary>
        protected override string GetReturnValue(Shipment businessObject)
        {
            return ((ShipmentDataRow)businessObject).ShipmentReference;
        }
    }
}
