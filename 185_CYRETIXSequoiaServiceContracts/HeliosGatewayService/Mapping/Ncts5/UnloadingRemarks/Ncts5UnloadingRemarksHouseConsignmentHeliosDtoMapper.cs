using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    public static class Ncts5UnloadingRemarksHouseConsignmentHeliosDtoMapper
    {
        public static Ncts5UnloadingRemarksHouseConsignmentHeliosDto ToHeliosContract(this ICtcUnloadingRemarksHouseConsignment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The nested properties are converted through extension calls, so a null one is passed
            // to its mapper rather than failing here.
            return new Ncts5UnloadingRemarksHouseConsignmentHeliosDto
                       {
                           SequenceNumber = domainObject.SequenceNumber,
                           GrossMass = domainObject.GrossMass,
                           DepartureTransportMeans = domainObject.DepartureTransportMeans.ToHeliosContract(),
                           SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                           TransportDocuments = domainObject.TransportDocuments.ToHeliosContract(),
                           AdditionalReference = domainObject.AdditionalReference.ToHeliosContract(),
                           ReferenceNumberUcr = domainObject.UniqueConsignmentReference,
                           Items = domainObject.Items.ToHeliosContract()
                       };
        }

        /// <summary>
        /// Rebuilds the domain consignment, mirroring ToHeliosContract field for field.
        /// </summary>
        public static ICtcUnloadingRemarksHouseConsignment ToDomain(this Ncts5UnloadingRemarksHouseConsignmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider. The same provider is then passed down so nested
            // documents and items are created the same way.
            var ctcUnloadingRemarksHouseConsignment = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignment>();
            ctcUnloadingRemarksHouseConsignment.SequenceNumber = publicDto.SequenceNumber;
            ctcUnloadingRemarksHouseConsignment.GrossMass = publicDto.GrossMass;
            ctcUnloadingRemarksHouseConsignment.DepartureTransportMeans = publicDto.DepartureTransportMeans.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignment.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignment.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignment.AdditionalReference = publicDto.AdditionalReference.ToDomain(domainEntitiesProvider);
            // The reference property has different names on each side: UniqueConsignmentReference
            // on the domain side and ReferenceNumberUcr on the DTO. Renaming either one means
            // updating this line and the matching initializer entry in ToHeliosContract.
            ctcUnloadingRemarksHouseConsignment.UniqueConsignmentReference = publicDto.ReferenceNumberUcr;
            // Items are converted last, through the overload matching their declared type, with
            // the same provider.
            ctcUnloadingRemarksHouseConsignment.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            return ctcUnloadingRemarksHouseConsignment;
        }
    }
}
