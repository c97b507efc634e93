/*
 * Copies an edited air waybill header view model onto its domain entity in place.
 * MapToDomainObject sets the prefix and master number by hand and lets ValueInjecter copy the
 * other matching properties. It then resolves the FWB status text through the lookup service,
 * fills the routing entity and hands off to MapSubordinateModels. That helper calls each child
 * view model's own MapToDomainObject extension with the domain child already on the header, so the
 * child is updated or, when absent, created through the entities provider. A child whose view
 * model is null keeps its current domain value.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    using Omu.ValueInjecter;

    internal static class AwbHeaderModelExtensions
    {
        /// <summary>
        /// The header entity is changed in place and nothing is returned. The lookup service is
        /// only used when an FWB status text is present.
        /// </summary>
        internal static void MapToDomainObject(this AwbHeaderModel awbHeaderModel, IAirWaybillHeader airWaybillHeader,
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // These two are assigned explicitly because the model names them Mawp and Mawn, while
            // InjectFrom on the next step only pairs properties by name.
            airWaybillHeader.AirWaybillPrefix = awbHeaderModel.Mawp;
            airWaybillHeader.AirWaybillMaster = awbHeaderModel.Mawn;

            // Copies the properties that share a name and type on both objects; any field whose
            // name or type differs needs its own assignment here.
            airWaybillHeader.InjectFrom(awbHeaderModel);

            // A null or empty status leaves the header's current FwbStatus as it is rather than
            // clearing it; otherwise the text is matched on Description through the filter string.
            if (!string.IsNullOrEmpty(awbHeaderModel.FwbStatus))
                airWaybillHeader.FwbStatus =
                    lookupService.GetSingleLookup<IFwbStatusLookup>("Description = '{0}'",
                        awbHeaderModel.FwbStatus);

            // Routing is created on demand so the four assignments below always have a target.
            if (airWaybillHeader.Routing == null)
            {
                airWaybillHeader.Routing = domainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            airWaybillHeader.Routing.AirportOfDepartureAndRouting = awbHeaderModel.AirportOfDepartureAndRouting;
            airWaybillHeader.Routing.ReferenceNumber = awbHeaderModel.ReferenceNumber;
            airWaybillHeader.Routing.OptionalShippingInformation1 = awbHeaderModel.OptionalShippingInformation1;
            airWaybillHeader.Routing.OptionalShippingInformation2 = awbHeaderModel.OptionalShippingInformation2;
            // Runs after the routing fields are set, so the RoutingInformation mapping receives
            // this already-filled routing entity.
            MapSubordinateModels(awbHeaderModel, airWaybillHeader, domainEntitiesProvider);
        }

        static void MapSubordinateModels(AwbHeaderModel awbHeaderModel, IAirWaybillHeader airWaybillHeader,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (awbHeaderModel.Shipper != null)
            {
                airWaybillHeader.Shipper = awbHeaderModel.Shipper.MapToDomainObject(airWaybillHeader.Shipper,
                    domainEntitiesProvider);
            }

            if (awbHeaderModel.Consignee != null)
            {
                airWaybillHeader.Consignee = awbHeaderModel.Consignee.MapToDomainObject(airWaybillHeader.Consignee,
                    domainEntitiesProvider);
            }

            if (awbHeaderModel.AccountingInformation != null)
            {
                airWaybillHeader.AccountingInformation = awbHeaderModel.AccountingInformation.MapToDomainObject(
                    airWaybillHeader.AccountingInformation, domainEntitiesProvider);

                // FWB data sits under the accounting information in the view model but is written
                // to the header's own FwbData, and only when accounting information is present.
                if (awbHeaderModel.AccountingInformation.FwbData != null)
                {
                    airWaybillHeader.FwbData = awbHeaderModel.AccountingInformation.FwbData.MapToDomainObject(
                        airWaybillHeader.FwbData, domainEntitiesProvider);
                }
            }

            if (awbHeaderModel.RoutingInformation != null)
            {
                // The result replaces Routing, which already holds the reference number and
                // shipping lines set in MapToDomainObject.
                airWaybillHeader.Routing = awbHeaderModel.RoutingInformation.MapToDomainObject(
                    airWaybillHeader.Routing, domainEntitiesProvider);
            }

            if (awbHeaderModel.HandlingInformation != null)
            {
                airWaybillHeader.HandlingInformation = awbHeaderModel.HandlingInformation.MapToDomainObject(
                    airWaybillHeader.HandlingInformation, domainEntitiesProvider);
            }

            if (awbHeaderModel.SpecialHandlingCodes != null)
            {
                airWaybillHeader.SpecialHandling = awbHeaderModel.SpecialHandlingCodes.MapToDomainObject(
                    airWaybillHeader.SpecialHandling, domainEntitiesProvider);
            }

            if (awbHeaderModel.RatingDetail != null)
            {
                airWaybillHeader.RatingDetail = awbHeaderModel.RatingDetail.MapToDomainObject(
                    airWaybillHeader.RatingDetail, domainEntitiesProvider);
            }

            if (awbHeaderModel.Charges != null)
            {
                airWaybillHeader.Charges = awbHeaderModel.Charges.MapToDomainObject(
                    airWaybillHeader.Charges, domainEntitiesProvider);
            }

            if (awbHeaderModel.SignatureDetails != null)
            {
                airWaybillHeader.SignatureDetails =
                    awbHeaderModel.SignatureDetails.MapToDomainObject(airWaybillHeader.SignatureDetails,
                        domainEntitiesProvider);
            }

            // These three values are copied straight across, with no child mapping or entity
            // creation.
            if (awbHeaderModel.FwbIssuingCarrierAgentDetail != null)
            {
                airWaybillHeader.IssuingCarrierAgentDetail =
                    awbHeaderModel.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentDetail;

                airWaybillHeader.IssuingCarrierAgentPlaceFwbName =
                    awbHeaderModel.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentPlaceFwbName;

                airWaybillHeader.IssuingCarrierAgentFwbName =
                    awbHeaderModel.FwbIssuingCarrierAgentDetail.IssuingCarrierAgentFwbName;
            }
        }
    }
}
