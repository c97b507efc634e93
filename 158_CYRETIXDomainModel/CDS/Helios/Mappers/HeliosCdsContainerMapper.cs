/*
 * Converts a Helios CDS container into a domain ICdsContainer created by the supplied entities
 * provider, copying only its number and order.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
    #region

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    #endregion

    public static class HeliosCdsContainerMapper
    {
        public static ICdsContainer ToDomain(this HeliosCdsContainer mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null source yields null without ever calling the provider.
            if (mapFrom == null) return null;

            var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();

            mapTo.Number = mapFrom.Number;
            mapTo.Order = mapFrom.Order;
            
            return mapTo;
        }
    }
}
