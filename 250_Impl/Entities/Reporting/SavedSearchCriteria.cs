/*
 * Logic-free holder for a named saved search: the query object, the key of its query definition,
 * and an optional user id.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting
{
    public class SavedSearchCriteria : ISavedSearchCriteria
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string QueryDefinitionKey { get; set; }
        public string Name { get; set; }
        public ISequoiaQuery SearchCriteriaQuery { get; set; }
        /// <summary>
        /// Null means no user id is recorded for these criteria.
        /// </summary>
        public Guid? UserId { get; set; }
    }
}
