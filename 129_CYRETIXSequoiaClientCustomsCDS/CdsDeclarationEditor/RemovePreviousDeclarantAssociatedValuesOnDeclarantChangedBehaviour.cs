/*
 * Removes from a CDS declaration the additional information and document/certificate/authorisation
 * references that match the CRM settings of the declarant it had before the declarant changed.
 * SetupBehaviour must run first: it holds the view object and records the starting declarant's
 * account. On each declarant change, ManagePartyChanged fetches the previous account's CRM entries
 * through the lazily created CRM client. It sorts additional information codes into header and
 * item sets through the lookup service, removes matches from the declaration, and then records the
 * new declarant as current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    /// <summary>
    ///     This class will update the Additional Information Code and Document/Certificate Authorisation Reference Type
    ///     accordingly when the Declarant Changes.
    ///     
    ///     It removes any values specific to the previous Declarant from the current declaration items and header.
    ///     
    ///     Essentially, if I had a Code that was only appropriate for the previous Declarant, I do not want it appearing on the new declaration.
    /// </summary>
    public class RemovePreviousDeclarantAssociatedValuesOnDeclarantChangedBehaviour : ICdsPartyChangedBehaviour
    {
        #region Fields
        private readonly ISequoiaEntityLookupService m_LookupService;
        private ICrmServiceClient m_CrmServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Account of the declarant whose CRM values may still be on the declaration; it is
        /// compared with the view object's declarant to detect a real change.
        /// </summary>
        private Guid? m_CurrentDeclarantId;
        #endregion

        #region Properties
        private ICrmServiceClient CrmServiceClient
        {
            // Creates the CRM client on first use and reuses it for later calls.
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }
        #endregion

        #region Constructors
        public RemovePreviousDeclarantAssociatedValuesOnDeclarantChangedBehaviour(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            // When the declaration's type is in this list, ManagePartyChanged returns at once and
            // leaves existing values untouched.
            NotApplicableDeclarationTypeIds = new List<Guid>
                                              {
                                                  Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"),
                                                  Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"),
                                                  Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"),
                                                  Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
                                                  Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"),
                                                  Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")
                                              };
        }
        #endregion

        #region Methods

        public void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;
            // Reads Declarant without a null check, so the view object must have a declarant when
            // it is set up.
            m_CurrentDeclarantId = cdsDeclarationViewObject.Declarant.AssociatedAccountId;
        }
        public IList<Guid> NotApplicableDeclarationTypeIds { get; }
        public void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData)
        {
            // The declaration type check runs before the party check, so excluded types also skip
            // updating m_CurrentDeclarantId.
            if (NotApplicableDeclarationTypeIds.Contains(m_ViewObject.InternalDeclarationType.Id))
                return;
            if (partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Declarant)
                return;
            HandleRemovalOfCurrentDeclarantDefaults();
            // Recorded after removal so the next change is compared against this declarant; it
            // becomes null when the declarant was cleared.
            m_CurrentDeclarantId = m_ViewObject.Declarant?.AssociatedAccountId;
        }

        private void HandleRemovalOfCurrentDeclarantDefaults()
        {
            // No Declarant - no default settings will exist anyway.
            if (m_ViewObject.Declarant == null && !m_CurrentDeclarantId.HasValue)
                return;
            if (m_ViewObject.Declarant?.AssociatedAccountId == m_CurrentDeclarantId)
                return;
            if (!m_CurrentDeclarantId.HasValue)
                return;
            // The item and header lists are filled separately because a code whose lookup marks it
            // as both header and item is removed from both places.
            var additionalInformationList = FetchCrmCdsAdditionalInformation(m_CurrentDeclarantId.Value);
            var additionalInformationForItemList = new List<ICrmCdsAdditionalInformation>();
            var additionalInformationForHeaderList = new List<ICrmCdsAdditionalInformation>();
            GetAdditionalInformationListForItemsOrHeader(additionalInformationList, additionalInformationForItemList, additionalInformationForHeaderList);
            // Remove items that were added from the previous declarant.
            foreach (var additionalInformation in additionalInformationForItemList)
            {
                RemoveAdditionalInformationMatchingCodeForItems(additionalInformation.Code);
            }
            foreach (var additionalInformation in additionalInformationForHeaderList)
            {
                RemoveAdditionalInformationMatchingCodeForHeader(additionalInformation.Code);
            }
            // Reference types are removed from items only; the header's references are not
            // touched.
            var documentCertificateAuthorisationAdditionalReferences = FetchCrmCdsDocumentCertificateAuthorisationAdditionalReferences(m_CurrentDeclarantId.Value);
            foreach (var documentCertificateAuthorisationReference in documentCertificateAuthorisationAdditionalReferences)
            {
                RemoveDocumentCertificateAuthorisationAdditionalReferencesMatchingType(documentCertificateAuthorisationReference.Type);
            }
        }
        #region Crm
        private IList<ICrmCdsAdditionalInformation> FetchCrmCdsAdditionalInformation(Guid accountId)
        {
            var additionalInformation = new List<ICrmCdsAdditionalInformation>();
            // Copies the service result into a new list so callers get an IList whatever sequence
            // the client returns.
            additionalInformation.AddRange(CrmServiceClient.GetCdsAdditionalInformation(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId)));
            return additionalInformation;
        }

        private void GetAdditionalInformationListForItemsOrHeader(IList<ICrmCdsAdditionalInformation> additionalInformationList, IList<ICrmCdsAdditionalInformation> additionalInformationForItemList, IList<ICrmCdsAdditionalInformation> additionalInformationForHeaderList)
        {
            foreach (var additionalInformation in additionalInformationList)
            {
                // Single quotes are doubled so the code can sit inside the quoted filter text, so
                // O'K becomes O''K; a null code is looked up as an empty string.
                var escapedCode = (additionalInformation.Code ?? string.Empty).Replace("'", "''");
                var cdsAiStatementCodeLookup = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>(string.Format(@"Code = '{0}'", escapedCode));
                // Codes with no lookup record are dropped and so are never removed from the
                // declaration.
                if (cdsAiStatementCodeLookup != null)
                {
                    if (cdsAiStatementCodeLookup.IsHeader)
                    {
                        additionalInformationForHeaderList.Add(additionalInformation);
                    }
                    if (cdsAiStatementCodeLookup.IsItem)
                    {
                        additionalInformationForItemList.Add(additionalInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Called once per code, so every item is rescanned for each item-level code.
        /// </summary>
        private void RemoveAdditionalInformationMatchingCodeForItems(string code)
        {
            foreach (var item in m_ViewObject.Items)
            {
                // Matches ignore case and are collected with ToList first, so removing
                // subordinates does not change the sequence being enumerated.
                foreach (var additionalInformation in item.AdditionalInformationList.Where(x => code.Equals(x.Code, StringComparison.InvariantCultureIgnoreCase)).ToList())
                {
                    item.RemoveSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation);
                }
            }
        }

        private void RemoveAdditionalInformationMatchingCodeForHeader(string code)
        {
            // Uses the same case-insensitive, copy-then-remove pattern as for items, applied to
            // the header's own list.
            foreach (var additionalInformation in m_ViewObject.AdditionalInformationList.Where(x => code.Equals(x.Code, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation);
            }
        }

        /// <summary>
        /// Same fetch-and-copy as FetchCrmCdsAdditionalInformation, but for the
        /// document/certificate/authorisation references of the previous declarant's account.
        /// </summary>
        private IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> FetchCrmCdsDocumentCertificateAuthorisationAdditionalReferences(Guid accountId)
        {
            var additionalInformation = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();
            additionalInformation.AddRange(CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId)));
            return additionalInformation;
        }

        private void RemoveDocumentCertificateAuthorisationAdditionalReferencesMatchingType(string type)
        {
            foreach (var item in m_ViewObject.Items)
            {
                // Each item loses every reference whose Type equals the previous declarant's CRM
                // type, ignoring case, whatever way the value was entered.
                foreach (var documentCertificateAuthorisationAdditionalReference in item.DocumentCertificateAuthorisationReferences.Where(x => type.Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)).ToList())
                {
                    item.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisationAdditionalReference);
                }
            }

        }
        #endregion
        #endregion
    }
}
