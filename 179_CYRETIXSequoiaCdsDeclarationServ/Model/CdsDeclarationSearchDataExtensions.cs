/*
 * Builds a declaration search domain entity keyed by the record's CdsDeclarationId and fills the
 * remaining properties by copying them from the record by name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal static class CdsDeclarationSearchDataExtensions
    {
        internal static ICdsDeclarationSearch ToDomain(this ICdsDeclarationSearchData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsDeclarationSearch domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSearch>(data.CdsDeclarationId);
            // No references are resolved here, so only properties whose names and types match are
            // copied.
            domain.InjectFrom(data);
            return domain;
        }
    }
}
