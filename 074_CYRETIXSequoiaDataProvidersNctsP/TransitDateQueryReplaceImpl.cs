using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    /// <summary>
    /// This Class Performs the logical replacement of search text ChGv_CtGuarantee.TransitDate
    /// with Text containing [Ncts].[Movement].[IntoTransitDate] and [Ncts].[Movement].[WriteOffDate].
    /// </summary>
    class TransitDateQueryReplaceImpl
    {

        //The Pattern of WhereClause containing TransitDate between
        private const string TRANSITDATE_BETWEEN_PATTERN = @"\[TransitDate\] Between (\@[0-9]+) And (\@[0-9]+)";

        //The Pattern of WhereClause containing TransitDate is blank or Null
        private const string TRANSITDATE_BLANK_PATTERN = @"\[TransitDate\] = '' Or \[TransitDate\] is null";

        //The Pattern of WhereClause containing TransitDate greater than equal to
        private const string TRANSITDATE_GREATER_THAN_PATTERN = @"\[TransitDate\] >= (\@[0-9]+)";

        //The Pattern of WhereClause containing TransitDate less than equal to
        private const string TRANSITDATE_LESS_THAN_PATTERN = @"\[TransitDate\] <= (\@[0-9]+)";

        /// <summary>
        /// Replaced <code>ChGv_CtGuaranteeReports.TransitDate</code> with logically equal SQL where condition.
        /// </summary>
        /// <param name="currentWhereClause">Where Clause to be processed.</param>
        /// <returns>Replaced Where Clause.</returns>
        public string GetTransitDateReplacedWhereClause(string currentWhereClause)
        {
            List<string> patternList = new List<string> { TRANSITDATE_BETWEEN_PATTERN, TRANSITDATE_BLANK_PATTERN, TRANSITDATE_GREATER_THAN_PATTERN, TRANSITDATE_LESS_THAN_PATTERN };
            return GetTransitDateReplacedWhereClause(currentWhereClause, patternList.ToArray(), 0);
        }

        /// <summary>
        /// Replaced <code>ChGv_CtGuaranteeReports.TransitDate</code> with logically equal SQL where condition.
        /// </summary>
        /// <param name="currentWhereClause">Actual Where Clause that is passed down by the Caller.</param>
        /// <param name="patternArray">The Pattern Array against which the replacement has to be done i.e <code>TRANSITDATE_BETWEEN_PATTERN,
        /// TRANSITDATE_BLANK_PATTERN,TRANSITDATE_GREATER_THAN_PATTERN,TRANSITDATE_LESS_THAN_PATTERN</code>.</param>
        /// <param name="index">Index of the pattern to be processed.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacedWhereClause(string currentWhereClause, string[] patternArray, int index)
        {
            if (index > 3)
            {
                return currentWhereClause;
            }

            Regex regex = new Regex(patternArray[index]);
            currentWhereClause = GetTransitDateReplacementString(regex, patternArray[index], currentWhereClause);
            return GetTransitDateReplacedWhereClause(currentWhereClause, patternArray, index + 1);
        }

        /// <summary>
        /// Get the Replaced String Corresponding to the TransitDate Where condition.
        /// </summary>
        /// <param name="regex">Regex Object.</param>
        /// <param name="pattern">Pattern to be searched.</param>
        /// <param name="currentWhereClause">current where clause.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacementString(Regex regex, string pattern, string currentWhereClause)
        {
            if (pattern.Equals(TRANSITDATE_BETWEEN_PATTERN))
            {
                currentWhereClause = GetTransitDateReplacementStringForBetweenPattern(regex, currentWhereClause);
            }

            if (pattern.Equals(TRANSITDATE_BLANK_PATTERN))
            {
                currentWhereClause = GetTransitDateReplacementStringForBlankPattern(regex, currentWhereClause);
            }

            if (pattern.Equals(TRANSITDATE_GREATER_THAN_PATTERN))
            {
                currentWhereClause = GetTransitDateReplacementStringForGreaterThanPattern(regex, currentWhereClause);
            }

            if (pattern.Equals(TRANSITDATE_LESS_THAN_PATTERN))
            {
                currentWhereClause = GetTransitDateReplacementStringForLessThanPattern(regex, currentWhereClause);
            }

            return currentWhereClause;
        }

        /// <summary>
        /// Get the Replaced String Corresponding to the TransitDate Where condition having <code>between and</code>.
        /// </summary>
        /// <param name="regex">Regex Object.</param>
        /// <param name="currentWhereClause">current where clause.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacementStringForBetweenPattern(Regex regex, string currentWhereClause)
        {
            foreach (Match matcher in regex.Matches(currentWhereClause))
            {
                string firstMatch = matcher.Groups[1].Value;
                string secondMatch = matcher.Groups[2].Value;

                Regex matchedRegexPattern = new Regex(string.Format(@"\[TransitDate\] Between {0} And {1}", firstMatch, secondMatch));

                //Constructing the String that has to be replaced with search pattern.
                StringBuilder replacedString = new StringBuilder();
                replacedString.Append(" ( ");

                replacedString.Append(string.Format("( DATEADD(dd, 0, DATEDIFF(dd, 0, [IntoTransitDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {0})) And ([WriteOffDate] is null ) )", secondMatch));

                replacedString.Append(" Or ");

                replacedString.Append(string.Format("( DATEADD(dd, 0, DATEDIFF(dd, 0, [IntoTransitDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {0})) And DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0, [IntoTransitDate])) And DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0,  {1})) )", secondMatch, firstMatch));

                replacedString.Append(" Or ");

                replacedString.Append(string.Format("( ([IntoTransitDate] is null ) And DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0, {0}))  And DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {1})) )", firstMatch, secondMatch));

                replacedString.Append(" ) ");

                currentWhereClause = matchedRegexPattern.Replace(currentWhereClause, replacedString.ToString());
            }

            return currentWhereClause;
        }

        /// <summary>
        /// Get the Replaced String Corresponding to the TransitDate Where condition having is null or is blank.
        /// </summary>
        /// <param name="regex">Regex Object.</param>
        /// <param name="currentWhereClause">current where clause.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacementStringForBlankPattern(Regex regex, string currentWhereClause)
        {
            return regex.Replace(currentWhereClause, @"([IntoTransitDate] is null Or [IntoTransitDate] = '') And ([WriteOffDate] is null Or [WriteOffDate] = '')");
        }

        /// <summary>
        /// Get the Replaced String Corresponding to the TransitDate Where condition having greater than equals.
        /// </summary>
        /// <param name="regex">Regex Object.</param>
        /// <param name="currentWhereClause">current where clause.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacementStringForGreaterThanPattern(Regex regex, string currentWhereClause)
        {
            foreach (Match matcher in regex.Matches(currentWhereClause))
            {
                string firstMatch = matcher.Groups[1].Value;

                Regex matchedRegexPattern = new Regex(string.Format(@"\[TransitDate\] >= {0}", firstMatch));

                //Constructing the String that has to be replaced with search pattern.
                StringBuilder replacedString = new StringBuilder();
                replacedString.Append(" ( ");

                replacedString.Append(string.Format("( DATEADD(dd, 0, DATEDIFF(dd, 0, [IntoTransitDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {0})) And ([WriteOffDate] is null Or [WriteOffDate] = '') )", firstMatch));

                replacedString.Append(" Or ");

                replacedString.Append(string.Format("( ([IntoTransitDate] is null Or [IntoTransitDate] = '') And DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0, {0})) )", firstMatch));

                replacedString.Append(" ) ");

                currentWhereClause = matchedRegexPattern.Replace(currentWhereClause, replacedString.ToString());
            }

            return currentWhereClause;
        }

        /// <summary>
        /// Get the Replaced String Corresponding to the TransitDate Where condition having Less than equals.
        /// </summary>
        /// <param name="regex">Regex Object.</param>
        /// <param name="currentWhereClause">current where clause.</param>
        /// <returns>Replaced Where Clause.</returns>
        private string GetTransitDateReplacementStringForLessThanPattern(Regex regex, string currentWhereClause)
        {
            foreach (Match matcher in regex.Matches(currentWhereClause))
            {
                string firstMatch = matcher.Groups[1].Value;
                Regex matchedRegexPattern = new Regex(string.Format(@"\[TransitDate\] <= {0}", firstMatch));

                //Constructing the String that has to be replaced with search pattern.
                StringBuilder replacedString = new StringBuilder();
                replacedString.Append(" ( ");

                replacedString.Append(string.Format("( DATEADD(dd, 0, DATEDIFF(dd, 0, [IntoTransitDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {0})) And ( ([WriteOffDate] is null Or [WriteOffDate] = '') Or (DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {1}))) Or ((DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0, {2})))) ) )", firstMatch, firstMatch, firstMatch));

                replacedString.Append(" Or ");

                replacedString.Append(string.Format("( ([IntoTransitDate] is null Or [IntoTransitDate] = '') And ( (DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) <= DATEADD(dd, 0, DATEDIFF(dd, 0, {0}))) Or (DATEADD(dd, 0, DATEDIFF(dd, 0, [WriteOffDate])) >= DATEADD(dd, 0, DATEDIFF(dd, 0, {1}))) )  )", firstMatch, firstMatch));

                replacedString.Append(" ) ");

                currentWhereClause = matchedRegexPattern.Replace(currentWhereClause, replacedString.ToString());
            }

            return currentWhereClause;
        }
    }
}
