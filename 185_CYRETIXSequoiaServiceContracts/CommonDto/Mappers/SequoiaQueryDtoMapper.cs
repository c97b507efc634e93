/*
 * Converts a whole query between SequoiaQueryDto and the domain ISequoiaQuery. Each group is
 * handed to QueryGroupDtoMapper, and Name and QueryValue are copied as they are.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class SequoiaQueryDtoMapper
    {
        public static ISequoiaQuery ToDomain(this SequoiaQueryDto dto)
        {
            // A null QueryGroupDtos makes Select throw ArgumentNullException. An empty list gives
            // a query with no groups.
            IList<IQueryGroup> queryGroups = dto.QueryGroupDtos.Select(queryGroupDto => queryGroupDto.ToDomain()).Cast<IQueryGroup>().ToList();
            return new SequoiaQuery(dto.Name, queryGroups) { QueryValue = dto.QueryValue };

        }

        public static SequoiaQueryDto ToDto(this ISequoiaQuery sequoiaQuery)
        {
            var sequoiaQueryDto = new SequoiaQueryDto { QueryGroupDtos = new List<QueryGroupDto>() };
            // Null QueryGroups on the domain side gives the dto the empty list set above rather
            // than null.
            if (sequoiaQuery.QueryGroups != null)
            {
                // Each group is cast to the concrete QueryGroup because the ToDto extension takes
                // that type. Any other IQueryGroup implementation throws InvalidCastException.
                var deltas = sequoiaQuery.QueryGroups.Select(queryGroup => ((QueryGroup)queryGroup).ToDto()).ToList();
                sequoiaQueryDto.QueryGroupDtos = deltas;
            }
            sequoiaQueryDto.Name = sequoiaQuery.Name;
            sequoiaQueryDto.QueryValue = sequoiaQuery.QueryValue;
            return sequoiaQueryDto;
        }
    }
}
