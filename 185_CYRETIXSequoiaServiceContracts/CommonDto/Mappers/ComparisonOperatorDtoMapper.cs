using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    // The ids of ComparisonOperatorDto map one to one onto the members of the domain ComparisonOperator
    // (matching names where the two lists share one: Equal, Contains, GreaterThan, IsBlank, Between, …).
    public static class ComparisonOperatorDtoMapper
    {
        /// <summary>
        /// Starts from new ComparisonOperator(), the enum's zero value, and overwrites it only for
        /// ids 0 to 20. Any other id, such as 21 or -1, falls through the switch and returns that
        /// zero value instead of failing. Which member the zero value is depends on the enum's
        /// declaration, not on this method.
        /// </summary>
        public static ComparisonOperator ToDomain(this ComparisonOperatorDto dto)
        {
            var comparisonOperator = new ComparisonOperator();

            // Example: id 5 selects GreaterThan here, and ToDto turns GreaterThan back into 5.
            switch (dto.ComparisonOperatorId)
            {
                case 0:
                    comparisonOperator = ComparisonOperator.Contains;
                    break;
                case 1:
                    comparisonOperator = ComparisonOperator.Equal;
                    break;
                case 2:
                    comparisonOperator = ComparisonOperator.NotEqual;
                    break;
                // Ids do not follow the kind of operator: the relative-date operators sit at 3, 4
                // and 12 to 17. Each id has to be read from its case, not inferred from its
                // neighbours.
                case 3:
                    comparisonOperator = ComparisonOperator.InThisWeek;
                    break;
                case 4:
                    comparisonOperator = ComparisonOperator.InThisMonth;
                    break;
                case 5:
                    comparisonOperator = ComparisonOperator.GreaterThan;
                    break;
                case 6:
                    comparisonOperator = ComparisonOperator.GreaterThanOrEqual;
                    break;
                case 7:
                    comparisonOperator = ComparisonOperator.LessThan;
                    break;
                case 8:
                    comparisonOperator = ComparisonOperator.LessThanOrEqual;
                    break;
                case 9:
                    comparisonOperator = ComparisonOperator.DoesNotContain;
                    break;
                case 10:
                    comparisonOperator = ComparisonOperator.IsBlank;
                    break;
                case 11:
                    comparisonOperator = ComparisonOperator.IsNotBlank;
                    break;
                case 12:
                    comparisonOperator = ComparisonOperator.InThisYear;
                    break;
                case 13:
                    comparisonOperator = ComparisonOperator.InLastWeek;
                    break;
                case 14:
                    comparisonOperator = ComparisonOperator.InLastMonth;
                    break;
                case 15:
                    comparisonOperator = ComparisonOperator.InLastYear;
                    break;
                case 16:
                    comparisonOperator = ComparisonOperator.InLastNumberOfDays;
                    break;
                case 17:
                    comparisonOperator = ComparisonOperator.IsInMonth;
                    break;
                case 18:
                    comparisonOperator = ComparisonOperator.StartsWith;
                    break;
                case 19:
                    comparisonOperator = ComparisonOperator.EndsWith;
                    break;
                // Between, at 20, is the highest id that either switch knows.
                case 20:
                    comparisonOperator = ComparisonOperator.Between;
                    break;
            }
            return comparisonOperator;
        }

        public static ComparisonOperatorDto ToDto(this ComparisonOperator comparisonOperator)
        {
            var comparisonOperatorDto = new ComparisonOperatorDto();
            switch (comparisonOperator)
            {
                case ComparisonOperator.Contains:
                    comparisonOperatorDto.ComparisonOperatorId = 0;
                    break;
                case ComparisonOperator.Equal:
                    comparisonOperatorDto.ComparisonOperatorId = 1;
                    break;
                case ComparisonOperator.NotEqual:
                    comparisonOperatorDto.ComparisonOperatorId = 2;
                    break;
                case ComparisonOperator.InThisWeek:
                    comparisonOperatorDto.ComparisonOperatorId = 3;
                    break;
                case ComparisonOperator.InThisMonth:
                    comparisonOperatorDto.ComparisonOperatorId = 4;
                    break;
                case ComparisonOperator.GreaterThan:
                    comparisonOperatorDto.ComparisonOperatorId = 5;
                    break;
                case ComparisonOperator.GreaterThanOrEqual:
                    comparisonOperatorDto.ComparisonOperatorId = 6;
                    break;
                case ComparisonOperator.LessThan:
                    comparisonOperatorDto.ComparisonOperatorId = 7;
                    break;
                case ComparisonOperator.LessThanOrEqual:
                    comparisonOperatorDto.ComparisonOperatorId = 8;
                    break;
                case ComparisonOperator.DoesNotContain:
                    comparisonOperatorDto.ComparisonOperatorId = 9;
                    break;
                case ComparisonOperator.IsBlank:
                    comparisonOperatorDto.ComparisonOperatorId = 10;
                    break;
                case ComparisonOperator.IsNotBlank:
                    comparisonOperatorDto.ComparisonOperatorId = 11;
                    break;
                case ComparisonOperator.InThisYear:
                    comparisonOperatorDto.ComparisonOperatorId = 12;
                    break;
                case ComparisonOperator.InLastWeek:
                    comparisonOperatorDto.ComparisonOperatorId = 13;
                    break;
                case ComparisonOperator.InLastMonth:
                    comparisonOperatorDto.ComparisonOperatorId = 14;
                    break;
                case ComparisonOperator.InLastYear:
                    comparisonOperatorDto.ComparisonOperatorId = 15;
                    break;
                case ComparisonOperator.InLastNumberOfDays:
                    comparisonOperatorDto.ComparisonOperatorId = 16;
                    break;
                case ComparisonOperator.IsInMonth:
                    comparisonOperatorDto.ComparisonOperatorId = 17;
                    break;
                case ComparisonOperator.StartsWith:
                    comparisonOperatorDto.ComparisonOperatorId = 18;
                    break;
                case ComparisonOperator.EndsWith:
                    comparisonOperatorDto.ComparisonOperatorId = 19;
                    break;
                case ComparisonOperator.Between:
                    comparisonOperatorDto.ComparisonOperatorId = 20;
                    break;
            }

            // A new instance is built on every call, so changing the returned dto does not affect
            // any other caller's dto.
            return comparisonOperatorDto;
        }
    }
}
