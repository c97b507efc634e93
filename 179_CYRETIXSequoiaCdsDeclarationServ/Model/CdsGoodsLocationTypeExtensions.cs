using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsGoodsLocationTypeExtensions
    {
        public static ICdsGoodsLocationType ToDomain(this ICdsGoodsLocationTypeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocationType>(data.GoodsLocationTypeId);
            entity.InjectFrom(data);

            return entity;
        }

        public static ICdsGoodsLocationData ToData(this ICdsGoodsLocation domain)
        {
            ICdsGoodsLocationData data = new CdsGoodsLocationData();
            data.InjectFrom(domain);

            // With no shed, DefaultShedId keeps whatever value it had after injection.
            if (domain.DefaultShed != null)
            {
                data.DefaultShedId = domain.DefaultShed.Id;
            }

            // GoodsLocationCountry must be set, because a null country throws
            // NullReferenceException here.
            data.GoodsLocationCountryId = domain.GoodsLocationCountry.Id;
            data.GoodsLocationId = domain.Id;

            return data;
        }
    }
}
