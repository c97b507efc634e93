namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

    public static class Ncts5UnloadingRemarksHeliosDtoMapper
    {
        public static Ncts5UnloadingRemarksHeliosDto ToHeliosContract(this ICtcUnloadingRemarks domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The contract's ReferenceNumberUcr is filled from the domain's
            // UniqueConsignmentReference, so a search for one name will not find the other.
            // MessagesSummary and the LatestStatus fields are not set here and keep the DTO's
            // defaults.
            return new Ncts5UnloadingRemarksHeliosDto
            {
                DeclarantEori = domainObject.DeclarantEori,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                OtherThingsToReport = domainObject.OtherThingsToReport,
                DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                TraderAtDestination = domainObject.TraderAtDestination,
                TraderAtDestinationName = domainObject.TraderAtDestinationName,
                Conform = domainObject.Conform,
                UnloadingCompleted = domainObject.UnloadingCompleted,
                UnloadingDate = domainObject.UnloadingDate,
                SealsInGoodState = domainObject.SealsInGoodState,
                UnloadingRemark = domainObject.UnloadingRemark,
                GrossMass = domainObject.GrossMass,
                TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
                DepartureMeans = domainObject.DepartureMeans.ToHeliosContract(),
                SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                TransportDocuments = domainObject.TransportDocuments.ToHeliosContract(),
                AdditionalReference = domainObject.AdditionalReference.ToHeliosContract(),
                HouseConsignments = domainObject.HouseConsignments.ToHeliosContract(),
                CreatedBy = domainObject.CreatedBy,
                CreatedOn = domainObject.CreatedOn,
                ModifiedBy = domainObject.ModifiedBy,
                ModifiedOn = domainObject.ModifiedOn,
                ReferenceNumberUcr = domainObject.UniqueConsignmentReference,
                RoutingCountries = domainObject.RoutingCountries.ToHeliosContract()
            };
        }

        public static ICtcUnloadingRemarks ToDomain(this Ncts5UnloadingRemarksHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            ICtcUnloadingRemarks domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarks>();

            domainObject.DeclarantEori = publicDto.DeclarantEori;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.OtherThingsToReport = publicDto.OtherThingsToReport;
            domainObject.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domainObject.TraderAtDestination = publicDto.TraderAtDestination;
            domainObject.TraderAtDestinationName = publicDto.TraderAtDestinationName;
            domainObject.Conform = publicDto.Conform;
            domainObject.UnloadingCompleted = publicDto.UnloadingCompleted;
            domainObject.UnloadingDate = publicDto.UnloadingDate;
            domainObject.SealsInGoodState = publicDto.SealsInGoodState;
            domainObject.UnloadingRemark = publicDto.UnloadingRemark;
            domainObject.GrossMass = publicDto.GrossMass;
            domainObject.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            domainObject.DepartureMeans = publicDto.DepartureMeans.ToDomain(domainEntitiesProvider);
            domainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            domainObject.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            domainObject.AdditionalReference = publicDto.AdditionalReference.ToDomain(domainEntitiesProvider);
            domainObject.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            // MessagesSummary and the three LatestStatus fields are set only in this direction,
            // because ToHeliosContract does not write them; a domain-to-DTO-to-domain trip leaves
            // them at whatever defaults the DTO holds.
            domainObject.MessagesSummary = publicDto.MessagesSummary.ToDomain(domainEntitiesProvider);
            domainObject.LatestStatusDescription = publicDto.LatestStatusDescription;
            domainObject.LatestStatusCode = publicDto.LatestStatusCode;
            domainObject.LatestStatusTimeUtc = publicDto.LatestStatusTimeUtc;
            domainObject.CreatedBy = publicDto.CreatedBy;
            domainObject.CreatedOn = publicDto.CreatedOn;
            domainObject.ModifiedBy = publicDto.ModifiedBy;
            domainObject.ModifiedOn = publicDto.ModifiedOn;
            // The DTO's ReferenceNumberUcr fills UniqueConsignmentReference, the reverse of the
            // renamed assignment in ToHeliosContract.
            domainObject.UniqueConsignmentReference = publicDto.ReferenceNumberUcr;
            domainObject.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
