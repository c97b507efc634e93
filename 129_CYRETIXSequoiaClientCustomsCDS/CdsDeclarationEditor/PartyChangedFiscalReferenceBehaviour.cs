/*
 * When the importer on a declaration changes, replaces the declaration's fiscal references with
 * role "FR1" by one built from the importer's CRM account, provided that account's declaration
 * defaults set UsePostponedVat. SetupBehaviour must run before ManagePartyChanged, because every
 * later step reads and edits the stored view object. ManagePartyChanged filters by party type and
 * declaration type and then looks up the defaults for the importer's associated account. The "FR1"
 * entries are then removed, and a new one is added only if a VAT number or a long enough EORI is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class PartyChangedFiscalReferenceBehaviour : ICdsPartyChangedBehaviour
    {
        #region Private Readonly Variables

        private readonly IUnityContainer m_UnityContainer;
        
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Private Variables
        private CdsDeclarationViewObject m_ViewObject;

        private ICrmServiceClient m_CrmServiceClient;
        #endregion

        #region Private Properties
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                // The CRM client is resolved from the container on first use and cached, so later
                // calls reuse the same instance.
                return m_CrmServiceClient ?? (m_CrmServiceClient = m_UnityContainer.Resolve<IServiceClientFactory>().GetServiceClient<ICrmServiceClient>());
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="unityContainer">Unity Container.</param>
        /// <param name="domainEntitiesProvider">Domain Entity Provider.</param>
        public PartyChangedFiscalReferenceBehaviour(
            IUnityContainer unityContainer,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Declarations whose internal type id is in this list are skipped entirely by
            // ManagePartyChanged.
            NotApplicableDeclarationTypeIds = new List<Guid>
            {
                Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"),
                Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"),
                Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"),
                Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"),
                Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"),
                Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
                Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"),
                Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")
            };

        }
        #endregion

        /// <summary>
        /// Setups the behaviour.
        /// </summary>
        /// <param name="cdsDeclarationViewObject">The CDS declaration view object.</param>
        public void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;
        }

        /// <summary>
        /// Gets the not applicable declaration type ids.
        /// </summary>
        /// <value>The not applicable declaration type ids.</value>
        public IList<Guid> NotApplicableDeclarationTypeIds { get; }

        
        /// <summary>
        /// Manages the party changed.
        /// </summary>
        /// <param name="partyChangedMetaData">The party changed meta data.</param>
        public void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData)
        {

            if (partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Importer)
            {
                return;
            }

            // This uses m_ViewObject, so it throws if SetupBehaviour was not called first.
            if (NotApplicableDeclarationTypeIds.Contains(m_ViewObject.InternalDeclarationType.Id))
            {
                return;
            }

            // With no associated account the defaults are null, yet the flow still continues, so
            // the existing "FR1" references are removed and none is added.
            var cdsPartyDefaults = m_ViewObject.Importer.AssociatedAccountId != null ?
                partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(CdsDeclarationPartyType.Importer, m_ViewObject.Importer.AssociatedAccountId.Value, m_UnityContainer) : null;

           

            UpdateFiscalReferenceFromPvaSettingsBasedOnRelatedParty(cdsPartyDefaults);

        }

        private void UpdateFiscalReferenceFromPvaSettingsBasedOnRelatedParty(
            ICdsCrmDeclarationDefault importerDefaults)
        {
            
            var accountToUse = GetPartyToUseToUpdateDeclarationFiscalReferenceDetails(importerDefaults);

            // Removal happens whether or not postponed VAT applies, so switching to an importer
            // without it clears the old entry instead of leaving it behind.
            RemoveFiscalReferenceRelatedToPva();

            // Defaults is null when the importer had no associated account.
            if (accountToUse.Defaults != null && accountToUse.Defaults.UsePostponedVat)
            {
                UpdateDeclarationFiscalReferenceFromImporterPva(accountToUse);
            }
        }

        private AccountInfo GetPartyToUseToUpdateDeclarationFiscalReferenceDetails(
            ICdsCrmDeclarationDefault importerDefaults)
        {
            // The wrapper holds the defaults as given, including null.
            AccountInfo accountInfo = new AccountInfo(importerDefaults);


            return accountInfo;
        }

        private void RemoveFiscalReferenceRelatedToPva()
        {
            // ToList takes a snapshot so that removing subordinates does not change the sequence
            // being enumerated.
            foreach (var fiscalReferenceToRemove in m_ViewObject.FiscalReferences.Where(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<FiscalReferenceViewObject, ICdsFiscalReference>(fiscalReferenceToRemove);
            }
        }

        private void UpdateDeclarationFiscalReferenceFromImporterPva(AccountInfo accountToUse)
        {
            // The CRM account is fetched by the account reference held in the importer defaults.
            var crmAccount = CrmServiceClient.GetAccount(accountToUse.Defaults.Account);

            var fiscalReference = GetFiscalReferenceIdentifierForPostponedVatAccounting(crmAccount);
            // If no identifier can be derived, the declaration is left with no "FR1" reference,
            // because the old ones were already removed.
            if (string.IsNullOrEmpty(fiscalReference))
            {
                return;
            }
            var cdsFiscalReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
           
            cdsFiscalReference.Role = "FR1";
            cdsFiscalReference.Identifier = fiscalReference;
            // The count is taken after the old "FR1" entries are gone, so two remaining references
            // give this one Order 3.
            cdsFiscalReference.Order = m_ViewObject.FiscalReferences.Count + 1;
            m_ViewObject.AddSubordinate<FiscalReferenceViewObject, ICdsFiscalReference>(cdsFiscalReference);
        }


        private string GetFiscalReferenceIdentifierForPostponedVatAccounting(IAccount crmAccount)
        {
            // A VAT number takes priority and is prefixed with "GB", so "123456789" becomes
            // "GB123456789". A null account falls through both checks and returns null.
            if (!string.IsNullOrEmpty(crmAccount?.VatNumber))
            {
                return $"GB{crmAccount.VatNumber}";

            }
            // The fallback uses only the first 11 characters of the EORI, and an EORI shorter than
            // 11 characters yields null.
            if (!string.IsNullOrEmpty(crmAccount?.Eori) && crmAccount.Eori.Length >= 11)
            {
                return crmAccount.Eori.Substring(0, 11);

            }
            return null;
        }

        /// <summary>
        /// Holds the defaults of the party chosen to supply the fiscal reference, and currently
        /// that party is always the importer.
        /// </summary>
        private class AccountInfo
        {
            public ICdsCrmDeclarationDefault Defaults { get; }
            public AccountInfo(ICdsCrmDeclarationDefault defaults)
            {
                Defaults = defaults;
            }            
        }
    }


}
