/*
 * Converts a nature-of-transaction data record into its domain entity through property injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal static class CdsNatureOfTransactionDataExtensions
    {
        internal static ICdsNatureOfTransaction ToDomain(this ICdsNatureOfTransactionData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsNatureOfTransaction>(data.CdsNatureOfTransactionId);
            entity.InjectFrom(data);

            // Id is assigned from CdsNatureOfTransactionId, since name matching cannot map that
            // key onto Id.
            entity.Id = data.CdsNatureOfTransactionId;
            return entity;
        }
    }
}
