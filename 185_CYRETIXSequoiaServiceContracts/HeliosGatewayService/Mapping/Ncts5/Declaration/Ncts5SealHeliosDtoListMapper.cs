/*
 * Maps seal lists to DTO lists and back, element by element and in the original order, using the
 * single-seal mapper for each item.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5SealHeliosDtoListMapper
  {
    public static List<Ncts5SealHeliosDto> ToHeliosContract(this List<ICtcSeal> domainList)
    {
      if(domainList == null || !domainList.Any())return null;
      var list = new List<Ncts5SealHeliosDto>();
      foreach(var domainObject in domainList)
      {
        list.Add(domainObject.ToHeliosContract());
      }
      return list;
		}

    public static List<ICtcSeal> ToDomain(this List<Ncts5SealHeliosDto> publicDtoList,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var list = new List<ICtcSeal>();

      // Each DTO maps to exactly one entity, so two DTOs in give two entities out at the same
      // indexes.
      if (publicDtoList == null || !publicDtoList.Any()) return list;
      foreach(var publicDto in publicDtoList)
      {
        list.Add(publicDto.ToDomain(domainEntitiesProvider));
      }
      return list;
		}
	}
}
