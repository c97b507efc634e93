/*
 * Maps transport-equipment lists to DTO lists and back by calling the ICtcTransportEquipment
 * extensions on each item in turn.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5TransportEquipmentHeliosDtoListMapper
  {
    public static List<Ncts5TransportEquipmentHeliosDto> ToHeliosContract(this List<ICtcTransportEquipment> domainList)
    {
      // Null or empty input returns null. Otherwise the output has one entry per input, in the
      // same order.
      if(domainList == null || !domainList.Any())return null;
      var list = new List<Ncts5TransportEquipmentHeliosDto>();
      foreach(var domainObject in domainList)
      {
        list.Add(domainObject.ToHeliosContract());
      }
      return list;
		}

    public static List<ICtcTransportEquipment> ToDomain(this List<Ncts5TransportEquipmentHeliosDto> publicDtoList,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var list = new List<ICtcTransportEquipment>();

      // This direction never returns null: null or empty input gives an empty list, and otherwise
      // each DTO maps to one entity at the same position.
      if (publicDtoList == null || !publicDtoList.Any()) return list;
      foreach(var publicDto in publicDtoList)
      {
        list.Add(publicDto.ToDomain(domainEntitiesProvider));
      }
      return list;
		}
	}
}
