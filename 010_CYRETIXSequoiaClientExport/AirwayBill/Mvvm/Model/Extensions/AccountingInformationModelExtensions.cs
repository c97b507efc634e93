/*
 * Copies an accounting information model onto a domain entity, creating the entity through the
 * provider when none is passed. FreeText is overwritten on every call. The FwbDataApplicable child
 * is created on demand and filled only when the model has one, so a null in the model leaves the
 * existing domain child untouched.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    internal static class AccountingInformationModelExtensions
    {
        #region Methods

        internal static IAccountingInformation MapToDomainObject(
            this AccountingInformationModel accountingInformationModel, IAccountingInformation accountingInformation, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (accountingInformation == null)
            {
                accountingInformation = domainEntitiesProvider.CreateSequoiaEntity<IAccountingInformation>();
            }

            accountingInformation.FreeText = accountingInformationModel.AccountingInformationFreeText;

            if (accountingInformationModel.FwbDataApplicable != null)
            {
                if (accountingInformation.FwbDataApplicable == null)
                {
                    accountingInformation.FwbDataApplicable =
                        domainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
                }

                // InjectFrom copies each property whose name and type match from the model part
                // onto the domain child.
                accountingInformation.FwbDataApplicable.InjectFrom(accountingInformationModel.FwbDataApplicable);
            }

            return accountingInformation;
        }

        #endregion
    }
}
