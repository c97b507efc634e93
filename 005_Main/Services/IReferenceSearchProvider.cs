using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IReferenceSearchProvider
    {
        /// <summary>
        /// Whether this search provider can respond to searches on the given search string.
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        Boolean CanSearchString(string searchString);

        /// <summary>
        /// Perform a search on the given search string
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns>A list of results or an empty list.</returns>
        IEnumerable<ISearchProviderResult> Search(string searchString);
    }
}
