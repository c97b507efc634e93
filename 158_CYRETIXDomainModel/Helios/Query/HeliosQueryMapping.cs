/*
 * Converts a Sequoia query into the Helios gateway query shape. The extension entry point walks
 * the query groups, then each group's lines, and turns every line into a Helios line holding an
 * operator phrase, the field name and a list of string filter values. Group and line joins become
 * "OR" or "AND". Date operators are expanded here into explicit bounds computed from the local
 * clock, with the clock fields stamped as UTC and written in round-trip form. Other operators pass
 * their arguments through as strings.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
		Justification = "The class maps enums and the number of enums defined, have a direct relationship with the combination of mapped coupled classes.")]
	public static class HeliosQueryMapping
	{
		/// <summary>
		/// Only the groups are mapped. For lines with relative date operators the result depends on
		/// the current clock, so mapping the same query on different days gives different bounds.
		/// </summary>
		public static HeliosQuery ToHeliosQuery(this ISequoiaQuery sequoiaQuery)
		{
			var heliosQuery = new HeliosQuery();
			heliosQuery.Groups = MapHeliosGroups(sequoiaQuery.QueryGroups);

			return heliosQuery;
		}

		/// <summary>
		/// Keeps the input order of the groups. Any group operator other than Or becomes "AND".
		/// </summary>
		private static List<HeliosQueryGroup> MapHeliosGroups(IEnumerable<IQueryGroup> sequoiaQueryGroups)
		{
			var heliosQueryGroups = new List<HeliosQueryGroup>();

			foreach (IQueryGroup sequoiaQueryGroup in sequoiaQueryGroups)
			{
				var heliosQueryGroup = new HeliosQueryGroup();
				heliosQueryGroup.Operator = new HeliosQueryGroupOperator { OperatorType = sequoiaQueryGroup.GroupOperator == QueryOperator.Or ? "OR" : "AND" };
				heliosQueryGroup.HeliosLineOperatorPairs = MapHeliosLineOperatorPairs(sequoiaQueryGroup.QueryLines);
				heliosQueryGroups.Add(heliosQueryGroup);
			}

			return heliosQueryGroups;
		}

		/// <summary>
		/// Each line is paired with its own join operator, mapped the same way as group operators:
		/// Or gives "OR" and anything else gives "AND".
		/// </summary>
		private static List<HeliosLineGroup> MapHeliosLineOperatorPairs(IEnumerable<IQueryLine> sequoiaQueryLines)
		{
			var heliosLineGroups = new List<HeliosLineGroup>();

			foreach (IQueryLine sequoiaQueryLine in sequoiaQueryLines)
			{
				var heliosQueryLineOperatorPair = new HeliosLineGroup();
				heliosQueryLineOperatorPair.Operator = new HeliosQueryGroupOperator { OperatorType = sequoiaQueryLine.LineOperator == QueryOperator.Or ? "OR" : "AND" };
				heliosQueryLineOperatorPair.Query = BuildHeliosQueryLine(sequoiaQueryLine);
				heliosLineGroups.Add(heliosQueryLineOperatorPair);
			}

			return heliosLineGroups;
		}

		/// <summary>
		/// The operator phrase and the filter values both come from the same ComparisonOperator, so
		/// an operator that becomes "is between" gets its two bounds from
		/// GetFilterValuesFromOperator.
		/// </summary>
		private static HeliosQueryLine BuildHeliosQueryLine(IQueryLine sequoiaQueryLine)
		{
			var heliosQueryLine = new HeliosQueryLine();
			heliosQueryLine.Operator = new HeliosQueryLineOperator { OperatorType = ConvertSequoiaQueryOperatorToHeliosOperatorType(sequoiaQueryLine.Operator) };
			heliosQueryLine.FilterValues = GetConvertedFilterValues(sequoiaQueryLine.MatchArguments, sequoiaQueryLine.Operator);
			heliosQueryLine.PropertyToFilterOn = sequoiaQueryLine.QueryField;

			return heliosQueryLine;
		}

		/// <summary>
		/// Relative and calendar date operators all become "is between" because their bounds are
		/// computed as filter values rather than sent as the operator itself. Any value not listed
		/// throws ArgumentOutOfRangeException, so a new ComparisonOperator member needs a case
		/// here.
		/// </summary>
		private static string ConvertSequoiaQueryOperatorToHeliosOperatorType(ComparisonOperator comparisonOperator)
		{
			switch (comparisonOperator)
			{
				case ComparisonOperator.InThisWeek:
				case ComparisonOperator.InThisMonth:
				case ComparisonOperator.InThisYear:
				case ComparisonOperator.InLastWeek:
				case ComparisonOperator.InLastMonth:
				case ComparisonOperator.InLastYear:
				case ComparisonOperator.InLastNumberOfDays:
				case ComparisonOperator.Between:
				case ComparisonOperator.IsInMonth:
					return "is between";
				case ComparisonOperator.GreaterThan:
					return "greater than";
				case ComparisonOperator.LessThan:
					return "less than";
				case ComparisonOperator.GreaterThanOrEqual:
					return "greater than or equal";
				case ComparisonOperator.LessThanOrEqual:
					return "less than or equal";
				case ComparisonOperator.IsBlank:
					return "is blank";
				case ComparisonOperator.IsNotBlank:
					return "is not blank";
				case ComparisonOperator.Equal:
					return "equals";
				case ComparisonOperator.NotEqual:
					return "does not equal";
				case ComparisonOperator.StartsWith:
					return "starts with";
				case ComparisonOperator.EndsWith:
					return "ends with";
				case ComparisonOperator.Contains:
					return "contains";
				case ComparisonOperator.DoesNotContain:
					return "does not contain";
				default:
					throw new ArgumentOutOfRangeException("comparisonOperator", comparisonOperator, null);
			}
		}

		/// <summary>
		/// Operator-derived values win when there are any. Otherwise each argument is sent through
		/// ToString in its original order. This covers text operators such as Contains, and also
		/// the four comparison operators when their first argument is not a DateTime; for example,
		/// GreaterThan with the number 5 sends "5".
		/// </summary>
		private static List<string> GetConvertedFilterValues(IEnumerable<object> matchArguments, ComparisonOperator comparisonOperator)
		{
			// Materialised once so the arguments can be indexed here and enumerated again by the
			// fallback loop.
			var matchArgumentList = matchArguments.ToList();
			List<string> filterValues = GetFilterValuesFromOperator(matchArgumentList, comparisonOperator);

			if (filterValues.Any())
			{
				return filterValues;
			}

			foreach (object matchArgument in matchArgumentList)
			{
				filterValues.Add(matchArgument.ToString());
			}

			return filterValues;
		}

		/// <summary>
		/// Returns an empty list for operators without a case, and for the comparison operators
		/// when there is no DateTime argument. The empty list tells the caller to fall back to the
		/// raw arguments.
		/// </summary>
		private static List<string> GetFilterValuesFromOperator(IList<object> matchArguments, ComparisonOperator comparisonOperator)
		{
			DateTime now = DateTime.Now;
			// Copies the local wall-clock fields and labels them UTC without converting, dropping
			// milliseconds. Local 10:30:12.345 becomes 10:30:12Z, so the bounds follow the local
			// calendar day but serialise with a Z suffix.
			var nowIgnoringTimeZone = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
			var filterValuesFromOperator = new List<string>();
		 
			switch (comparisonOperator)
			{
				case ComparisonOperator.InThisWeek:
					filterValuesFromOperator.Add(FormatDateTimeForHelios(nowIgnoringTimeZone.GetFirstDayOfWeek()));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(nowIgnoringTimeZone.GetLastDayOfWeek()));
					break;
				// The month end from GetLastDayOfMonth is rebuilt field by field with
				// DateTimeKind.Utc, so its serialised form ends in Z and carries no fractional
				// seconds.
				case ComparisonOperator.InThisMonth:
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc)));
					DateTime lastDayOfMonth = nowIgnoringTimeZone.GetLastDayOfMonth();
					var lastDateOfMonthConvertedToUtc = new DateTime(lastDayOfMonth.Year, lastDayOfMonth.Month, lastDayOfMonth.Day, lastDayOfMonth.Hour, lastDayOfMonth.Minute, lastDayOfMonth.Second, DateTimeKind.Utc);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(lastDateOfMonthConvertedToUtc));
					break;
				case ComparisonOperator.InThisYear:
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, 12, 31, 23, 59, 59, DateTimeKind.Utc)));
					break;
				case ComparisonOperator.InLastWeek:
					filterValuesFromOperator.Add(FormatDateTimeForHelios(nowIgnoringTimeZone.GetFirstDayOfWeek().AddDays(-7)));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(nowIgnoringTimeZone.GetLastDayOfWeek().AddDays(-7)));
					break;
				// AddMonths(-1) on the first of the current month rolls over the year, so in
				// January the start is December 1 of the previous year.
				case ComparisonOperator.InLastMonth:
					DateTime lastMonthDateTime = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc).AddMonths(-1);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(lastMonthDateTime));
					DateTime lastMonth = lastMonthDateTime.GetLastDayOfMonth();
					var lastMonthConvertedToUtc = new DateTime(lastMonth.Year, lastMonth.Month, lastMonth.Day, lastMonth.Hour, lastMonth.Minute, lastMonth.Second, DateTimeKind.Utc);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(lastMonthConvertedToUtc));
					break;
				case ComparisonOperator.InLastYear:
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddYears(-1)));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, 12, 31, 23, 59, 59, DateTimeKind.Utc).AddYears(-1)));
					break;
				case ComparisonOperator.InLastNumberOfDays:
					double noOfDaysBack = Convert.ToDouble(matchArguments.First());
					DateTime daysAgo = nowIgnoringTimeZone.AddDays(-noOfDaysBack);
					var beginningOfDaysAgo = new DateTime(daysAgo.Year, daysAgo.Month, daysAgo.Day, 0, 0, 0, DateTimeKind.Utc).AddMinutes(-1);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(beginningOfDaysAgo));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(new DateTime(now.Year, now.Month, now.Day, 23, 59, 59, DateTimeKind.Utc)));
					break;
				// The argument must be a boxed DateTime because the cast unboxes. Only its year
				// and month are used, giving that month's first day at 00:00:00Z through the
				// re-stamped last day.
				case ComparisonOperator.IsInMonth:
					var monthAndYear = (DateTime)matchArguments.First();
					var beginningOfMonth = new DateTime(monthAndYear.Year, monthAndYear.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(beginningOfMonth));
					DateTime endDateOfMonth = beginningOfMonth.GetLastDayOfMonth();
					var endOfMonthDateTime = new DateTime(endDateOfMonth.Year, endDateOfMonth.Month, endDateOfMonth.Day, endDateOfMonth.Hour, endDateOfMonth.Minute, endDateOfMonth.Second, DateTimeKind.Utc);
					filterValuesFromOperator.Add(FormatDateTimeForHelios(endOfMonthDateTime));
					break;
				// Needs at least two DateTime arguments, in either order. The earlier one is
				// snapped to 00:00:00 and the later one to 23:59:59, so arguments for day 20 and
				// day 5 give day 5 00:00:00Z and day 20 23:59:59Z.
				case ComparisonOperator.Between:
					var matchArgumentAsDateTime = (DateTime) matchArguments[0];
					var dateTimeToCompareAgainst = (DateTime) matchArguments[1];

					DateTime smaller = matchArgumentAsDateTime > dateTimeToCompareAgainst ? dateTimeToCompareAgainst : matchArgumentAsDateTime;
					DateTime larger = smaller == matchArgumentAsDateTime ? dateTimeToCompareAgainst : matchArgumentAsDateTime;

					var smallerDate = new DateTime(smaller.Year, smaller.Month, smaller.Day, 0, 0, 0, DateTimeKind.Utc);
					var largerDate = new DateTime(larger.Year, larger.Month, larger.Day, 23, 59, 59, DateTimeKind.Utc);

					filterValuesFromOperator.Add(FormatDateTimeForHelios(smallerDate));
					filterValuesFromOperator.Add(FormatDateTimeForHelios(largerDate));
					break;
				// The four comparison cases snap to a day edge so that whole days are included or
				// excluded. LessThan and GreaterThanOrEqual use the start of the day, while
				// GreaterThan and LessThanOrEqual use its end. A missing or non-DateTime first
				// argument makes the as-cast null, and nothing is added.
				case ComparisonOperator.LessThan:
					DateTime? dateTimeOnOrBefore = matchArguments.FirstOrDefault() as DateTime?;
					if (dateTimeOnOrBefore != null)
					{
						var beginningOfDayInUTC = new DateTime(dateTimeOnOrBefore.Value.Year, dateTimeOnOrBefore.Value.Month, dateTimeOnOrBefore.Value.Day, 0, 0, 0, DateTimeKind.Utc);
						filterValuesFromOperator.Add(FormatDateTimeForHelios(beginningOfDayInUTC));
					}
					break;
				case ComparisonOperator.GreaterThan:
					DateTime? dateTimeOnOrAfter = matchArguments.FirstOrDefault() as DateTime?;
					if (dateTimeOnOrAfter != null)
					{
						var endOfDayInUTC = new DateTime(dateTimeOnOrAfter.Value.Year, dateTimeOnOrAfter.Value.Month, dateTimeOnOrAfter.Value.Day, 23, 59, 59, DateTimeKind.Utc);
						filterValuesFromOperator.Add(FormatDateTimeForHelios(endOfDayInUTC));
					}
					break;
				case ComparisonOperator.LessThanOrEqual:
					DateTime? dateTimelessThenOrEqualTo = matchArguments.FirstOrDefault() as DateTime?;
					if (dateTimelessThenOrEqualTo != null)
					{
						var endOfDayInUTC = new DateTime(dateTimelessThenOrEqualTo.Value.Year, dateTimelessThenOrEqualTo.Value.Month, dateTimelessThenOrEqualTo.Value.Day, 23, 59, 59, DateTimeKind.Utc);
						filterValuesFromOperator.Add(FormatDateTimeForHelios(endOfDayInUTC));
					}
					break;
				case ComparisonOperator.GreaterThanOrEqual:
					DateTime? dateTimegreaterThanOrEqualTo = matchArguments.FirstOrDefault() as DateTime?;
					if (dateTimegreaterThanOrEqualTo != null)
					{
						var beginningOfDayInUTC = new DateTime(dateTimegreaterThanOrEqualTo.Value.Year, dateTimegreaterThanOrEqualTo.Value.Month, dateTimegreaterThanOrEqualTo.Value.Day, 0, 0, 0, DateTimeKind.Utc);
						filterValuesFromOperator.Add(FormatDateTimeForHelios(beginningOfDayInUTC));
					}
					break;
			}

			return filterValuesFromOperator;
		}

		/// <summary>
		/// The "O" round-trip format writes seven fractional digits and, for UTC values, a trailing
		/// Z; for example, 23:59:59 gives T23:59:59.0000000Z.
		/// </summary>
		private static string FormatDateTimeForHelios(this DateTime dateToSerialise)
		{
			return dateToSerialise.ToString("O");
		}
	}
}
