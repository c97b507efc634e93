/*
 * Copies a special handling codes model onto a domain special handling entity, creating the entity
 * through the provider when none is passed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class SpecialHandlingCodesModelExtensions
    {
        #region Methods

        internal static ISpecialHandling MapToDomainObject(
            this SpecialHandlingCodesModel specialHandlingCodesModel, ISpecialHandling specialHandling, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (specialHandling == null)
            {
                specialHandling = domainEntitiesProvider.CreateSequoiaEntity<ISpecialHandling>();
            }

            // Only properties that match by name and type are copied; any others on the domain
            // entity keep their current values.
            specialHandling.InjectFrom(specialHandlingCodesModel);

            return specialHandling;
        }

        #endregion
    }
}
