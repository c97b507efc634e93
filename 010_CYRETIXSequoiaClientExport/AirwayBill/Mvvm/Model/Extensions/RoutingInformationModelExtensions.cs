/*
 * Copies a routing model onto a domain routing entity, creating the entity through the provider
 * when none is passed. After the matching properties are injected, the two requested-flight fields
 * are set explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class RoutingInformationModelExtensions
    {
        #region Methods

        internal static IRouting MapToDomainObject(
            this RoutingInformationModel routingInformationModel, IRouting routing, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (routing == null)
            {
                routing = domainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            routing.InjectFrom(routingInformationModel);

            // These assignments follow the injection, so they override any same-named values it
            // copied. RequestedFlight2 receives the model's FlightDate.
            routing.RequestedFlight1 = routingInformationModel.RequestedFlight;
            routing.RequestedFlight2 = routingInformationModel.FlightDate;

            return routing;
        }

        #endregion
    }
}
