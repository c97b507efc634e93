/*
 * Copies the four supporting-document fields (sequence number, type, reference number and
 * complement of information) one-to-one between the domain interface and the Helios DTO. There are
 * no nested objects and no value conversion. A null input returns null in both directions, and the
 * list mapper relies on this for null elements.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    public static class Ncts5UnloadingRemarksSupportingDocumentHeliosDtoMapper
    {
        public static Ncts5UnloadingRemarksSupportingDocumentHeliosDto ToHeliosContract(this ICtcUnloadingRemarksSupportingDocument domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5UnloadingRemarksSupportingDocumentHeliosDto
                       {
                           SequenceNumber = domainObject.SequenceNumber,
                           Type = domainObject.Type,
                           ReferenceNumber = domainObject.ReferenceNumber,
                           ComplementOfInformation = domainObject.ComplementOfInformation
                       };
        }

        public static ICtcUnloadingRemarksSupportingDocument ToDomain(this Ncts5UnloadingRemarksSupportingDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider, so this code relies only on the interface type.
            // The four fields are then assigned in the same order as in ToHeliosContract.
            var ctcUnloadingRemarksSupportingDocument = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksSupportingDocument>();
            ctcUnloadingRemarksSupportingDocument.SequenceNumber = publicDto.SequenceNumber;
            ctcUnloadingRemarksSupportingDocument.Type = publicDto.Type;
            ctcUnloadingRemarksSupportingDocument.ReferenceNumber = publicDto.ReferenceNumber;
            ctcUnloadingRemarksSupportingDocument.ComplementOfInformation = publicDto.ComplementOfInformation;
            return ctcUnloadingRemarksSupportingDocument;
        }
    }
}
