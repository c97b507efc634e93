/*
 * Keeps a customs declaration's deferment data in line with the CRM declaration defaults of its
 * importer and declarant whenever one of those two parties changes. SetupBehaviour must be called
 * first, because it supplies the view object that every later step reads and edits.
 * ManagePartyChanged looks up each party's defaults and picks which party supplies deferment
 * details, asking the user when both qualify. It then writes those details into the declaration:
 * the first deferment number, a DPO authorisation holder, a C506 document reference and E
 * taxlines. When no party qualifies, it offers to remove them instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class PartyChangedDefermentBehaviour : ICdsPartyChangedBehaviour
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Not readonly because SetupBehaviour assigns it after construction; it stays null until
        /// then, so ManagePartyChanged cannot run before SetupBehaviour.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IMessageBoxService m_MessageBoxService;

        public PartyChangedDefermentBehaviour(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;

            // Declaration type ids for which ManagePartyChanged makes no changes at all; the list
            // is filled once here and exposed through a getter-only property.
            NotApplicableDeclarationTypeIds = new List<Guid>
            {
                Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"),
                Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"),
                Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"),
                Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"),
                Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"),
                Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"),
                Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")
            };
        }

        public void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;
        }

        public IList<Guid> NotApplicableDeclarationTypeIds { get; }

        public void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData)
        {
            // Only importer or declarant changes matter; any other party type leaves the
            // declaration untouched.
            if(partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Importer && partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Declarant)
                return;

            if (NotApplicableDeclarationTypeIds.Contains(m_ViewObject.InternalDeclarationType.Id))
                return;

            // A party without an associated account gets null defaults, which
            // DoesAccountContainValidDanDetails treats as not valid, so the other party or the
            // removal path decides the outcome.
            ICdsCrmDeclarationDefault importerDefaults = m_ViewObject.Importer.AssociatedAccountId == null
                ? null
                : partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(CdsDeclarationPartyType.Importer, m_ViewObject.Importer.AssociatedAccountId.Value, m_UnityContainer);
            ICdsCrmDeclarationDefault declarationDefaults = m_ViewObject.Declarant.AssociatedAccountId == null
                ? null
                : partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(CdsDeclarationPartyType.Declarant, m_ViewObject.Declarant.AssociatedAccountId.Value, m_UnityContainer);

            UpdateDefermentRelatedDetailsBasedOnRelatedParty(importerDefaults, declarationDefaults);
        }

        /// <summary>
        /// Either applies the chosen party's deferment details or, when no party qualifies, offers
        /// to strip existing ones.
        /// </summary>
        private void UpdateDefermentRelatedDetailsBasedOnRelatedParty(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarationDefaults)
        {
            var accountInfo = GetPartyToUseToUpdateDeclarationDefermentDetails(importerDefaults, declarationDefaults);

            if (accountInfo == null)
            {
                // Removal is offered only when a first deferment number is present, and declining
                // the prompt keeps everything as is.
                if (!String.IsNullOrEmpty(m_ViewObject.FirstDefermentNumber))
                    if (PromptUserToRemoveExistingDefementRelatedData())
                        RemoveDefermentRelatedDetails();
                return;
            }

            // Defaults are null here only when the two-party prompt returned neither button id; in
            // that case nothing changes and no removal is offered.
            if (accountInfo.Defaults != null)
                UpdateDeclarationAccordingToDeferment(accountInfo);
        }

        /// <summary>
        /// The checks run in order: declarant only valid gives the declarant, both valid asks the
        /// user, importer only valid gives the importer, and neither gives null. For example,
        /// importer defaults with an empty DefermentNumber plus declarant defaults with a number
        /// and UseDefermentOnImportDeclaration true match the first test, so the declarant is used
        /// without a prompt.
        /// </summary>
        private AccountInfo GetPartyToUseToUpdateDeclarationDefermentDetails(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarantDefaults)
        {
            if (DoesAccountContainValidDanDetails(importerDefaults) == false && DoesAccountContainValidDanDetails(declarantDefaults)) //If merely the declarant has valid DAN details
                return new AccountInfo(declarantDefaults, m_ViewObject.Declarant);
            if (DoesAccountContainValidDanDetails(importerDefaults) && DoesAccountContainValidDanDetails(declarantDefaults)) //If both parties have valid DAN details
                return GetUserConfirmationForPartyToUse(importerDefaults, declarantDefaults);
            if (DoesAccountContainValidDanDetails(importerDefaults)) //If merely the importer has valid DAN details
                return new AccountInfo(importerDefaults, m_ViewObject.Importer);
            return null; //If neither parties have valid DAN details
        }

        /// <summary>
        /// Valid means the defaults exist, hold a non-empty deferment number and have
        /// UseDefermentOnImportDeclaration set.
        /// </summary>
        private bool DoesAccountContainValidDanDetails(ICdsCrmDeclarationDefault accountDefault)
        {
            if (string.IsNullOrEmpty(accountDefault?.DefermentNumber))
                return false;
            return AccountDefaultsIndicatesUseDefermentOnImportDeclaration(accountDefault);
        }

        private static bool AccountDefaultsIndicatesUseDefermentOnImportDeclaration(ICdsCrmDeclarationDefault accountDefault)
        {
            if (accountDefault == null)
                return false;

            return accountDefault.UseDefermentOnImportDeclaration;
        }

        private bool PromptUserToRemoveExistingDefementRelatedData()
        {
            return GetUserChoice(Properties.Resources.WindowTitleRemoveDefermentDetails, Properties.Resources.MainInstructionsRemoveDefermentDetails, Properties.Resources.MessageTextRemoveDefermentDetails);
        }
        
        /// <summary>
        /// Shows a two-button dialog with the keep option (id 200) preselected. It returns true
        /// only when the dialog returns the remove button's id 100, and any other id gives false.
        /// </summary>
        private bool GetUserChoice(string windowTitle, string mainInstructions, string messageText)
        {
            const int cYesButtonId = 100;
            const int cNoButtonId = 200;
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = windowTitle,
                MainInstruction = mainInstructions,
                MessageText = messageText,
                Buttons = new[]
                {
                    new CustomDialogButton(cYesButtonId, Properties.Resources.RemoveDefermentDetailsButtonCaptionRemove),
                    new CustomDialogButton(cNoButtonId, Properties.Resources.RemoveDefermentDetailsButtonCaptionDontRemove)
                },
                DefaultButtonId = cNoButtonId
            }) == cYesButtonId;
        }

        /// <summary>
        /// Undoes what UpdateDeclarationAccordingToDeferment adds. It clears the first deferment
        /// number, then removes DPO holders, C506 references on every item and every taxline whose
        /// method of payment is E, all matched case-insensitively.
        /// </summary>
        private void RemoveDefermentRelatedDetails()
        {
            m_ViewObject.FirstDefermentNumber = null;
            RemoveAuthorisationHoldersMatchingCode("DPO");
            RemoveDocumentsMatchingType("C506");
            foreach (var itemViewObject in m_ViewObject.Items)
            {
                // ToList takes a snapshot of the matches so the loop does not enumerate the
                // collection it removes from; the same pattern is used in the two helpers below.
                foreach (var cdsTaxline in itemViewObject.Taxlines.Where(x => "E".Equals(x.MethodOfPayment, StringComparison.InvariantCultureIgnoreCase)).ToList())
                {
                    itemViewObject.RemoveSubordinate<TaxlineViewObject, ICdsTaxline>(cdsTaxline);
                }
            }
        }

        private void RemoveAuthorisationHoldersMatchingCode(string code)
        {
            foreach (var cdsAuthorisationHolder in m_ViewObject.AuthorisationHolders.Where(x => code.Equals(x.Code, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(cdsAuthorisationHolder);
            }
        }

        private void RemoveDocumentsMatchingType(string type)
        {
            foreach (var itemViewObject in m_ViewObject.Items)
            {
                foreach (var documentViewObject in itemViewObject.DocumentCertificateAuthorisationReferences.Where(x => type.Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)).ToList())
                {
                    itemViewObject.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentViewObject);
                }
            }
        }

        private void UpdateDeclarationAccordingToDeferment(AccountInfo accountInfo)
        {
            // The deferment number drives both this field and the C506 reference identifiers
            // below.
            m_ViewObject.FirstDefermentNumber = accountInfo.Defaults.DefermentNumber;

            // The DPO holder gets the party's DPO authorisation number, or the party's
            // identification number when that is empty. For example, an empty
            // DpoAuthorisationNumber with identification number X gives X.
            UpsertAuthorisationHolderItem("DPO", GetAuthorisationNumberForParty(accountInfo.Defaults.DpoAuthorisationNumber, accountInfo.Party.IdentificationNumber));

            // Items that already carry a C506 reference get its identifier set to GBDPO plus the
            // deferment number and its status set to null. For example, deferment number 1234567
            // gives GBDPO1234567.
            var itemsWithExistingC506 = m_ViewObject.Items.Where(x => x.DocumentCertificateAuthorisationReferences.Any(y => "C506".Equals(y.Type))).ToList();
            foreach (var itemViewObject in itemsWithExistingC506)
            {
                UpdateDocumentsAndCertificates(itemViewObject, "C506", null, $"GBDPO{accountInfo.Defaults.DefermentNumber}");
            }
            // When no item had a C506 reference, one new reference is added to the first item
            // only.
            if (itemsWithExistingC506.Any() == false)
                CreateNewDocumentCertificate(m_ViewObject.Items[0], "C506", null, $"GBDPO{accountInfo.Defaults.DefermentNumber}");

            // Every item, not just the first, is given an E taxline.
            foreach (var itemViewObject in m_ViewObject.Items)
            {
                UpsertItemTaxlines(itemViewObject);
            }
        }

        private void UpsertAuthorisationHolderItem(string code, string authorisationReference)
        {
            // Only the first holder whose code is exactly equal is updated; when there is none, a
            // new holder is added as a subordinate.
            var matchingAuthorisationHolder = m_ViewObject.AuthorisationHolders.FirstOrDefault(x => x.Code == code);
            if (matchingAuthorisationHolder != null)
            {
                matchingAuthorisationHolder.Identifier = authorisationReference;
            }
            else
            {
                m_ViewObject.AddSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(CreateAuthorisationHolder(code, authorisationReference));
            }
        }

        private string GetAuthorisationNumberForParty(string dpoAuthorisationNumber, string eori)
        {
            return !string.IsNullOrEmpty(dpoAuthorisationNumber) ? dpoAuthorisationNumber : eori;
        }

        private void UpdateDocumentsAndCertificates(CdsDeclarationItemViewObject item, string documentType, string documentStatus, string reference)
        {
            // Only the first reference of the given type is changed, and the view object and its
            // WrappedEntity both receive the same status and identifier.
            var matchingDocumentAndReference = item.DocumentCertificateAuthorisationReferences.FirstOrDefault(x => documentType.Equals(x.Type));
            if (matchingDocumentAndReference == null)
                return;
            matchingDocumentAndReference.Status = documentStatus;
            matchingDocumentAndReference.Identifier = reference;
            matchingDocumentAndReference.WrappedEntity.Status = documentStatus;
            matchingDocumentAndReference.WrappedEntity.Identifier = reference;
        }

        private void CreateNewDocumentCertificate(CdsDeclarationItemViewObject item, string documentType, string documentStatus, string reference)
        {
            // The new entity comes from the domain provider and is attached as a subordinate of
            // the item.
            var cdsDocumentCertificateAuthorisationReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            cdsDocumentCertificateAuthorisationReference.Type = documentType;
            cdsDocumentCertificateAuthorisationReference.Status = documentStatus;
            cdsDocumentCertificateAuthorisationReference.Identifier = reference;
            item.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(cdsDocumentCertificateAuthorisationReference);
        }

        /// <summary>
        /// For example, an item with taxlines typed null and A has its null-typed one set to E and
        /// returns at once. An item whose taxlines all have a type gets a new E taxline only when
        /// none of them already uses E.
        /// </summary>
        private void UpsertItemTaxlines(CdsDeclarationItemViewObject itemViewObject)
        {
            var matchingTaxlinesEmptyType = itemViewObject.Taxlines.Where(x => String.IsNullOrEmpty(x.Type)).ToList();
            if (matchingTaxlinesEmptyType.Any())
            {
                foreach (var cdsTaxline in matchingTaxlinesEmptyType)
                {
                    cdsTaxline.MethodOfPayment = "E";
                }
                return;
            }

            if (itemViewObject.Taxlines.Any(x => x.MethodOfPayment == "E"))
                return;

            var cdsTaxline1 = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
            cdsTaxline1.MethodOfPayment = "E";
            itemViewObject.AddSubordinate<TaxlineViewObject, ICdsTaxline>(cdsTaxline1);
        }

        private ICdsAuthorisationHolder CreateAuthorisationHolder(string code, string identifier)
        {
            var cdsHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            cdsHolder.Code = code;
            cdsHolder.Identifier = identifier;
            return cdsHolder;
        }

        /// <summary>
        /// Asks whether the importer (id 100, preselected) or the declarant (id 200) supplies the
        /// deferment details. Any other returned id yields an AccountInfo with null defaults, which
        /// the caller treats as making no change.
        /// </summary>
        private AccountInfo GetUserConfirmationForPartyToUse(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarantDefaults)
        {
            const int cImporterButtonId = 100;
            const int cDeclarantButtonId = 200;
            int returnOfPrompCustomDialog = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Properties.Resources.UpdateDefermentDetailsTitleCaption,
                MainInstruction = Properties.Resources.UpdateDefermentDetailsMessage,
                MessageText = Properties.Resources.UpdateDefermentDetailsMainInstructions,
                Buttons = new[]
                {
                    new CustomDialogButton(cImporterButtonId, Properties.Resources.UpdateDefermentDetailsButtonCaptionImporter),
                    new CustomDialogButton(cDeclarantButtonId, Properties.Resources.UpdateDefermentDetailsButtonCaptionDeclarant)
                },
                DefaultButtonId = cImporterButtonId
            });

            if (returnOfPrompCustomDialog == cImporterButtonId)
                return new AccountInfo(importerDefaults, m_ViewObject.Importer);
            if (returnOfPrompCustomDialog == cDeclarantButtonId)
                return new AccountInfo(declarantDefaults, m_ViewObject.Declarant);
            return new AccountInfo(null, null);
        }

        /// <summary>
        /// Pairs the chosen party's CRM defaults with its view object; the view object supplies the
        /// identification number used when no DPO authorisation number is set.
        /// </summary>
        private class AccountInfo
        {
            public ICdsCrmDeclarationDefault Defaults { get; }
            public CdsDeclarationPartyViewObject Party { get; }

            public AccountInfo(ICdsCrmDeclarationDefault defaults, CdsDeclarationPartyViewObject party)
            {
                Defaults = defaults;
                Party = party;
            }
        }
    }
}
