using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class ComparisonOperatorDtoMapper
    {
        public static ComparisonOperator ToDomain(this ComparisonOperatorDto dto)
        {
            var comparisonOperator = new ComparisonOperator();

            switch (dto.ComparisonOperatorId)
            {
                case 0:
                    comparisonOperator = ComparisonOperator.Like;
                    break;
                case 1:
                    comparisonOperator = ComparisonOperator.EqualTo;
                    break;
                case 2:
                    comparisonOperator = ComparisonOperator.NotEqualTo;
                    break;
                case 3:
                    comparisonOperator = ComparisonOperator.EqualToAny;
                    break;
                case 4:
                    comparisonOperator = ComparisonOperator.NotEqualToAny;
                    break;
                case 5:
                    comparisonOperator = ComparisonOperator.GreaterThan;
                    break;
                case 6:
                    comparisonOperator = ComparisonOperator.GreaterThanOrEqualTo;
                    break;
                case 7:
                    comparisonOperator = ComparisonOperator.LessThan;
                    break;
                case 8:
                    comparisonOperator = ComparisonOperator.LessThanOrEqualTo;
                    break;
                case 9:
                    comparisonOperator = ComparisonOperator.NotLike;
                    break;
                case 10:
                    comparisonOperator = ComparisonOperator.IsNull;
                    break;
                case 11:
                    comparisonOperator = ComparisonOperator.NotNull;
                    break;
                case 12:
                    comparisonOperator = ComparisonOperator.Include;
                    break;
                case 13:
                    comparisonOperator = ComparisonOperator.DoesNotInclude;
                    break;
                case 14:
                    comparisonOperator = ComparisonOperator.IncludeSelectedSubscriptionCharges;
                    break;
                case 15:
                    comparisonOperator = ComparisonOperator.DoesNotIncludeSelectedSubscriptionCharges;
                    break;
                case 16:
                    comparisonOperator = ComparisonOperator.NotIncludeSelectedOtherCharges;
                    break;
                case 17:
                    comparisonOperator = ComparisonOperator.NotDoesNotIncludeSelectedOtherCharges;
                    break;
                case 18:
                    comparisonOperator = ComparisonOperator.Empty;
                    break;
                case 19:
                    comparisonOperator = ComparisonOperator.NotEmpty;
                    break;
                case 20:
                    comparisonOperator = ComparisonOperator.GreaterThanOrEqualToLessThan;
                    break;
            }
            return comparisonOperator;
        }

        public static ComparisonOperatorDto ToDto(this ComparisonOperator comparisonOperator)
        {
            var comparisonOperatorDto = new ComparisonOperatorDto();
            switch (comparisonOperator)
            {
                case ComparisonOperator.Like:
                    comparisonOperatorDto.ComparisonOperatorId = 0;
                    break;
                case ComparisonOperator.EqualTo:
                    comparisonOperatorDto.ComparisonOperatorId = 1;
                    break;
                case ComparisonOperator.NotEqualTo:
                    comparisonOperatorDto.ComparisonOperatorId = 2;
                    break;
                case ComparisonOperator.EqualToAny:
                    comparisonOperatorDto.ComparisonOperatorId = 3;
                    break;
                case ComparisonOperator.NotEqualToAny:
                    comparisonOperatorDto.ComparisonOperatorId = 4;
                    break;
                case ComparisonOperator.GreaterThan:
                    comparisonOperatorDto.ComparisonOperatorId = 5;
                    break;
                case ComparisonOperator.GreaterThanOrEqualTo:
                    comparisonOperatorDto.ComparisonOperatorId = 6;
                    break;
                case ComparisonOperator.LessThan:
                    comparisonOperatorDto.ComparisonOperatorId = 7;
                    break;
                case ComparisonOperator.LessThanOrEqualTo:
                    comparisonOperatorDto.ComparisonOperatorId = 8;
                    break;
                case ComparisonOperator.NotLike:
                    comparisonOperatorDto.ComparisonOperatorId = 9;
                    break;
                case ComparisonOperator.IsNull:
                    comparisonOperatorDto.ComparisonOperatorId = 10;
                    break;
                case ComparisonOperator.NotNull:
                    comparisonOperatorDto.ComparisonOperatorId = 11;
                    break;
                case ComparisonOperator.Include:
                    comparisonOperatorDto.ComparisonOperatorId = 12;
                    break;
                case ComparisonOperator.DoesNotInclude:
                    comparisonOperatorDto.ComparisonOperatorId = 13;
                    break;
                case ComparisonOperator.IncludeSelectedSubscriptionCharges:
                    comparisonOperatorDto.ComparisonOperatorId = 14;
                    break;
                case ComparisonOperator.DoesNotIncludeSelectedSubscriptionCharges:
                    comparisonOperatorDto.ComparisonOperatorId = 15;
                    break;
                case ComparisonOperator.NotIncludeSelectedOtherCharges:
                    comparisonOperatorDto.ComparisonOperatorId = 16;
                    break;
                case ComparisonOperator.NotDoesNotIncludeSelectedOtherCharges:
                    comparisonOperatorDto.ComparisonOperatorId = 17;
                    break;
                case ComparisonOperator.Empty:
                    comparisonOperatorDto.ComparisonOperatorId = 18;
                    break;
                case ComparisonOperator.NotEmpty:
                    comparisonOperatorDto.ComparisonOperatorId = 19;
                    break;
                case ComparisonOperator.GreaterThanOrEqualToLessThan:
                    comparisonOperatorDto.ComparisonOperatorId = 20;
                    break;
            }

            return comparisonOperatorDto;
        }
    }
}
