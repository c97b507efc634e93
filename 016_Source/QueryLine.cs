using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// A query line object that represents a query line
    /// </summary>
    [DataContract]
    public class QueryLine : IQueryLine
    {
        /// <summary>
        /// The operator for this query line (Equals, startswith etc..)
        /// </summary>
        [DataMember]
        public ComparisonOperator Operator { get; private set; }

        /// <summary>
        /// The entity field to query against
        /// </summary>
        [DataMember]
        public string QueryField { get; private set; }

        /// <summary>
        /// The line operator that this query line is comprised on (and/or)
        /// </summary>
        [DataMember]
        public QueryOperator LineOperator { get; private set; }

        /// <summary>
        /// The arguments to be matched for this comparison operator
        /// </summary>
        [DataMember]
        public IEnumerable<object> MatchArguments { get; private set; }

        /// <summary>
        /// Hash value that is unique to this filter criteria stamp
        /// </summary>
        public string Hash
        {
            // This will generate a hash based off our ToString Return Value
            get
            {
                using (SHA512 sha512 = new SHA512Managed())
                {
                    return Encoding.UTF8.GetString(sha512.ComputeHash(Encoding.UTF8.GetBytes(ToString().ToLower())));  
                }
            }
        }

        /// <summary>
        /// Default ctor
        /// </summary>
        public QueryLine(string queryField, ComparisonOperator operatorName, QueryOperator lineOperator,
                         IEnumerable<object> matchArguments)
        {
            QueryField = queryField;
            Operator = operatorName;
            LineOperator = lineOperator;
            MatchArguments = matchArguments != null ? matchArguments.Select(EscapeSpecialCharacters) : null;
        }

        /// <summary>
        /// Used to output the query line
        /// <remarks>
        /// Be very wary here, as this is what gets used to generate our hash
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        // If this guy ever changes the hash will be invalidated
        public override string ToString()
        {
            var filterCriteriaText = new StringBuilder();
            if (LineOperator != QueryOperator.And)
            {
                filterCriteriaText.AppendFormat("   {0}", LineOperator);
                filterCriteriaText.AppendLine();
            }
            filterCriteriaText.AppendFormat("      {0} {1}", QueryField, Operator);
            var enumerable = MatchArguments != null ? MatchArguments.ToArray() : new object[0];
            if (enumerable.Length == 1)
            {
                filterCriteriaText.AppendFormat(" [{0}]", EscapeSpecialCharacters(enumerable[0]));
            }
            else if (enumerable.Length > 1)
            {
                filterCriteriaText.Append(" [");
                var appendComma = true;
                foreach (var matchArgument in MatchArguments)
                {
                    filterCriteriaText.AppendFormat(" [{0}] ", EscapeSpecialCharacters(matchArgument));
                    if (!appendComma)
                    {
                        filterCriteriaText.Append(",");
                    }
                    appendComma = false;
                }
                filterCriteriaText.Append("]");
            }
            filterCriteriaText.AppendLine();
            return filterCriteriaText.ToString();
        }

        /// <summary>
        /// This method will convert the sql special characters to their escaped versions
        /// </summary>
        /// <param name="parameterToSanitise"></param>
        /// <returns></returns>
        private object EscapeSpecialCharacters(object parameterToSanitise)
        {
            var asString = parameterToSanitise as string;
            if (asString != null)
            {
                return asString.Replace("'", "''");
            }
            return parameterToSanitise;
        }
    }
}
