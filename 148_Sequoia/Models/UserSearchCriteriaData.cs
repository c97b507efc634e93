/*
 * Carries a search's name and its ISequoiaQuery as an IUserSearchCriteriaData, without an id or
 * user.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class UserSearchCriteriaData : IUserSearchCriteriaData
    {
        public string Name { get; set; }

        public ISequoiaQuery SearchCriteria { get; set; }
    }
}
