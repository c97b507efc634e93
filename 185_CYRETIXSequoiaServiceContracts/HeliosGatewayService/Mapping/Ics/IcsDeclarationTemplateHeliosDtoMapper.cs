/*
 * Builds a domain declaration template from its Helios DTO, in the inbound direction only. The
 * name and description are copied, and the nested declaration is converted with the same entities
 * provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsDeclarationTemplateHeliosDtoMapper
	{
		#region Public Methods

	    public static IIcsDeclarationTemplate ToDomain(this IcsDeclarationTemplateHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationTemplate>();
            r.Name = publicDto.Name;
            r.Description = publicDto.Description;
            // The DTO calls the nested part DeclarationTemplate while the entity calls it
            // Declaration, so renaming either side needs a change here.
            r.Declaration = publicDto.DeclarationTemplate.ToDomain(domainEntitiesProvider);          // Contains mapping		
			return r;
		}
		#endregion Public Methods
	}
}
