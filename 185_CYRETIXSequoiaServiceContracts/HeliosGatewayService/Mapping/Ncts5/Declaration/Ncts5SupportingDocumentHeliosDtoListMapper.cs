/*
 * Maps lists of supporting documents to DTO lists and back. Each element goes to the
 * single-document mapper in turn, keeping positions and count.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5SupportingDocumentHeliosDtoListMapper
  {
    public static List<Ncts5SupportingDocumentHeliosDto> ToHeliosContract(this List<ICtcSupportingDocument> domainList)
    {
      // Both null and empty input return null. For example [d1, null] gives [dto1, null], and []
      // gives null.
      if(domainList == null || !domainList.Any())return null;
      var list = new List<Ncts5SupportingDocumentHeliosDto>();
      foreach(var domainObject in domainList)
      {
        list.Add(domainObject.ToHeliosContract());
      }
      return list;
		}

    public static List<ICtcSupportingDocument> ToDomain(this List<Ncts5SupportingDocumentHeliosDto> publicDtoList,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var list = new List<ICtcSupportingDocument>();

      // Null or empty input gives a new empty list here, unlike the null returned by
      // ToHeliosContract above.
      if (publicDtoList == null || !publicDtoList.Any()) return list;
      foreach(var publicDto in publicDtoList)
      {
        list.Add(publicDto.ToDomain(domainEntitiesProvider));
      }
      return list;
		}
	}
}
