/*
 * Turns one field, comparison operator and its match arguments into a parameterised SQL condition
 * fragment together with the values to bind to it. The single public method switches on the
 * operator. Relative date operators (this or last week, month or year, last N days) derive their
 * range bounds from a current time supplied once at construction. The other operators bind the
 * caller's match arguments, shaped for comparisons and LIKE patterns. Parameter names are numbered
 * from a counter passed by reference, so successive calls for the lines of one query keep
 * advancing the same sequence and never reuse a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Holds one clock snapshot, so every line translated by the same instance measures relative
    /// date ranges from the same moment.
    /// </summary>
    internal class OperatorTranslator
    {
        /// <summary>
        /// Supplies CurrentTime, the reference point for every relative date range built below.
        /// </summary>
        private readonly OperatorTranslatorArgs m_OperatorTranslatorArgs;

        public OperatorTranslator(OperatorTranslatorArgs operatorTranslatorArgs)
        {
            m_OperatorTranslatorArgs = operatorTranslatorArgs;
        }

        public SqlWhereClause GetOperatorTranslator(string queryField, ComparisonOperator comparisonOperator,
                                                    IEnumerable<object> matchArguments, ref int parameterCount)
        {
            // Stays null if the switch matches no case.
            SqlWhereClause whereClause = null;
            // Read once here so that the two bounds of a range cannot straddle a clock tick.
            DateTime currentTime = m_OperatorTranslatorArgs.CurrentTime;
            if (queryField != null)
            {
                // Doubling closing brackets keeps the name inside one bracketed identifier; for
                // example a]b becomes [a]]b].
                queryField = queryField.Replace("]", "]]");
            }
            // C# evaluates format arguments left to right, so two parameterCount++ calls number
            // the lower bound before the upper bound: entering with 3 gives "@3 And @4" and leaves
            // the counter at 5.
            switch (comparisonOperator)
            {
                case ComparisonOperator.InThisWeek:
                    {
                        // Both bounds come from the week extension methods applied to the
                        // snapshot, and no caller arguments are read.
                        whereClause = new SqlWhereClause
                                          {
                                              WhereClause =
                                                  string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                                parameterCount++,
                                                                parameterCount++),
                                              Parameters =
                                                  new List<object>
                                                      {
                                                          currentTime.GetFirstDayOfWeek(),
                                                          currentTime.GetLastDayOfWeek()
                                                      }
                                          };
                    }
                    break;
                case ComparisonOperator.InThisMonth:
                    // The lower bound is midnight on day 1 of the current month; the upper bound
                    // comes from GetLastDayOfMonth.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters =
                                              new List<object>
                                                  {
                                                      new DateTime(currentTime.Year, currentTime.Month, 1),
                                                      currentTime.GetLastDayOfMonth()
                                                  }
                                      };
                    break;
                case ComparisonOperator.InThisYear:
                    // The range runs from midnight on the first day to 23:59:59 on the last day of
                    // the snapshot's year.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters =
                                              new List<object>
                                                  {
                                                      new DateTime(currentTime.Year, 1, 1),
                                                      new DateTime(currentTime.Year, 12, 31, 23, 59, 59)
                                                  }
                                      };
                    break;
                case ComparisonOperator.InLastWeek:
                    // Reuses the current week's bounds shifted back seven days, so the previous
                    // week has the same shape as this one.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters =
                                              new List<object>
                                                  {
                                                      currentTime.GetFirstDayOfWeek().AddDays(-7),
                                                      currentTime.GetLastDayOfWeek().AddDays(-7)
                                                  }
                                      };
                    break;
                case ComparisonOperator.InLastMonth:
                    // Both bounds start from day 1 of the current month moved back one month. In
                    // month 3 the range covers month 2; in month 1, AddMonths rolls back to month
                    // 12 of the previous year.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters =
                                              new List<object>
                                                  {
                                                      new DateTime(currentTime.Year, currentTime.Month, 1).AddMonths(
                                                          -1),
                                                      new DateTime(currentTime.Year, currentTime.Month, 1).AddMonths(
                                                          -1).GetLastDayOfMonth()
                                                  }
                                      };
                    break;
                case ComparisonOperator.InLastYear:
                    // Same bounds as InThisYear, each moved back by one year.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters =
                                              new List<object>
                                                  {
                                                      new DateTime(currentTime.Year, 1, 1).AddYears(-1),
                                                      new DateTime(currentTime.Year, 12, 31, 23, 59, 59).AddYears(-1)
                                                  }
                                      };
                    break;
                case ComparisonOperator.Between:
                    // Takes the first and last argument as the bounds, so a single argument yields
                    // an equality range. An empty or null sequence makes First throw.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++, parameterCount++),
                                          Parameters = new List<object> {matchArguments.First(), matchArguments.Last()}
                                      };
                    break;
                case ComparisonOperator.InLastNumberOfDays:
                    double daysPrevious = Convert.ToDouble(matchArguments.First());
                    // Copies the snapshot down to whole seconds, dropping milliseconds, so the
                    // upper bound is a clean second.
                    var nowTime = new DateTime(currentTime.Year,
                                               currentTime.Month,
                                               currentTime.Day,
                                               currentTime.Hour, currentTime.Minute, currentTime.Second);
                    // Negating the count moves backward. For example, 7 days from 14:30:15 on day
                    // 10 lands on day 3 at 14:30:15.
                    DateTime nowTimeLessDays = nowTime.AddDays(-daysPrevious);
                    // Truncating to midnight makes the start day count in full, so the example
                    // range becomes day 3 00:00:00 through day 10 14:30:15.
                    var nowTimeLessDaysMidnight = new DateTime(nowTimeLessDays.Year, nowTimeLessDays.Month, nowTimeLessDays.Day);
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                            parameterCount++,
                                                            parameterCount++),
                                          Parameters = new List<object>
                                                           {
                                                               nowTimeLessDaysMidnight,
                                                               nowTime
                                                           }
                                      };
                    break;
                case ComparisonOperator.GreaterThan:
                    // This and the next comparison cases bind only the first match argument and
                    // ignore any others.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] > @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.GreaterThanOrEqual:
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] >= @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.LessThan:
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] < @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.LessThanOrEqual:
                    // The argument is read once into a local so it can be widened below before
                    // binding.
                    var matchArgument = matchArguments.First();
                    // The as operator yields a value only when the boxed argument is a DateTime;
                    // strings, numbers and null stay as they are.
                    DateTime? lessThanEturnOrEqualTo = matchArgument as DateTime?;
                    if (lessThanEturnOrEqualTo != null)
                    {
                        var convertedValue = lessThanEturnOrEqualTo.GetValueOrDefault();
                        // Moving a date to 23:59:59 on the same day makes "<= date" include that
                        // whole day rather than stopping at its midnight.
                        matchArgument = new DateTime(convertedValue.Year, convertedValue.Month, convertedValue.Day, 23, 59,
                                                     59);
                    }
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause =
                                              string.Format("[{0}] <= @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArgument }
                                      };
                    break;
                case ComparisonOperator.IsInMonth:
                    {
                        // The direct cast requires the first argument to be a boxed DateTime. Any
                        // other type throws InvalidCastException, and only its year and month are
                        // used.
                        var matchDate = (DateTime)(matchArguments.First());
                        whereClause = new SqlWhereClause
                                          {
                                              WhereClause =
                                                  string.Format("([{0}] Between @{1} And @{2})", queryField,
                                                                parameterCount++,
                                                                parameterCount++),
                                              Parameters = new List<object>
                                                               {
                                                                   new DateTime(matchDate.Year, matchDate.Month, 1),
                                                                   new DateTime(matchDate.Year, matchDate.Month, 1)
                                                                       .GetLastDayOfMonth()
                                                               }
                                          };
                    }
                    break;
                case ComparisonOperator.IsBlank:
                    // No placeholder is written and Parameters stays null, so parameterCount is
                    // unchanged. The field appears twice through the repeated {0}.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("([{0}] = '' Or [{0}] is null)", queryField)
                                      };
                    break;
                case ComparisonOperator.IsNotBlank:
                    // The negated form of IsBlank: the value must be non-empty and non-null. It
                    // binds no parameters either.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("([{0}] <> '' And [{0}] is not null)", queryField)
                                      };
                    break;
                case ComparisonOperator.Equal:
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] = @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.NotEqual:
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] <> @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.StartsWith:
                    // The wildcard is added to the bound value, not the SQL text, so the fragment
                    // stays parameterised. The cast requires a string argument.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] Like @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { (string)matchArguments.First() + "%" }
                                      };
                    break;
                case ComparisonOperator.EndsWith:
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] Like @{1}", queryField, parameterCount++),
                                          Parameters = new List<object> { "%" + (string)matchArguments.First() }
                                      };
                    break;
                case ComparisonOperator.Contains:
                    // Wrapping the value in % on both sides matches it anywhere in the column.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] Like @{1}", queryField, parameterCount++),
                                          Parameters =
                                              new List<object> { "%" + (string)matchArguments.First() + "%" }
                                      };
                    break;
                case ComparisonOperator.DoesNotContain:
                    // Uses the same %value% pattern as Contains, with Not Like to exclude matching
                    // rows.
                    whereClause = new SqlWhereClause
                                      {
                                          WhereClause = string.Format("[{0}] Not Like @{1}", queryField, parameterCount++),
                                          Parameters =
                                              new List<object> { "%" + (string)matchArguments.First() + "%" }
                                      };
                    break;
            }
            // Null here means the operator had no case, and callers receive it unchanged.
            return whereClause;
        }
    }
}
