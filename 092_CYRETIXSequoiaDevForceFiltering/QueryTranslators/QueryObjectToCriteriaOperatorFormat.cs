/*
 * Converts an ISequoiaQuery into a bracketed criteria-operator filter string. ConvertQueryObject
 * walks each query group and each of its lines in order, writing any group or line operator other
 * than NotSet as a spaced keyword before the item. Each group is wrapped in parentheses only when
 * there is more than one group. MakeQueryLine renders one line from its comparison operator and
 * quotes values through EscapeValue. Relative date operators take their ranges from the local
 * clock through the private date helpers and the date extension methods.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators
{
    public class QueryObjectToCriteriaOperatorFormat : IConvertQueryObject
    {
        public string ConvertQueryObject(ISequoiaQuery sequoiaQuery)
        {
            var sb = new StringBuilder();

            // Materialized once so Count can be checked for every group without re-enumerating.
            var queryGroups = sequoiaQuery.QueryGroups.ToList();

            foreach (var queryGroup in queryGroups)
            {
                // The enum member's name is written as the keyword, so the output depends on how
                // QueryOperator members are named.
                if (queryGroup.GroupOperator != Common.Domain.Entities.Query.FilterCriteria.Enums.QueryOperator.NotSet)
                {
                    sb.Append(string.Format(" {0} ", queryGroup.GroupOperator));
                }

                // Two groups yield "(...) Op (...)", with Op taken from the second group's
                // operator; a single group is left unwrapped.
                if (queryGroups.Count > 1) sb.Append("(");

                foreach (var queryLine in queryGroup.QueryLines)
                {                    
                    // A line whose operator is NotSet, typically the first in a group, gets no
                    // leading keyword, and nothing here checks that later lines carry one.
                    if (queryLine.LineOperator != Common.Domain.Entities.Query.FilterCriteria.Enums.QueryOperator.NotSet)
                    {
                        sb.Append(string.Format (" {0} ", queryLine.LineOperator));
                    }
                    sb.Append(MakeQueryLine(queryLine));
                }
                if (queryGroups.Count > 1) sb.Append(")");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds one comparison with the field in square brackets and every value in single quotes
        /// as text, even numbers and dates. Cases that read MatchArguments use Enumerable.First,
        /// which throws on an empty sequence.
        /// </summary>
        private string MakeQueryLine(IQueryLine queryLine)
        {
            switch (queryLine.Operator)
            {
                case ComparisonOperator.Equal:
                    return string.Format("[{0}] = '{1}'",
                                         queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.NotEqual:
                    return string.Format("[{0}] <> '{1}'",
                                         queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.StartsWith:
                    // The percent wildcard is added after the escaped value, so "ab" becomes [F]
                    // Like 'ab%'.
                    return string.Format("[{0}] Like '{1}%'",
                                         queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.Contains:
                    return string.Format("[{0}] Like '%{1}%'",
                                         queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.DoesNotContain:
                    return string.Format("[{0}] not Like '%{1}%'",
                                         queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.IsBlank:
                    // Blank means empty string or null; {0} is reused so the field appears twice.
                    return string.Format("([{0}] = '' Or [{0}] is null)",
                                         queryLine.QueryField);
                case ComparisonOperator.IsNotBlank:
                    return string.Format("([{0}] <> '' And [{0}] is not null)",
                                         queryLine.QueryField);

            	// Each relative-date case reads DateTime.Now once, so both bounds come from the
            	// same instant. Dates are formatted with the current culture's default DateTime
            	// format.
            	case ComparisonOperator.InThisWeek:
                    var today1 = DateTime.Now;
					return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, today1.GetFirstDayOfWeek(), today1.GetLastDayOfWeek());
                case ComparisonOperator.InLastWeek:
                    var today2 = DateTime.Now;
					// Last week is this week's bounds shifted back seven days.
					return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, today2.GetFirstDayOfWeek().AddDays(-7), today2.GetLastDayOfWeek().AddDays(-7));
                case ComparisonOperator.InThisMonth:
                    var today3 = DateTime.Now;
					return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, GetFirstDayOfThisMonth(today3), today3.GetLastDayOfMonth());
                case ComparisonOperator.InLastMonth:
                    var today4 = DateTime.Now;
                    // On 15 March this gives 1 February through the last day of February.
                    return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, GetFirstDayOfLastMonth(today4), GetLastDayOfLastMonth(today4));
                case ComparisonOperator.InThisYear:
                    var today5 = DateTime.Now;
                    // Runs from 1 January 00:00:00 to 31 December 23:59:59 of the current year.
                    return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, GetFirstDayOfThisYear(today5), GetLastDayOfThisYear(today5));
                case ComparisonOperator.InLastYear:
                    var today6 = DateTime.Now;
                    return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, GetFirstDayOfLastYear(today6), GetLastDayOfLastYear(today6));
                case ComparisonOperator.Between:
                    // Uses the first and last arguments, so a single argument makes both bounds
                    // equal.
                    return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()), EscapeValue(queryLine.MatchArguments.Last()));
                case ComparisonOperator.GreaterThanOrEqual:
                    return string.Format("[{0}] >= '{1}'", queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.LessThanOrEqual:
                    return string.Format("[{0}] <= '{1}'", queryLine.QueryField, EscapeValue(queryLine.MatchArguments.First()));
                case ComparisonOperator.IsInMonth:
					// Casts the first argument, which must be a boxed DateTime or an
					// InvalidCastException is thrown, and spans that argument's whole month.
					return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, GetFirstDayOfThisMonth((DateTime)queryLine.MatchArguments.First()), ((DateTime)queryLine.MatchArguments.First()).GetLastDayOfMonth());
                case ComparisonOperator.InLastNumberOfDays:
                    var today8 = DateTime.Now; 
                    var days = Convert.ToDouble(queryLine.MatchArguments.First());
                    // Copies the current time without its fractional seconds.
                    var minuteRounded = new DateTime(today8.Year, today8.Month, today8.Day, today8.Hour, today8.Minute, today8.Second);
                    var subtract = minuteRounded.AddDays(-days);
                    // The lower bound starts at midnight. At 14:30:15.678 on 10 May with days = 7,
                    // the range is 3 May 00:00:00 to 10 May 14:30:15.
                    var utcoffset = new DateTime(subtract.Year, subtract.Month, subtract.Day);
					return string.Format("[{0}] Between('{1}', '{2}')", queryLine.QueryField, utcoffset, minuteRounded);

                default:
                    // Any operator without a case above ends in an ArgumentException.
                    throw new ArgumentException(string.Format("Unrecognised ComparisonOperator {0}", queryLine.Operator));

            }


        }

        private static string EscapeValue(object value)
        {
            // Doubles each single quote, so O'Brien becomes O''Brien. A null value becomes an
            // empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private DateTime GetFirstDayOfThisYear(DateTime day)
        {
            return new DateTime(day.Year, 1, 1);
        }

        private DateTime GetLastDayOfThisYear(DateTime day)
        {
            // The end bound has no fractional seconds.
            return new DateTime(day.Year, 12, 31, 23, 59,59);
        }

        private DateTime GetFirstDayOfLastYear(DateTime day)
        {
            return GetFirstDayOfThisYear(day).AddYears(-1);
        }

        private DateTime GetLastDayOfLastYear(DateTime day)
        {
            return GetLastDayOfThisYear(day).AddYears(-1);
        }

        private DateTime GetFirstDayOfLastMonth(DateTime day)
        {
            // Shifting from the first of the month keeps AddMonths from clamping the day, so 31
            // March goes to 1 March and then 1 February.
            return GetFirstDayOfThisMonth(day).AddMonths(-1);
        }

        private DateTime GetLastDayOfLastMonth(DateTime day)
        {
			return GetFirstDayOfLastMonth(day).GetLastDayOfMonth();
        }

        

        private DateTime GetFirstDayOfThisMonth(DateTime day)
        {
            return new DateTime(day.Year, day.Month, 1);
        }

    }
}
