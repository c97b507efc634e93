/*
 * Deletes a shipment identified by XML by filling in the hooks of DeleteObjectFromXmlBase for
 * Shipment. It supplies a deletion-specific mapping and the shipment-identifier XSD, and reports
 * the shipment's IsDeleted flag as text.
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class DeleteShipmentRequest : DeleteObjectFromXmlBase<Shipment>
    {
        public DeleteShipmentRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapXmlToShipmentForDeletion";
        }

        protected override string GetXsdFileName()
        {
            return "ShipmentIdentifier.xsd";
        }

        /// <summary>
        /// The row cast throws InvalidCastException if the mapped Shipment is not a
        /// ShipmentDataRow. The invariant culture keeps the flag's text independent of the server
        /// culture.
        /// </summary>
        protected override string GetReturnValue(Shipment businessObject)
        {
            return ((ShipmentDataRow)businessObject).IsDeleted.ToString(CultureInfo.InvariantCulture);
        }
    }
}
