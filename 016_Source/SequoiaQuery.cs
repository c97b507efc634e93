using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// A sequoia query object that represents a cached query
    /// </summary>
    [DataContract]
    public class SequoiaQuery : ISequoiaQuery
    {
        /// <summary>
        /// The name of this query set (has no concrete significance..)
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// The collection of query groups that make up this sequoia query
        /// </summary>
        [DataMember]
        public IEnumerable<IQueryGroup> QueryGroups { get; private set; }

        /// <summary>
        /// The query value if using the universal sequoia query functionality
        /// </summary>
        [DataMember]
        public string QueryValue { get; set; }

        /// <summary>
        /// Hash value that is unique to this filter criteria stamp
        /// </summary>
        // calculate hash based off all query groups
        public string Hash
        {
            get
            {
                // For each query group, we invoke its hash method
                var hashes = (QueryGroups ?? Enumerable.Empty<IQueryGroup>()).Select(queryGroup => queryGroup.Hash).ToList();

                // We then order them and construct one long string 
                var sb = new StringBuilder();
                hashes.OrderBy(s=>s).ToList().ForEach(x => sb.Append(x));

                // We use SHA512 to generate a unique value from that string
                using (SHA512 sha512 = new SHA512Managed())
                {
                    return Encoding.UTF8.GetString(sha512.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())));
                }
            }
        }

        /// <summary>
        /// Default ctor
        /// </summary>
        public SequoiaQuery(string name, IEnumerable<IQueryGroup> queryGroups)
        {
            Name = name;
            QueryGroups = queryGroups;
        }

        /// <summary>
        /// Ctor -used for universal sequoia query queries
        /// </summary>
        /// <param name="queryValue"></param>
        public SequoiaQuery(string queryValue)
        {
            QueryValue = queryValue;
        }

        /// <summary>
        /// Used to check if the built query is empty
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            if (!string.IsNullOrEmpty(QueryValue))
            {
                return false;
            }

            if (QueryGroups == null || !QueryGroups.Any())
            {
                return true;
            }
            return QueryGroups.All(queryGroup => !queryGroup.QueryLines.Any());
        }

        /// <summary>
        /// Used to output the serialized filter criteria
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var filterCriteriaText = new StringBuilder();
            if (QueryGroups != null)
            {
                foreach (var queryGroup in QueryGroups)
                {
                    filterCriteriaText.Append(queryGroup.ToString());
                }
            }
            return filterCriteriaText.ToString();
        }
    }
}
