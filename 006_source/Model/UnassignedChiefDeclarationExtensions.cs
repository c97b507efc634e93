/*
 * Turns an unassigned declaration data row into its domain entity. The entities provider creates
 * the entity from the row's DeclarationId, and same-named properties are then copied in.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobService.Model
{
    /// <summary>
    /// Extension methods to map unassigned declaration data to domain entities
    /// </summary>
    public static class UnassignedChiefDeclarationsExtensions
    {
        public static IUnassignedChiefDeclaration ToDomain(this IUnassignedChiefDeclarationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No id assignment follows the injection, so the id reaches the entity only through
            // the provider's create call.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IUnassignedChiefDeclaration>(data.DeclarationId);
            result.InjectFrom(data);
            return result;
        }
    }
}
