/*
 * Contract for a paging token with a type name, value, expiry time and Skip/Take window, plus an
 * Update method taking page size and time to live.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public interface IQueryToken
    {
        string TokenTypeName { get; set; }
        string Token { get; set; }
        DateTime TimeToExpire { get; set; }
        int Skip { get; set; }
        int Take { get; set; }
        void Update(int pageSize, int timeToLive);
    }
}
