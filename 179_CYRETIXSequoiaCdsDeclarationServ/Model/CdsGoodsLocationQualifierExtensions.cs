/*
 * Converts a goods-location qualifier data record into its domain entity through name-matched
 * property injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal static class CdsGoodsLocationQualifierDataExtensions
    {
        internal static ICdsGoodsLocationQualifier ToDomain(this ICdsGoodsLocationQualifierData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocationQualifier>(data.CdsGoodsLocationQualifierId);
            entity.InjectFrom(data);

            // Id is set explicitly because the data key is named CdsGoodsLocationQualifierId,
            // which name matching does not map to Id.
            entity.Id = data.CdsGoodsLocationQualifierId;
            return entity;
        }
    }
}
