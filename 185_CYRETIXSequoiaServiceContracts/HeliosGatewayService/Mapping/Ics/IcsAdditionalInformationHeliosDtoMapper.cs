using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsAdditionalInformationHeliosDtoMapper
	{
		#region Public Methods

	    public static IcsAdditionalInformationHeliosDto ToHeliosContract(this IIcsAdditionalInformation domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}
			
			return new IcsAdditionalInformationHeliosDto
            {
                Code = domainObject.Code,
                Text = domainObject.Text
            };
		}

	    public static IIcsAdditionalInformation ToDomain(this IcsAdditionalInformationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Returning here means the provider is not asked for an entity when there is nothing
			// to map.
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformation>();
            r.Code = publicDto.Code;
            r.Text = publicDto.Text;			
			return r;
		}
		#endregion Public Methods
	}
}
