/*
 * Records user ids under a process URI and key for later lookup; retrieval returns every id stored
 * there and removes them.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation
{
    public interface IHeliosMessageCorrelator
    {
        void AddCorrelation(string processUri, string key, Guid userId);

        IList<Guid> RetrieveAndRemoveCorrelation(string processUri, string key);
    }
}
