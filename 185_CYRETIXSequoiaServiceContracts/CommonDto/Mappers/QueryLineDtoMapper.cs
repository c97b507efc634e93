using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class QueryLineDtoMapper
    {
        public static QueryLine ToDomain(this QueryLineDto dto)
        {
            // Example: the arguments [5, "a", 2.0m] go out as integers [5], strings ["a"] and
            // decimals [2.0], and come back as ["a", 2.0m, 5].
            IList<object> matchingArguments = new List<object>();

            // Each list is checked for null because QueryLineDto's constructor creates only the
            // string and DateTime lists. A null list adds no arguments.
            if (dto.MatchingArgumentStrings != null)
            {
                foreach (var matchingArgumentString in dto.MatchingArgumentStrings)
                {
                    matchingArguments.Add(matchingArgumentString);
                }
            }

            if (dto.MatchingArgumentDateTimes != null)
            {
                foreach (var matchingArgumentDateTime in dto.MatchingArgumentDateTimes)
                {
                    matchingArguments.Add(matchingArgumentDateTime);
                }
            }

            if (dto.MatchingArgumentDecimals != null)
            {
                foreach (var matchingArgumentDecimal in dto.MatchingArgumentDecimals)
                {
                    matchingArguments.Add(matchingArgumentDecimal);
                }
            }

            if (dto.MatchingArgumentIntegers != null)
            {
                foreach (var matchingArgumentInt in dto.MatchingArgumentIntegers)
                {
                    matchingArguments.Add(matchingArgumentInt);
                }
            }

            if (dto.MatchingArgumentBooleans != null)
            {
                foreach (var matchingArgumentBool in dto.MatchingArgumentBooleans)
                {
                    matchingArguments.Add(matchingArgumentBool);
                }
            }

            if (dto.MatchingArgumentDoubles != null)
            {
                foreach (var matchingArgumentDouble in dto.MatchingArgumentDoubles)
                {
                    matchingArguments.Add(matchingArgumentDouble);
                }
            }

            if (dto.MatchingArgumentGuid != null)
            {
                foreach (var matchingArgumentGuid in dto.MatchingArgumentGuid)
                {
                    matchingArguments.Add(matchingArgumentGuid);
                }
            }

            return new QueryLine(dto.QueryField, dto.ComparisonOperatorDto.ToDomain(),
                dto.QueryOperatorDto.ToDomain(), matchingArguments);
        }

        public static QueryLineDto ToDto(this QueryLine queryLine)
        {
            // All seven lists are created up front, unlike in the dto constructor, so each list in
            // the result is non-null even when the line has no arguments of that type.
            var queryLineDto = new QueryLineDto
                {
                    ComparisonOperatorDto = queryLine.Operator.ToDto(),
                    QueryField = queryLine.QueryField,
                    QueryOperatorDto = queryLine.LineOperator.ToDto(),
                    MatchingArgumentStrings = new List<string>(),
                    MatchingArgumentDateTimes = new List<DateTime>(),
                    MatchingArgumentIntegers = new List<int>(),
                    MatchingArgumentBooleans = new List<bool>(),
                    MatchingArgumentDecimals = new List<decimal>(),
                    MatchingArgumentDoubles = new List<double>(),
                    MatchingArgumentGuid = new List<Guid>()
                };

            // Each branch tests the exact boxed runtime type, so a long, float or short argument
            // matches none of them. A null argument also reaches the final branch, where its
            // GetType call throws NullReferenceException.
            foreach (var matchArgument in queryLine.MatchArguments)
            {
                if (matchArgument is string)
                {
                    queryLineDto.MatchingArgumentStrings.Add(matchArgument.ToString());
                }
                else if (matchArgument is DateTime)
                {
                    queryLineDto.MatchingArgumentDateTimes.Add((DateTime)matchArgument);
                }
                else if (matchArgument is decimal)
                {
                    queryLineDto.MatchingArgumentDecimals.Add((decimal)matchArgument);
                }
                else if (matchArgument is int)
                {
                    queryLineDto.MatchingArgumentIntegers.Add((int)matchArgument);
                }
                else if (matchArgument is bool)
                {
                    queryLineDto.MatchingArgumentBooleans.Add((bool)matchArgument);
                }
                else if (matchArgument is double)
                {
                    queryLineDto.MatchingArgumentDoubles.Add((double)matchArgument);
                }
                else if (matchArgument is Guid)
                {
                    queryLineDto.MatchingArgumentGuid.Add((Guid)matchArgument);
                }
                else
                {
                    // One argument of an unsupported type stops the whole conversion, and no
                    // partly filled dto is returned.
                    throw new InvalidOperationException(string.Format("MatchArgument is of unhandled type: {0}", matchArgument.GetType()));
                }
            }
            return queryLineDto;
        }
    }
}
