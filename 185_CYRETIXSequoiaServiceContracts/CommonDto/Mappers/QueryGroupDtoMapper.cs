/*
 * Converts a query group between its dto and the domain QueryGroup. Each line goes through
 * QueryLineDtoMapper and the group operator through QueryOperatorDtoMapper, and lines keep their
 * order in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class QueryGroupDtoMapper
    {
        public static QueryGroup ToDomain(this QueryGroupDto dto)
        {
            // Cast<IQueryLine> widens each QueryLine so the list matches the IList<IQueryLine>
            // that QueryGroup's constructor takes.
            IList<IQueryLine> queryLines = dto.QueryLineDtos.Select(queryLineDto => queryLineDto.ToDomain()).Cast<IQueryLine>().ToList();
            return new QueryGroup(dto.QueryOperatorDto.ToDomain(), queryLines);
        }

        public static QueryGroupDto ToDto(this QueryGroup queryGroup)
        {
            var queryGroupDto = new QueryGroupDto();
            // Each line is cast to the concrete QueryLine because the ToDto extension takes that
            // type. A line of any other IQueryLine type throws InvalidCastException.
            List<QueryLineDto> deltas = queryGroup.QueryLines.Select(queryLine => ((QueryLine)queryLine).ToDto()).ToList();
            queryGroupDto.QueryLineDtos = deltas;
            queryGroupDto.QueryOperatorDto = queryGroup.GroupOperator.ToDto();
            return queryGroupDto;
        }
    }
}
