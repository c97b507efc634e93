/*
 * Copies a handling information model onto a domain entity, creating the entity through the
 * provider when none is passed. FreeText is taken from HandlingInformationFreeText on every call.
 * FwbDataApplicable is updated only when the model carries one, and the domain child is created
 * first if missing.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class HandlingInformationModelExtensions
    {
        #region Methods

        internal static IHandlingInformation MapToDomainObject(
            this HandlingInformationModel handlingInformationModel, IHandlingInformation handlingInformation, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (handlingInformation == null)
            {
                handlingInformation = domainEntitiesProvider.CreateSequoiaEntity<IHandlingInformation>();
            }

            handlingInformation.FreeText = handlingInformationModel.HandlingInformationFreeText;

            // A null model part leaves the existing domain FwbDataApplicable as it was.
            if (handlingInformationModel.FwbDataApplicable != null)
            {
                if (handlingInformation.FwbDataApplicable == null)
                {
                    handlingInformation.FwbDataApplicable =
                        domainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
                }

                handlingInformation.FwbDataApplicable.InjectFrom(handlingInformationModel.FwbDataApplicable);
            }

            return handlingInformation;
        }

        #endregion
    }
}
