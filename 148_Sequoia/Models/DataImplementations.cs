/*
 * Carries one saved search as an ISavedSearchCriteriaData: its id, query definition key, name,
 * optional user id, and the search already held as an ISequoiaQuery object.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class DataImplementations : ISavedSearchCriteriaData
    {
        public Guid SearchCriteriaId { get; set; }

        public string QueryDefinitionKey { get; set; }

        public string Name { get; set; }

        public ISequoiaQuery SearchCriteriaQuery { get; set; }

        public Guid? UserId { get; set; }
    }
}
