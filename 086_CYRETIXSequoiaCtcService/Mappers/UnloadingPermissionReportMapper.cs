/*
 * Builds a new declaration entity from an unloading permission (043) response and three reference
 * numbers passed in by the caller. Every entity comes from the domain entities provider. The
 * response's values are copied onto the declaration and its consignment. Child entities the
 * response has no data for (the representative and its contact details, the carrier contact, the
 * goods location and its contact person) are created empty, so those nested objects are not null.
 * Collections such as documents, transport equipment and house consignments are assigned directly
 * from the response.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CtcService.Mappers
{
    internal static class UnloadingPermissionReportMapper
    {
        internal static ICtcDeclaration ToCtcDeclaration(this ICtcResponse043 unloadingPermission, IDomainEntitiesProvider domainEntitiesProvider, string traderReference, string localReference, string movementReference)
        {
            // The three reference numbers come from the arguments, not from the response.
            var ctcDeclaration = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            ctcDeclaration.TraderReference = traderReference;
            ctcDeclaration.LocalReferenceNumber = localReference;
            ctcDeclaration.MovementReferenceNumber = movementReference;

            ctcDeclaration.DeclarationType = unloadingPermission.DeclarationType;
            // Nullable boolean indicators are stored as 1, 0 or null through MapBoolToInt.
            ctcDeclaration.SecurityIndicator = MapBoolToInt(unloadingPermission.SecurityIndicator);
            ctcDeclaration.ReducedDatasetIndicator = MapBoolToInt(unloadingPermission.ReducedDatasetIndicator);
            ctcDeclaration.DestinationCustomsOffice = unloadingPermission.DestinationCustomsOffice;

            // The holder must exist before its identification number and party information are set
            // on it.
            ctcDeclaration.TirHolder = domainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();
            ctcDeclaration.TirHolder.TirHolderIdentificationNumber = unloadingPermission.TirHolderIdentificationNumber;
            ctcDeclaration.TirHolder.PartyInformation = unloadingPermission.HolderOfTheTransitProcedureAddress;

            // Consignment is created first because the carrier contact, the goods location and the
            // other consignment fields below are set on it.
            ctcDeclaration.Consignment = domainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();
            ctcDeclaration.Representative = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();
            ctcDeclaration.Representative.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcContactPerson>();
            ctcDeclaration.Consignment.CarrierContact = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcContactPerson>();

            ctcDeclaration.Consignment.GoodsLocation = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcGoodsLocation>();
            // The goods location has to be created before its contact person can be attached.
            ctcDeclaration.Consignment.GoodsLocation.ContactPerson = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcContactPerson>();
            ctcDeclaration.Consignment.DestinationCountry = unloadingPermission.DestinationCountry;
            ctcDeclaration.Consignment.InlandTransportMode = unloadingPermission.InlandModeOfTransport;

            ctcDeclaration.Consignment.GrossMass = unloadingPermission.GrossMass;

            ctcDeclaration.Consignment.Consignor = unloadingPermission.Consignor;
            ctcDeclaration.Consignment.Consignee = unloadingPermission.Consignee;
            ctcDeclaration.Consignment.TransportEquipment = unloadingPermission.TransportEquipment;
            ctcDeclaration.Consignment.DepartureTransportationMeans = unloadingPermission.DepartureTransportMeans;
            ctcDeclaration.Consignment.PreviousDocuments = unloadingPermission.PreviousDocuments;
            ctcDeclaration.Consignment.SupportingDocuments = unloadingPermission.SupportingDocuments;
            ctcDeclaration.Consignment.TransportDocuments = unloadingPermission.TransportDocuments;
            ctcDeclaration.Consignment.AdditionalReferences = unloadingPermission.AdditionalReference;

            ctcDeclaration.HouseConsignments = unloadingPermission.HouseConsignments;
            return ctcDeclaration;
        }

        /// <summary>
        /// Maps true to 1, false to 0 and null to null. The (int?) cast types the inner conditional
        /// as int?, so the outer conditional can combine it with the null branch.
        /// </summary>
        private static int? MapBoolToInt(bool? value)
        {
            return value == null ? null : (value.Value ? (int?)1 : 0);
        }
    }
}
