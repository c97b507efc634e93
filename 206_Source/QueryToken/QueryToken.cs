/*
 * Holds the paging cursor state for a query.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public class QueryToken : IQueryToken
    {
        public string TokenTypeName { get; set; }
        public string Token { get; set; }
        public DateTime TimeToExpire { get; set; }

        public int Skip { get; set; }
        public int Take { get; set; }

        /// <summary>
        /// Advances one page. For example, with Skip 10 and pageSize 5, Skip becomes 15, and a
        /// fresh Guid and expiry replace the old ones.
        /// </summary>
        public void Update(int pageSize, int timeToLive)
        {
            Skip += pageSize;
            Take = pageSize;
            Token = Guid.NewGuid().ToString();
            TimeToExpire = DateTime.Now.AddMinutes(timeToLive);
        }
    }
}
