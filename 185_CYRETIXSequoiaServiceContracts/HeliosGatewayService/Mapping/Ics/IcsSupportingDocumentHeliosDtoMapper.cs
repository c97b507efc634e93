/*
 * Maps a supporting document between the domain IIcsSupportingDocument and
 * IcsSupportingDocumentHeliosDto in both directions by copying ReferenceNumber and Type unchanged;
 * null input returns null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    /// <summary>
    /// Provides 'Supporting Document' requests to Sequoia mapping.
    /// </summary>
    public static class IcsSupportingDocumentHeliosDtoMapper
    {
        public static IcsSupportingDocumentHeliosDto ToHeliosContract(this IIcsSupportingDocument domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var heliosDto = new IcsSupportingDocumentHeliosDto();
            
            heliosDto.ReferenceNumber = domainObject.ReferenceNumber;
            // Type is assigned directly, so both sides must use the same representation for it; no
            // translation of values happens here.
            heliosDto.Type = domainObject.Type;

            return heliosDto;
        }

        public static IIcsSupportingDocument ToDomain(this IcsSupportingDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is requested from the provider because only its interface is known; the
            // provider must be non-null at this point.
            var domainIE3P04 = domainEntitiesProvider.CreateSequoiaEntity<IIcsSupportingDocument>();
            domainIE3P04.ReferenceNumber = publicDto.ReferenceNumber;
            domainIE3P04.Type = publicDto.Type;

            return domainIE3P04;
        }
    }
}
