using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
	public static class Ncts5SealHeliosDtoMapper
	{
		#region Public Methods

	    public static Ncts5SealHeliosDto ToHeliosContract(this ICtcSeal domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}
			
			return new Ncts5SealHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationNumber = domainObject.IdentificationNumber,
            };
		}

	    public static ICtcSeal ToDomain(this Ncts5SealHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// A null DTO returns null without creating an entity, so a null entry in a DTO list
			// maps to a null entity entry.
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
            r.SequenceNumber = publicDto.SequenceNumber;
            r.IdentificationNumber = publicDto.IdentificationNumber;			
			return r;
		}
		#endregion Public Methods
	}
}
