using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Mappers.Cds
{
    /// <summary>
    /// Mapper class for <see cref="CdsDeclarationMessageResponse"/> to <see cref="ICdsMessageNotification"/> 
    /// </summary>
    public static class CdsDeclarationMessageResponseMapper
    {
        /// <summary>
        /// Converts Instance of <see cref="CdsDeclarationMessageResponse"/> to <see cref="ICdsMessageNotification"/> 
        /// </summary>
        /// <param name="response">The <see cref="CdsDeclarationMessageResponse"/></param>
        /// <param name="domainEntitiesProvider">The Entity Factory</param>
        /// <returns> Instance of <see cref="ICdsMessageNotification"/>  </returns>
        public static ICdsMessageNotification ToDomain(this CdsDeclarationMessageResponse response, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotification>();
            domain.InjectFrom(response);
            ConvertActionDateUtcToLocalDate(response, domain);

            if (response.BankDetails != null)
            {
                domain.BankDetails = response.BankDetails.ToDomain(domainEntitiesProvider);
            }

            if (response.TaxDetails != null)
            {
                domain.TaxDetails = response.TaxDetails.ToDomain(domainEntitiesProvider);
            }

            if (response.Errors != null)
            {
                domain.Errors = response.Errors.ToDomain(domainEntitiesProvider);
            }

            if (response.AdditionalInformation != null)
            {
                foreach (var info in response.AdditionalInformation)
                {
                    domain.AdditionalInformation.Add(info.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        /// <summary>
        /// Convert ActionDateUtc From UTC To Local Time
        /// </summary>
        /// <param name="response">The <see cref="CdsDeclarationMessageResponse"/></param>
        /// <param name="domain">The <see cref="ICdsMessageNotification"/></param>
        private static void ConvertActionDateUtcToLocalDate(CdsDeclarationMessageResponse response, ICdsMessageNotification domain)
        {
            domain.ActionDateUtc = response.ActionDateUtc.ToLocalTime();
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageBankDetails"/> to <see cref="ICdsBankDetails"/>
        /// </summary>
        /// <param name="bankDetails"> The <see cref="CdsDeclarationMessageBankDetails"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsBankDetails"/></returns>
        private static ICdsBankDetails ToDomain(this CdsDeclarationMessageBankDetails bankDetails, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsBankDetails = domainEntitiesProvider.CreateSequoiaEntity<ICdsBankDetails>();
            cdsBankDetails.InjectFrom(bankDetails);
            return cdsBankDetails;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageTaxDetails"/> to <see cref="ICdsTaxDetails"/>
        /// </summary>
        /// <param name="taxDetails"> The <see cref="CdsDeclarationMessageTaxDetails"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsTaxDetails"/></returns>
        public static ICdsTaxDetails ToDomain(this CdsDeclarationMessageTaxDetails taxDetails, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxDetails>();

            if (taxDetails?.HeaderLevelTax != null)
            {
                foreach (var headerLevelTax in taxDetails.HeaderLevelTax)
                {
                    domain.HeaderLevelTax.Add(headerLevelTax.ToDomain(domainEntitiesProvider));
                }
            }

            if (taxDetails.ItemLevelTax != null)
            {
                foreach (var itemLevelTax in taxDetails.ItemLevelTax)
                {
                    domain.ItemLevelTax.Add(itemLevelTax.ToDomain(domainEntitiesProvider));
                }
            }

            if (taxDetails.TaxStatus != null)
            {
                domain.TaxStatus = taxDetails.TaxStatus.ToDomain(domainEntitiesProvider);
            }

            if (taxDetails.IsPva.HasValue)
            {
                domain.IsPva = taxDetails.IsPva;
            }

            if (taxDetails.DefermentDetails != null)
            {
                domain.DefermentDetails = taxDetails.DefermentDetails.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageDefermentDetails"/> to <see cref="ICdsDefermentDetails"/>
        /// </summary>
        /// <param name="defermentDetails"> The <see cref="CdsDeclarationMessageDefermentDetails"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsDefermentDetails"/></returns>
        private static ICdsDefermentDetails ToDomain(this CdsDeclarationMessageDefermentDetails defermentDetails, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsDefermentDetails = domainEntitiesProvider.CreateSequoiaEntity<ICdsDefermentDetails>();
            cdsDefermentDetails.InjectFrom(defermentDetails);
            return cdsDefermentDetails;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageHeaderLevelTax"/> to <see cref="ICdsHeaderLevelTax"/>
        /// </summary>
        /// <param name="headerLevelTax">The <see cref="CdsDeclarationMessageHeaderLevelTax"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsHeaderLevelTax"/></returns>
        private static ICdsHeaderLevelTax ToDomain(this CdsDeclarationMessageHeaderLevelTax headerLevelTax, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsHeaderLevelTax = domainEntitiesProvider.CreateSequoiaEntity<ICdsHeaderLevelTax>();
            cdsHeaderLevelTax.InjectFrom(headerLevelTax);
            cdsHeaderLevelTax.ObligationReferences = headerLevelTax.ObligationReferences;
            return cdsHeaderLevelTax;

        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageItemLevelTax"/> to <see cref="ICdsItemLevelTax"/>
        /// </summary>
        /// <param name="itemLevelTax">The <see cref="CdsDeclarationMessageItemLevelTax"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsItemLevelTax"/></returns>
        private static ICdsItemLevelTax ToDomain(this CdsDeclarationMessageItemLevelTax itemLevelTax, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsItemLevelTax = domainEntitiesProvider.CreateSequoiaEntity<ICdsItemLevelTax>();
            cdsItemLevelTax.InjectFrom(itemLevelTax);

            if (itemLevelTax.TaxDetails != null)
            {
                foreach (var cdsMessageDutyVat in itemLevelTax.TaxDetails)
                {
                    cdsItemLevelTax.TaxDetails.Add(cdsMessageDutyVat.ToDomain(domainEntitiesProvider));
                }
            }

            return cdsItemLevelTax;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageDutyVat"/> to <see cref="ICdsMessageDutyVat"/>
        /// </summary>
        /// <param name="dutyVat">The <see cref="CdsDeclarationMessageDutyVat"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsMessageDutyVat"/></returns>
        private static ICdsMessageDutyVat ToDomain(this CdsDeclarationMessageDutyVat dutyVat, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsMessageDutyVat = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageDutyVat>();
            cdsMessageDutyVat.InjectFrom(dutyVat);
            return cdsMessageDutyVat;

        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageTaxStatus"/> to <see cref="ICdsTaxStatus"/>
        /// </summary>
        /// <param name="taxStatus">The <see cref="CdsDeclarationMessageTaxStatus"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsTaxStatus"/></returns>
        private static ICdsTaxStatus ToDomain(this CdsDeclarationMessageTaxStatus taxStatus, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsTaxStatus = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxStatus>();
            cdsTaxStatus.InjectFrom(taxStatus);
            return cdsTaxStatus;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageErrors"/> to <see cref="ICdsNotificationMessageErrors"/>
        /// </summary>
        /// <param name="errors">The <see cref="CdsDeclarationMessageErrors"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsNotificationMessageErrors"/></returns>
        public static ICdsNotificationMessageErrors ToDomain(this CdsDeclarationMessageErrors errors, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsErrors = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageErrors>();
            cdsErrors.InjectFrom(errors);

            if (errors.AdditionalInformationGroups != null)
            {
                foreach (var group in errors.AdditionalInformationGroups)
                {
                    cdsErrors.AdditionalInformationGroups.Add(group.ToDomain(domainEntitiesProvider));
                }
            }

            if (errors.Results != null)
            {
                foreach (var result in errors.Results)
                {
                    cdsErrors.Results.Add(result.ToDomain(domainEntitiesProvider));
                }
            }

            return cdsErrors;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageAdditionalInformationGroup"/> to <see cref="ICdsNotificationMessageAdditionalInformationGroup"/>
        /// </summary>
        /// <param name="group">The <see cref="CdsDeclarationMessageAdditionalInformationGroup"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns> The <see cref="ICdsNotificationMessageAdditionalInformationGroup"/> </returns>
        private static ICdsNotificationMessageAdditionalInformationGroup ToDomain(this CdsDeclarationMessageAdditionalInformationGroup group, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformationGroup>();
            domain.InjectFrom(group);

            if (group.AdditionalInformation != null)
            {
                foreach (var additionalInformation in group.AdditionalInformation)
                {
                    domain.AdditionalInformation.Add(additionalInformation.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageAdditionalInformation"/> to <see cref="ICdsNotificationMessageAdditionalInformation"/>
        /// </summary>
        /// <param name="additionalInformation">The <see cref="CdsDeclarationMessageAdditionalInformation"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsNotificationMessageAdditionalInformation"/></returns>
        private static ICdsNotificationMessageAdditionalInformation ToDomain(this CdsDeclarationMessageAdditionalInformation additionalInformation, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var checkCode = domainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformation>();
            checkCode.InjectFrom(additionalInformation);

            if (additionalInformation.AdditionalInformationResult != null)
            {
                checkCode.AdditionalInformationResult = additionalInformation.AdditionalInformationResult.ToDomain(domainEntitiesProvider);
            }

            return checkCode;
        }

        /// <summary>
        /// Convert <see cref="CdsDeclarationMessageAdditionalInformationResult"/> to <see cref="ICdsMessageNotificationAdditionalInformationResult"/>
        /// </summary>
        /// <param name="result">The <see cref="CdsDeclarationMessageAdditionalInformationResult"/></param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/></param>
        /// <returns>The <see cref="ICdsMessageNotificationAdditionalInformationResult"/></returns>
        private static ICdsMessageNotificationAdditionalInformationResult ToDomain(this CdsDeclarationMessageAdditionalInformationResult result, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var notificationResult = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotificationAdditionalInformationResult>();
            notificationResult.InjectFrom(result);

            if (result.Result != null)
            {
                notificationResult.Result = result.Result.ToDomain(domainEntitiesProvider);
            }

            return notificationResult;
        }
    }
}
