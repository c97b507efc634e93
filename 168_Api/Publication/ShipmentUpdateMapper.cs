/*
 * Maps a shipment publication to its shipment reference as the API response, or to an empty string
 * when the shipment is a null business object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class ShipmentUpdateMapper : PublicationServiceEventToApiEventMapperBase<Shipment>
    {
        public ShipmentUpdateMapper(IUnityContainer injectionContainer)
            : base(injectionContainer)
        {
        }

        protected override string GenerateResponseContentFromBusinessObject(Shipment businessObject) => businessObject.IsBusinessObjectNull() ? string.Empty : businessObject.ShipmentReference;
    }
}
