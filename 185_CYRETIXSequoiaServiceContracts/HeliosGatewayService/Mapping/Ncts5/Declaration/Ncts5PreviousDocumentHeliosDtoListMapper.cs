/*
 * Converts lists of previous-document records in both directions by calling the single-item mapper
 * on each element in order, so the count and the positions carry over.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5PreviousDocumentHeliosDtoListMapper
  {
    public static List<Ncts5PreviousDocumentHeliosDto> ToHeliosContract(this List<ICtcPreviousDocument> domainList)
    {
      if(domainList == null || !domainList.Any())return null;
      var list = new List<Ncts5PreviousDocumentHeliosDto>();
      foreach(var domainObject in domainList)
      {
        list.Add(domainObject.ToHeliosContract());
      }
      return list;
		}

    public static List<ICtcPreviousDocument> ToDomain(this List<Ncts5PreviousDocumentHeliosDto> publicDtoList,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var list = new List<ICtcPreviousDocument>();

      // The caller always gets a list. For a null DTO the element mapper returns a provider-made
      // entity with no fields copied.
      if (publicDtoList == null || !publicDtoList.Any()) return list;
      foreach(var publicDto in publicDtoList)
      {
        list.Add(publicDto.ToDomain(domainEntitiesProvider));
      }
      return list;
		}
	}
}
