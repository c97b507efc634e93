/*
 * Converts the operator that joins query lines and groups between integer ids and the domain
 * QueryOperator enum, in both directions: 0 is NotSet, 1 is And, 2 is Or.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class QueryOperatorDtoMapper
    {
        /// <summary>
        /// An id outside 0 to 2 matches no case and returns the zero value of new QueryOperator().
        /// Which member that is depends on the enum's declaration.
        /// </summary>
        public static QueryOperator ToDomain(this QueryOperatorDto dto)
        {
            var queryOperator = new QueryOperator();

            switch (dto.QueryOperatorId)
            {
                case 0:
                    queryOperator = QueryOperator.NotSet;
                    break;
                case 1:
                    queryOperator = QueryOperator.And;
                    break;
                case 2:
                    queryOperator = QueryOperator.Or;
                    break;
            }
            return queryOperator;
        }

        public static QueryOperatorDto ToDto(this QueryOperator queryOperator)
        {
            var queryOperatorDto = new QueryOperatorDto();

            switch (queryOperator)
            {
                case QueryOperator.NotSet:
                    queryOperatorDto.QueryOperatorId = 0;
                    break;
                case QueryOperator.And:
                    queryOperatorDto.QueryOperatorId = 1;
                    break;
                case QueryOperator.Or:
                    queryOperatorDto.QueryOperatorId = 2;
                    break;
            }

            return queryOperatorDto;
        }
    }
}
