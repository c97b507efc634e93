/*
 * Maps a guarantee between ICtcGuarantees and Ncts5GuaranteesHeliosDto. SequenceNumber,
 * GuaranteeType and OtherGuaranteeReference are copied directly, and the nested
 * GuaranteeReferences collection is handed to Ncts5GuaranteeReferenceHeliosDtoListMapper in both
 * directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5GuaranteesHeliosDtoMapper
    {
        public static Ncts5GuaranteesHeliosDto ToHeliosContract(this ICtcGuarantees domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5GuaranteesHeliosDto
            {

                SequenceNumber = domainObject.SequenceNumber,
                GuaranteeType = domainObject.GuaranteeType,
                OtherGuaranteeReference = domainObject.OtherGuaranteeReference,
                GuaranteeReferences = Ncts5GuaranteeReferenceHeliosDtoListMapper.ToHeliosContract(domainObject.GuaranteeReferences),
            };
        }

        public static ICtcGuarantees ToDomain(this Ncts5GuaranteesHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The guarantee entity is created first and its references are mapped last, with the
            // same provider passed down to the reference list mapper.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuarantees>();
            destination.SequenceNumber = publicDto.SequenceNumber;
            destination.GuaranteeType = publicDto.GuaranteeType;
            destination.OtherGuaranteeReference = publicDto.OtherGuaranteeReference;
            destination.GuaranteeReferences = Ncts5GuaranteeReferenceHeliosDtoListMapper.ToDomain(publicDto.GuaranteeReferences, domainEntitiesProvider);

            return destination;
        }
    }
}
