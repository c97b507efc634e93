/*
 * Disposable contract for finding query tokens by method name and token value, with settable page
 * size and time to live and an Initialise step.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public interface IQueryTokenManager : IDisposable
    {
        int PageSize { get; set; }
        int TimeToLive { get; set; }
        bool QueryTokenExists(string methodName, string tokenValue);
        IQueryToken GetQueryToken(string methodName, string tokenValue);
        void Initialise();
    }
}
