/*
 * Carries a filter, a requested page number and a recent-change-only flag into the cache query
 * call.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    using CYRETIX.Sequoia.Service.Contracts.CommonDto;

    internal class RequestInformation
    {
        public FilterCriteriaDto FilterCriteria { get; set; }

        public int PageOfDataToRetrieve { get; set; }

        public bool CheckRecentChangeCacheOnly { get; set; }
    }
}
