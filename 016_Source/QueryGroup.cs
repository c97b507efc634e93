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
    /// A query group object that represents a group of query lines
    /// </summary>
    [DataContract]
    public class QueryGroup : IQueryGroup
    {
        /// <summary>
        /// The query operator that this group is based on (and/or)
        /// </summary>
        [DataMember]
        public QueryOperator GroupOperator { get; set; }

        /// <summary>
        /// The query lines that comprises the group
        /// </summary>
        [DataMember]
        public IEnumerable<IQueryLine> QueryLines { get; private set; }

        /// <summary>
        /// Hash value that is unique to this filter criteria stamp
        /// </summary>
        public string Hash
        {
            // Calculating the hash based off the query lines' hash values
            get
            {
                var hashes = QueryLines.Select(queryLine => queryLine.Hash).ToList();
                var sb = new StringBuilder();
                hashes.OrderBy(s => s).ToList().ForEach(x => sb.Append(x));
                using (SHA512 sha512 = new SHA512Managed())
                {
                    return Encoding.UTF8.GetString(sha512.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())));
                }
            }
        }

        /// <summary>
        /// Default ctor
        /// </summary>
        public QueryGroup(QueryOperator groupOperator, IEnumerable<IQueryLine> queryLines)
        {
            GroupOperator = groupOperator;
            QueryLines = queryLines;
        }

        /// <summary>
        /// Used to output the query group
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var filterCriteriaText = new StringBuilder();
            if (GroupOperator != QueryOperator.And)
            {
                filterCriteriaText.AppendFormat("{0}", GroupOperator);
                filterCriteriaText.AppendLine();
            }
            foreach (var queryLine in QueryLines)
            {
                filterCriteriaText.AppendFormat("{0}", queryLine);
            }
            return filterCriteriaText.ToString();
        }
    }
}
