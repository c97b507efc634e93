/*
 * Maps lists of transport means between domain and DTO form by passing each element to
 * CtcTransportMeansDtoMapper. The result is always a new list with the same order and count as the
 * input.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcTransportMeansDtoListMapper
    {
        public static List<CtcTransportMeansDto> ToDto(this List<ICtcTransportMeans> domainList)
        {
            // A null list and an empty list are treated the same and both give a new empty list.
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcTransportMeansDto>();
            }

            List<CtcTransportMeansDto> dtoList = new List<CtcTransportMeansDto>();

            foreach (var domainObj in domainList)
            {
                dtoList.Add(domainObj.ToDto());
            }

            return dtoList;
        }


        public static List<ICtcTransportMeans> ToDomain(this List<CtcTransportMeansDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcTransportMeans>();
            }

            List<ICtcTransportMeans> domainObjectList = new List<ICtcTransportMeans>();

            foreach (var dtoObj in publicDtoList)
            {
                // For example, a list of three non-null DTOs calls the provider three times, once
                // per entity. A null entry calls it zero times and yields null.
                domainObjectList.Add(dtoObj.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
