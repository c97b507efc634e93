/*
 * Converts a CDS message notification data object, and the tree of data objects below it, into
 * domain entities. Every returned object is created through IDomainEntitiesProvider. InjectFrom
 * then copies the properties whose names and types match, and nested children are mapped by
 * separate helpers because their data and domain types differ. MapNotificationMessage is the only
 * public entry point. From there, calls branch into errors (recursive through Results), additional
 * information (recursive through Result), tax details and bank details. A null child is skipped,
 * and an empty list gives an empty list. The mapper keeps no state apart from the provider and
 * builds new entities on each call.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    internal class MessageNotificationMapper
    {
        /// <summary>
        /// One logger shared by all instances of this type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Creates every domain entity this mapper returns.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public MessageNotificationMapper(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// dataObjectToMap must not be null, because the member reads below would throw.
        /// </summary>
        public ICdsMessageNotification MapNotificationMessage(ICdsMessageNotificationData dataObjectToMap)
        {
            Logger.Debug(x => x.Message("Mapping notification object"));

            var messageNotificationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotification>();
            // Copies only the properties whose names and types match; the nested objects checked
            // below have different types and need their own mapping.
            messageNotificationDomain.InjectFrom(dataObjectToMap);

            if (dataObjectToMap.Errors != null)
            {
                messageNotificationDomain.Errors = GetNotificationMessageErrorsDomainObject(dataObjectToMap.Errors);
            }

            if (dataObjectToMap.AdditionalInformation != null)
            {
                messageNotificationDomain.AdditionalInformation = GetAdditionalInformationDomainObjects(dataObjectToMap.AdditionalInformation);
            }

            if (dataObjectToMap.TaxDetails != null)
            {
                messageNotificationDomain.TaxDetails = GetTaxDetailsDomainObject(dataObjectToMap.TaxDetails);
            }

            if (dataObjectToMap.BankDetails != null)
            {
                // Unlike its siblings, this helper assigns the result itself instead of returning
                // it.
                MapBankDetailsDomainObject(dataObjectToMap, messageNotificationDomain);
            }

            return messageNotificationDomain;
        }

        private void MapBankDetailsDomainObject(ICdsMessageNotificationData dataObjectToMap, ICdsMessageNotification messageNotificationDomain)
        {
            var bankDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsBankDetails>();
            bankDetails.InjectFrom(dataObjectToMap.BankDetails);

            messageNotificationDomain.BankDetails = bankDetails;
        }

        private ICdsTaxDetails GetTaxDetailsDomainObject(ICdsTaxDetailsData dataObjectToMap)
        {
            var taxDetailsObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxDetails>();
            // Each child is checked for null; a missing child leaves the domain property as the
            // provider created it.
            if (dataObjectToMap.DefermentDetails != null)
            {
                var defermentDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDefermentDetails>();
                defermentDetails.InjectFrom(dataObjectToMap.DefermentDetails);

                taxDetailsObject.DefermentDetails = defermentDetails;
            }

            if (dataObjectToMap.HeaderLevelTax != null)
            {
                taxDetailsObject.HeaderLevelTax = GetHeaderLevelTaxDomainObjects(dataObjectToMap.HeaderLevelTax);
            }

            if (dataObjectToMap.ItemLevelTax != null)
            {
                taxDetailsObject.ItemLevelTax = GetItemLevelTaxDomainObjects(dataObjectToMap.ItemLevelTax);
            }

            if (dataObjectToMap.TaxStatus != null)
            {
                var taxStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxStatus>();
                taxStatus.InjectFrom(dataObjectToMap.TaxStatus);

                taxDetailsObject.TaxStatus = taxStatus;
            }

            taxDetailsObject.IsPva = dataObjectToMap.IsPva;

            return taxDetailsObject;
        }

        private IList<ICdsNotificationMessageAdditionalInformation> GetAdditionalInformationDomainObjects(IList<ICdsNotificationMessageAdditionalInformationData> dataObjectsToMap)
        {
            IList<ICdsNotificationMessageAdditionalInformation> additionalInformationDomainObjects = new List<ICdsNotificationMessageAdditionalInformation>();

            // Creates one new entity per element, keeping the input order.
            foreach (var additionalInformationData in dataObjectsToMap)
            {
                var additionalInformationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformation>();
                additionalInformationDomain.InjectFrom(additionalInformationData);

                // The entity is added before its Result is filled in; because the list holds the
                // same reference, the later assignment still shows up in the list.
                additionalInformationDomainObjects.Add(additionalInformationDomain);

                if (additionalInformationData.AdditionalInformationResult != null)
                {
                    additionalInformationDomain.AdditionalInformationResult = GetAdditionInformationResultDomain(additionalInformationData.AdditionalInformationResult);
                }
            }
            return additionalInformationDomainObjects;
        }

        /// <summary>
        /// Recurses along the Result chain until it reaches a null Result. For example, data A
        /// whose Result is B, and B has no Result, gives A' with Result B', and B'.Result left
        /// unset.
        /// </summary>
        private ICdsMessageNotificationAdditionalInformationResult GetAdditionInformationResultDomain(ICdsMessageNotificationAdditionalInformationResultData additionalInformationResultData)
        {
            var additionInformationResult = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotificationAdditionalInformationResult>();
            additionInformationResult.InjectFrom(additionalInformationResultData);

            if (additionalInformationResultData.Result != null)
            {
                additionInformationResult.Result = GetAdditionInformationResultDomain(additionalInformationResultData.Result);
            }
            return additionInformationResult;
        }

        private IList<ICdsNotificationMessageAdditionalInformationGroup> GetNotificationAdditionalInfoGroupsDomain(
            IList<ICdsNotificationMessageAdditionalInformationGroupData> additionalInfoGroupsData)
        {
            IList<ICdsNotificationMessageAdditionalInformationGroup> additionalInformationGroupsDomain =
                new List<ICdsNotificationMessageAdditionalInformationGroup>();

            // Group entities get no InjectFrom; the only thing filled in is AdditionalInformation,
            // which is built from the group data's Results.
            foreach (var additionalInformationGroupData in additionalInfoGroupsData)
            {
                var additionalInformationGroupDomain =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageAdditionalInformationGroup>();

                if (additionalInformationGroupData.Results != null)
                {
                    additionalInformationGroupDomain.AdditionalInformation = GetAdditionalInformationDomainObjects(additionalInformationGroupData.Results);
                }

                additionalInformationGroupsDomain.Add(additionalInformationGroupDomain);
            }

            return additionalInformationGroupsDomain;
        }

        private IList<ICdsItemLevelTax> GetItemLevelTaxDomainObjects(IList<ICdsItemLevelTaxData> dataObjectsToMap)
        {
            IList<ICdsItemLevelTax> itemLevelTaxList = new List<ICdsItemLevelTax>();
            // Only ItemNumber and the duty/VAT list are set here, with no InjectFrom. Each item's
            // DutyVat must be non-null, because GetTaxDetailsDomain loops over it.
            foreach (var itemLevelTaxData in dataObjectsToMap)
            {
                var itemLevelTax = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsItemLevelTax>();
                itemLevelTax.ItemNumber = itemLevelTaxData.ItemNumber;
                itemLevelTax.TaxDetails = GetTaxDetailsDomain(itemLevelTaxData.DutyVat);

                itemLevelTaxList.Add(itemLevelTax);
            }
            return itemLevelTaxList;
        }

        private IList<ICdsMessageDutyVat> GetTaxDetailsDomain(IList<ICdsMessageDutyVatData> dutyVatDataList)
        {
            IList<ICdsMessageDutyVat> cdsMessageDutyVatList = new List<ICdsMessageDutyVat>();
            // Maps each duty/VAT element by property copy alone, one entity per element, keeping
            // the input order.
            foreach (var dutyVatData in dutyVatDataList)
            {
                var taxDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsMessageDutyVat>();
                taxDetails.InjectFrom(dutyVatData);

                cdsMessageDutyVatList.Add(taxDetails);
            }
            return cdsMessageDutyVatList;
        }

        private IList<ICdsHeaderLevelTax> GetHeaderLevelTaxDomainObjects(IList<ICdsHeaderLevelTaxData> dataObjectsToMap)
        {
            IList<ICdsHeaderLevelTax> headerLevelTaxList = new List<ICdsHeaderLevelTax>();
            foreach (var headerLevelTaxData in dataObjectsToMap)
            {
                var headerLevelTax = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsHeaderLevelTax>();
                headerLevelTax.InjectFrom(headerLevelTaxData);
                // ObligationReferences is assigned from the data object's value as it stands, not
                // mapped into new entities.
                headerLevelTax.ObligationReferences = headerLevelTaxData.ObligationReferences;

                headerLevelTaxList.Add(headerLevelTax);
            }
            return headerLevelTaxList;
        }

        /// <summary>
        /// Recurses through Results. For example, an error with two Results, one of which has a
        /// single Result of its own, produces four error entities.
        /// </summary>
        private ICdsNotificationMessageErrors GetNotificationMessageErrorsDomainObject(ICdsNotificationMessageErrorsData notificationErrorData)
        {
            var messageNotificationDomain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsNotificationMessageErrors>();
            messageNotificationDomain.InjectFrom(notificationErrorData);

            if (notificationErrorData.AdditionalInformationGroups != null)
            {
                messageNotificationDomain.AdditionalInformationGroups = GetNotificationAdditionalInfoGroupsDomain(notificationErrorData.AdditionalInformationGroups);
            }

            if (notificationErrorData.Results != null)
            {
                // A fresh list is created so that Results holds only mapped domain objects and
                // never the data objects.
                messageNotificationDomain.Results = new List<ICdsNotificationMessageErrors>();

                foreach (var result in notificationErrorData.Results)
                {
                    messageNotificationDomain.Results.Add(GetNotificationMessageErrorsDomainObject(result));
                }
            }

            return messageNotificationDomain;
        }
    }
}
