/*
 * Copies the four optional FWB parts of a model onto a domain FWB data entity, creating the entity
 * through the provider when none is passed. Each part follows the same rule. It is skipped when
 * null in the model. Otherwise the matching domain child is created if missing and then filled by
 * property injection. No part is cleared, so a part removed from the model keeps its old domain
 * value.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class MultiPurposeFwbDataModelExtensions
    {
        #region Methods

        internal static IFwbData MapToDomainObject(
            this MultiPurposeFwbDataModel multiPurposeFwbDataModel, IFwbData fwbData, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (fwbData == null)
            {
                fwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (multiPurposeFwbDataModel.AlsoNotifyFwbData != null)
            {
                if (fwbData.AlsoNotifyFwbData == null)
                {
                    // Also-notify data is held as an address entity.
                    fwbData.AlsoNotifyFwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                }

                fwbData.AlsoNotifyFwbData.InjectFrom(multiPurposeFwbDataModel.AlsoNotifyFwbData);
            }

            if (multiPurposeFwbDataModel.AccountingInformationFwbData != null)
            {
                if (fwbData.AccountingInformationFwbData == null)
                {
                    fwbData.AccountingInformationFwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbAccountingInformation>();
                }

                fwbData.AccountingInformationFwbData.InjectFrom(multiPurposeFwbDataModel.AccountingInformationFwbData);
            }

            if (multiPurposeFwbDataModel.SpecialServiceRequestFwbData != null)
            {
                if (fwbData.SpecialServiceRequestFwbData == null)
                {
                    // Special service request and other service information, handled further
                    // below, both use the free-text entity type.
                    fwbData.SpecialServiceRequestFwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
                }

                fwbData.SpecialServiceRequestFwbData.InjectFrom(multiPurposeFwbDataModel.SpecialServiceRequestFwbData);
            }

            if (multiPurposeFwbDataModel.OtherServiceInformationFwbData != null)
            {
                if (fwbData.OtherServiceInformationFwbData == null)
                {
                    fwbData.OtherServiceInformationFwbData = domainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
                }

                fwbData.OtherServiceInformationFwbData.InjectFrom(multiPurposeFwbDataModel.OtherServiceInformationFwbData);
            }

            return fwbData;
        }

        #endregion
    }
}
