/*
 * Converts a CDS message notification domain object into the data-layer ICdsMessageData shape.
 * MapMessageData builds the outer record and calls MapNotificationData, which copies matching
 * properties with ValueInjecter's InjectFrom and then sets the nested parts (additional
 * information, errors, bank details, tax details) from freshly built data objects, skipping any
 * that are null. Nested structures are walked recursively: error results, chained
 * additional-information results, and item-level tax, which reuses the duty/VAT list mapping. The
 * class keeps no state between calls.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CdsDeclarationService.MessageNotification
{
    public class CdsNotificationMessageMapper
    {
        public ICdsMessageData MapMessageData(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier, int messageId)
        {
            // CreatedOn is the local server time at mapping, not a time taken from the
            // notification. MessageType is upper-cased to match the upper-cased keys the request
            // mapper factory resolves by, and a null NotificationType throws. Request is left null
            // because this record carries a notification only.
            var messageData = new CdsMessageData
            {
                CdsDeclarationId = declarationIdentifier.Id,
                MessageAction = messageNotification.MessageStatus,
                MessageLogId = messageId,
                MessageType = messageNotification.NotificationType.ToUpper(),
                CreatedOn = DateTime.Now,
                Notification = MapNotificationData(messageNotification),
                Request = null,
                HeliosMessageId = messageNotification.MessageLogIdentifier
            };
            return messageData;
        }

        private ICdsMessageNotificationData MapNotificationData(ICdsMessageNotification messageNotificationDomain)
        {
            var notificationData = new CdsMessageNotificationData();
            // InjectFrom copies properties whose names and types match; the nested parts are then
            // set explicitly by the steps below.
            notificationData.InjectFrom(messageNotificationDomain);
            // MessageStatus is assigned directly after the injection, so its value always comes
            // from the domain object whatever the injection did.
            notificationData.MessageStatus = messageNotificationDomain.MessageStatus;

            // Each nested part is mapped only when present; a null part on the domain side stays
            // unset on the data object.
            if (messageNotificationDomain.AdditionalInformation != null)
            {
                MapAdditionalInformationDomainToData(messageNotificationDomain, notificationData);
            }

            if (messageNotificationDomain.Errors != null)
            {
                notificationData.Errors = GetNotificationMessageErrorsData(messageNotificationDomain.Errors);
            }

            if (messageNotificationDomain.BankDetails != null)
            {
                notificationData.BankDetails = GetBankDetailsData(messageNotificationDomain.BankDetails);
            }

            if (messageNotificationDomain.TaxDetails != null)
            {
                notificationData.TaxDetails = GetTaxDetailsData(messageNotificationDomain.TaxDetails);
            }

            return notificationData;
        }

        /// <summary>
        /// Builds tax data part by part, and any part that is null on the domain side stays unset
        /// on the result. It shares its name with the private duty/VAT list overload further down,
        /// which item-level mapping calls.
        /// </summary>
        public ICdsTaxDetailsData GetTaxDetailsData(ICdsTaxDetails taxDetailsDomain)
        {
            var taxDetailsData = new CdsTaxDetailsData();

            if (taxDetailsDomain.DefermentDetails != null)
            {
                var defermentDetailsData = new CdsDefermentDetailsData();
                defermentDetailsData.InjectFrom(taxDetailsDomain.DefermentDetails);
                taxDetailsData.DefermentDetails = defermentDetailsData;
            }

            if (taxDetailsDomain.HeaderLevelTax != null)
            {
                taxDetailsData.HeaderLevelTax = GetHeaderLevelTaxDomainToData(taxDetailsDomain.HeaderLevelTax);
            }

            if (taxDetailsDomain.ItemLevelTax != null)
            {
                taxDetailsData.ItemLevelTax = GetItemLevelTaxDomainToData(taxDetailsDomain.ItemLevelTax);
            }

            if (taxDetailsDomain.TaxStatus != null)
            {
                var taxStatusData = new CdsTaxStatusData();
                taxStatusData.InjectFrom(taxDetailsDomain.TaxStatus);
                taxDetailsData.TaxStatus = taxStatusData;
            }

            // A null IsPva leaves the data object's own default in place.
            if (taxDetailsDomain.IsPva != null)
            {
                taxDetailsData.IsPva = taxDetailsDomain.IsPva;
            }

            return taxDetailsData;
        }

        private ICdsBankDetailsData GetBankDetailsData(ICdsBankDetails bankDetailsDomain)
        {
            // Only Identifier and AccountNumber are copied; no injection is done here, so every
            // other property of the data object keeps its default.
            ICdsBankDetailsData detailsData = new CdsBankDetailsData();
            detailsData.Identifier = bankDetailsDomain.Identifier;
            detailsData.AccountNumber = bankDetailsDomain.AccountNumber;
            return detailsData;
        }

        private void MapAdditionalInformationDomainToData(ICdsMessageNotification messageNotificationDomain, ICdsMessageNotificationData notificationData)
        {
            // The list replaces AdditionalInformation on the data object; an empty domain
            // collection gives an empty, non-null list.
            var additionalInformationObjects = new List<ICdsNotificationMessageAdditionalInformationData>();

            foreach (var additionalInformation in messageNotificationDomain.AdditionalInformation)
            {
                var additionalInformationData = new CdsNotificationMessageAdditionalInformationData();
                additionalInformationData.InjectFrom(additionalInformation);

                if (additionalInformation.AdditionalInformationResult != null)
                {
                    additionalInformationData.AdditionalInformationResult = GetAdditionalInformationResultData(additionalInformation.AdditionalInformationResult);
                }
                additionalInformationObjects.Add(additionalInformationData);
            }

            notificationData.AdditionalInformation = additionalInformationObjects;
        }

        /// <summary>
        /// Follows Result links until one is null. For a chain A -&gt; B -&gt; null it creates two
        /// data objects, with A's data pointing at B's. GetAdditionInformationResultData below
        /// applies the same logic on the error-group path.
        /// </summary>
        private ICdsMessageNotificationAdditionalInformationResultData GetAdditionalInformationResultData(ICdsMessageNotificationAdditionalInformationResult domain)
        {
            var resultData = new CdsMessageNotificationAdditionalInformationResultData();
            resultData.InjectFrom(domain);

            if (domain.Result != null)
            {
                resultData.Result = GetAdditionalInformationResultData(domain.Result);
            }

            return resultData;
        }

        /// <summary>
        /// Each item's TaxDetails is a duty/VAT list mapped by the private overload, so a null list
        /// there gives an empty DutyVat rather than null.
        /// </summary>
        private IList<ICdsItemLevelTaxData> GetItemLevelTaxDomainToData(IList<ICdsItemLevelTax> itemLevelTax)
        {
            var itemLevelTaxData = new List<ICdsItemLevelTaxData>();

            foreach (var levelTax in itemLevelTax)
            {
                ICdsItemLevelTaxData data = new CdsItemLevelTaxData()
                {
                    ItemNumber = levelTax.ItemNumber,
                    DutyVat = GetTaxDetailsData(levelTax.TaxDetails)
                };

                itemLevelTaxData.Add(data);
            }

            return itemLevelTaxData;
        }

        private IList<ICdsMessageDutyVatData> GetTaxDetailsData(IList<ICdsMessageDutyVat> dutyVat)
        {
            var returnValue = new List<ICdsMessageDutyVatData>();

            // Returning an empty list for null input means item-level DutyVat is never null.
            if (dutyVat == null)
                return new List<ICdsMessageDutyVatData>();

            foreach (var item in dutyVat)
            {
                var dutyVatData = new CdsMessageDutyVatData();
                dutyVatData.InjectFrom(item);
                returnValue.Add(dutyVatData);
            }
            return returnValue;
        }
        /// <summary>
        /// ObligationReferences is set explicitly after the injection instead of relying on
        /// InjectFrom for it.
        /// </summary>
        private IList<ICdsHeaderLevelTaxData> GetHeaderLevelTaxDomainToData(IList<ICdsHeaderLevelTax> headerLevelTax)
        {
            var headerLevelTaxData = new List<ICdsHeaderLevelTaxData>();

            foreach (var levelTax in headerLevelTax)
            {
                var data = new CdsHeaderLevelTaxData();
                data.InjectFrom(levelTax);
                data.ObligationReferences = levelTax.ObligationReferences;
                headerLevelTaxData.Add(data);
            }
            return headerLevelTaxData;
        }

        /// <summary>
        /// Recurses into Results, so errors nested to any depth become a matching tree of data
        /// objects. A null Results stays unset, while an empty one becomes an empty list.
        /// </summary>
        public ICdsNotificationMessageErrorsData GetNotificationMessageErrorsData(ICdsNotificationMessageErrors notificationMessageErrors)
        {
            var messageErrorsData = new CdsNotificationMessageErrorsData();
            messageErrorsData.InjectFrom(notificationMessageErrors);

            if (notificationMessageErrors.AdditionalInformationGroups != null)
            {
                messageErrorsData.AdditionalInformationGroups = GetAdditionalInformationGroupsData(notificationMessageErrors.AdditionalInformationGroups);
            }

            if (notificationMessageErrors.Results != null)
            {
                messageErrorsData.Results = new List<ICdsNotificationMessageErrorsData>();
                foreach (var error in notificationMessageErrors.Results)
                {
                    messageErrorsData.Results.Add(GetNotificationMessageErrorsData(error));
                }
            }

            return messageErrorsData;
        }

        private IList<ICdsNotificationMessageAdditionalInformationGroupData> GetAdditionalInformationGroupsData(IList<ICdsNotificationMessageAdditionalInformationGroup> additionalInformationGroups)
        {
            var additionalInformationGroupObjects = new List<ICdsNotificationMessageAdditionalInformationGroupData>();

            // Only each group's AdditionalInformation is mapped, into the data's Results property;
            // no injection is done, so no other group property is copied.
            foreach (var item in additionalInformationGroups)
            {
                var additionalInformationGroupData = new CdsNotificationMessageAdditionalInformationGroupData();

                if (item.AdditionalInformation != null)
                {
                    additionalInformationGroupData.Results = GetAdditionalInformationDataObjects(item.AdditionalInformation);
                }

                additionalInformationGroupObjects.Add(additionalInformationGroupData);
            }

            return additionalInformationGroupObjects;
        }

        private IList<ICdsNotificationMessageAdditionalInformationData> GetAdditionalInformationDataObjects(IList<ICdsNotificationMessageAdditionalInformation> domainObjectsToMap)
        {
            var additionalInformationObjects = new List<ICdsNotificationMessageAdditionalInformationData>();

            foreach (var item in domainObjectsToMap)
            {
                var additionalInformationData = new CdsNotificationMessageAdditionalInformationData();
                additionalInformationData.InjectFrom(item);

                // Adding before the result is set has no effect on the outcome, because the list
                // holds the same object that is then updated.
                additionalInformationObjects.Add(additionalInformationData);

                if (item.AdditionalInformationResult != null)
                {
                    additionalInformationData.AdditionalInformationResult = GetAdditionInformationResultData(item.AdditionalInformationResult);
                }
            }

            return additionalInformationObjects;
        }

        private ICdsMessageNotificationAdditionalInformationResultData GetAdditionInformationResultData(ICdsMessageNotificationAdditionalInformationResult additionalInformationResult)
        {
            var resultData = new CdsMessageNotificationAdditionalInformationResultData();
            resultData.InjectFrom(additionalInformationResult);

            if (additionalInformationResult.Result != null)
            {
                resultData.Result = GetAdditionInformationResultData(additionalInformationResult.Result);
            }

            return resultData;
        }
    }
}
