/*
 * Keeps a customs declaration's guarantee data in step with the guarantee defaults of its importer
 * and declarant accounts when a party changes. SetupBehaviour must run first, because it binds the
 * view object that ManagePartyChanged reads and edits. ManagePartyChanged loads each party's
 * account defaults. GetPartyToUseToUpdateDeclarationGuaranteeDetails then chooses whose defaults
 * apply, asking the user when both qualify. That choice leads either to clearing guarantees, "CGU"
 * authorisation holders and "C505" documents, or to rebuilding a guarantee, the "C505" item
 * document and the "CGU" holder from the chosen defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class PartyChangedGuaranteeBehaviour : ICdsPartyChangedBehaviour
    {
        /// <summary>
        /// Passed to GetPartyCrmDeclarationDefault when account defaults are looked up.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Null until SetupBehaviour runs. Every method after ManagePartyChanged reads or edits
        /// this object.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IMessageBoxService m_MessageBoxService;

        public PartyChangedGuaranteeBehaviour(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            
            // Declarations whose InternalDeclarationType.Id is in this list are skipped entirely
            // by ManagePartyChanged.
            NotApplicableDeclarationTypeIds = new List<Guid>()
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

        /// <summary>
        /// Must be called before ManagePartyChanged, which dereferences m_ViewObject at once.
        /// </summary>
        public void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;
        }

        /// <summary>
        /// Get-only, but the list itself is mutable, so callers can add or remove ids after
        /// construction.
        /// </summary>
        public IList<Guid> NotApplicableDeclarationTypeIds { get; }

        /// <summary>
        /// Only a change of the Declarant party, or an Undefined party type, gets past the early
        /// returns. Any other party type leaves the guarantee data untouched.
        /// </summary>
        public void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData)
        {
            if (NotApplicableDeclarationTypeIds.Contains(m_ViewObject.InternalDeclarationType.Id))
            {
                return;
            }

            // GUARANTEE & CGU Document Certificate & Authorisation Holder
            if (partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Undefined &&
                partyChangedMetaData.PartyTypeChanged != CdsDeclarationPartyType.Declarant)
            {
                //DEFERMENT is handled by Importer party changed
                return;
            }

            // A party with no associated account yields null defaults, which later count the same
            // as defaults that do not ask for deferment.
            var importerDefaults = m_ViewObject.Importer.AssociatedAccountId != null
                ? partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(CdsDeclarationPartyType.Importer,
                    m_ViewObject.Importer.AssociatedAccountId.Value, m_UnityContainer)
                : null;

            var declarantDefaults = m_ViewObject.Declarant.AssociatedAccountId != null
                ? partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(CdsDeclarationPartyType.Declarant,
                    m_ViewObject.Declarant.AssociatedAccountId.Value, m_UnityContainer)
                : null;

            UpdateGuaranteeRelatedDetailsBasedOnRelatedParty(importerDefaults, declarantDefaults);
        }

        /// <summary>
        /// Three outcomes. With no qualifying party, existing guarantees trigger the removal
        /// prompt. A cancelled party choice (Defaults null) does nothing. Otherwise the chosen
        /// defaults are applied.
        /// </summary>
        private void UpdateGuaranteeRelatedDetailsBasedOnRelatedParty(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarantDefaults)
        {
            var accountInfo = GetPartyToUseToUpdateDeclarationGuaranteeDetails(importerDefaults, declarantDefaults);

            if (accountInfo == null)
            {
                // The prompt appears only when at least one guarantee exists. With none, nothing
                // is removed, and the "CGU" holders and "C505" documents are left as they are.
                if (m_ViewObject.Guarantees.Any() && PromptUserToRemoveExistingGuaranteeRelatedData())
                {
                    RemoveGuaranteeRelatedDetails();
                }

                return;
            }

            if (accountInfo.Defaults != null)
            {
                UpdateDeclarationGuaranteeDetails(accountInfo);
            }
        }

        private AccountInfo GetPartyToUseToUpdateDeclarationGuaranteeDetails(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarantDefaults)
        {
            if (!AccountDefaultsIndicatesUseDefermentOnImportDeclaration(importerDefaults) && AccountDefaultsIndicatesUseDefermentOnImportDeclaration(declarantDefaults))
            {
                return new AccountInfo(declarantDefaults, m_ViewObject.Declarant);
            }

            if (AccountDefaultsIndicatesUseDefermentOnImportDeclaration(importerDefaults) && AccountDefaultsIndicatesUseDefermentOnImportDeclaration(declarantDefaults))
            {
                return GetUserConfirmationForPartyToUse(importerDefaults, declarantDefaults);
            }

            if (!AccountDefaultsIndicatesUseDefermentOnImportDeclaration(importerDefaults))
            {
                return null;
            }

            return new AccountInfo(importerDefaults, m_ViewObject.Importer);
        }

        /// <summary>
        /// Null defaults are treated as not using deferment, so a party without an account never
        /// qualifies.
        /// </summary>
        private static bool AccountDefaultsIndicatesUseDefermentOnImportDeclaration(ICdsCrmDeclarationDefault accountDefault)
        {
            if (accountDefault == null)
            {
                return false;
            }

            return accountDefault.UseDefermentOnImportDeclaration;
        }

        private bool PromptUserToRemoveExistingGuaranteeRelatedData()
        {
            return GetUserChoice(Resources.RemoveGuaranteeDetailsWindowCaption,
                Resources.RemoveGuaranteeDetailsMainInstructions, Resources.RemoveGuaranteeDetailsMessage);
        }

        /// <summary>
        /// Clears every guarantee regardless of type. It also removes holders whose code is "CGU"
        /// and item documents of type "C505", both matched case-insensitively.
        /// </summary>
        private void RemoveGuaranteeRelatedDetails()
        {
            //delete all Guarantees
            foreach (var guaranteeViewObject in m_ViewObject.Guarantees.ToList())
            {
                m_ViewObject.RemoveSubordinate<GuaranteeViewObject, ICdsGuarantee>(guaranteeViewObject);
            }
            //delete Authorisation holder Authorisation n.o CGU
            RemoveAuthorisationHoldersMatchingCode("CGU");

            //delete document type C505
            RemoveDocumentsMatchingType("C505");
        }

        /// <summary>
        /// The ids 100 and 200 only tell the two buttons apart. "Don't remove" is the default
        /// button. Any response other than removeId counts as keep and returns false.
        /// </summary>
        private bool GetUserChoice(string windowTitle, string mainInstructions, string messageText)
        {
            var removeId = 100;
            var dontRemoveId = 200;

            var dialogConfig = new CustomDialogConfig()
            {
                WindowTitle = windowTitle,
                MainInstruction = mainInstructions,
                MessageText = messageText,
                Buttons = new[]
                {
                    new CustomDialogButton(removeId, Resources.RemoveDefermentDetailsButtonCaptionRemove),
                    new CustomDialogButton(dontRemoveId, Resources.RemoveDefermentDetailsButtonCaptionDontRemove),
                },
                DefaultButtonId = dontRemoveId
            };

            var response = m_MessageBoxService.PromptCustom(dialogConfig);

            return response == removeId;
        }

        /// <summary>
        /// Enumerates a ToList snapshot so that removals made inside the loop do not change the
        /// sequence being iterated.
        /// </summary>
        private void RemoveAuthorisationHoldersMatchingCode(string code)
        {
            foreach (var authorisationHolder in m_ViewObject.AuthorisationHolders
                .Where(x => code.Equals(x.Code, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(authorisationHolder);
            }
        }

        /// <summary>
        /// Applied to every declaration item, not only the first. Matching ignores case, so "c505"
        /// is removed as well.
        /// </summary>
        private void RemoveDocumentsMatchingType(string type)
        {
            foreach (var item in m_ViewObject.Items)
            {
                //delete document type associated with Guarantee when not required
                foreach (var documentCertificateAuthorisationReferenceViewObject in item.DocumentCertificateAuthorisationReferences
                    .Where(x => type.Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)).ToList())
                {
                    item.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisationReferenceViewObject);
                }
            }

        }

        /// <summary>
        /// If NoUccGuarantee is false and GuaranteeType is null, empty or whitespace, the user is
        /// asked whether to remove the existing guarantee data instead, and nothing is rebuilt.
        /// </summary>
        private void UpdateDeclarationGuaranteeDetails(AccountInfo accountInfo)
        {
            if (!accountInfo.Defaults.NoUccGuarantee && string.IsNullOrEmpty(accountInfo.Defaults.GuaranteeType?.Trim()))
            {
                if (PromptUserToRemoveExistingGuaranteeRelatedData())
                {
                    RemoveGuaranteeRelatedDetails();
                }

                return;
            }

            // With NoUccGuarantee set, fixed values replace the account's. The type becomes "0",
            // the reference is null, and fixed "not required" strings are used for the other
            // reference and the CGU number.
            var guaranteeType = accountInfo.Defaults.NoUccGuarantee ? "0" : accountInfo.Defaults.GuaranteeType;
            //not required when no ucc guarantee
            var guaranteeReference = accountInfo.Defaults.NoUccGuarantee ? null : accountInfo.Defaults.GuaranteeReference;
            var guaranteeOtherReference = accountInfo.Defaults.NoUccGuarantee ? "GUARANTEENOTREQUIRED" : accountInfo.Defaults.OtherGuaranteeReference;
            // Falls back from GuaranteeReference to OtherGuaranteeReference. For example, with
            // reference "" and other reference "X1" the result is "GBCGUX1". A whitespace-only
            // reference is not empty, so it is kept.
            var cguAuthorisationNumber = accountInfo.Defaults.NoUccGuarantee
                ? "GBCGUGUARANTEENOTREQUIRED"
                : "GBCGU" + GetAuthorisationNumberForParty(accountInfo.Defaults.GuaranteeReference, accountInfo.Defaults.OtherGuaranteeReference);

            //delete existing guarantee of type associated with declaration
            RemoveGuaranteesMatchingType(guaranteeType);

            #region create Guarantee Type
            AddGuaranteeItem(guaranteeType, guaranteeReference, guaranteeOtherReference);
            #endregion

            #region update Document Type

            UpdateDocumentReferenceForGuarantee(cguAuthorisationNumber);

            #endregion

            #region update Authorisation Holder

            // The holder identifier is CguAuthorisationNumber when it is non-empty, otherwise the
            // chosen party's IdentificationNumber.
            UpsertAuthorisationHolderItem("CGU",
                GetAuthorisationNumberForParty(accountInfo.Defaults.CguAuthorisationNumber, accountInfo.Party.IdentificationNumber));

            #endregion

        }

        /// <summary>
        /// The importer button is the default. A response matching neither button returns an
        /// AccountInfo with null Defaults. The caller reads that as a cancel and leaves the
        /// declaration unchanged.
        /// </summary>
        private AccountInfo GetUserConfirmationForPartyToUse(ICdsCrmDeclarationDefault importerDefaults, ICdsCrmDeclarationDefault declarantDefaults)
        {
            var importerId = 100;
            var declarantId = 200;

            var dialogResponse = m_MessageBoxService.PromptCustom(new CustomDialogConfig()
            {
                WindowTitle = Resources.UpdateGuaranteeDetailsWindowCaption,
                MainInstruction = Resources.UpdateGuaranteeDetailsMainInstructions,
                MessageText = Resources.UpdateGuaranteeDetailsMainInstructions,
                Buttons = new[]
                {
                    new CustomDialogButton(importerId, Resources.UpdateDefermentDetailsButtonCaptionImporter),
                    new CustomDialogButton(declarantId, Resources.UpdateDefermentDetailsButtonCaptionDeclarant)
                },
                DefaultButtonId = importerId
            });

            if (dialogResponse == importerId)
            {
                return new AccountInfo(importerDefaults, m_ViewObject.Importer);
            }

            if (dialogResponse == declarantId)
            {
                return new AccountInfo(declarantDefaults, m_ViewObject.Declarant);
            }

            return new AccountInfo(null, null); //UserCancelled
        }

        /// <summary>
        /// Picks the first argument unless it is null or empty, in which case the second is
        /// returned, even if that is null too.
        /// </summary>
        private string GetAuthorisationNumberForParty(string dpoAuthorisationNumber, string eori)
        {
            return string.IsNullOrEmpty(dpoAuthorisationNumber) ? eori : dpoAuthorisationNumber;
        }

        /// <summary>
        /// Matching ignores case. The ToList snapshot keeps the removals from affecting the loop.
        /// </summary>
        private void RemoveGuaranteesMatchingType(string type)
        {
            foreach (var guaranteeViewObject in m_ViewObject.Guarantees
                .Where(x => type.Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<GuaranteeViewObject, ICdsGuarantee>(guaranteeViewObject);
            }
        }

        /// <summary>
        /// Builds a new domain entity, fills its three fields and adds it to the declaration
        /// through AddSubordinate.
        /// </summary>
        private void AddGuaranteeItem(string type, string reference, string otherGuaranteeReference)
        {
            var guaranteeEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();
            guaranteeEntity.Type = type;
            guaranteeEntity.Reference = reference;
            guaranteeEntity.OtherReference = otherGuaranteeReference;
            m_ViewObject.AddSubordinate<GuaranteeViewObject, ICdsGuarantee>(guaranteeEntity);
        }

        /// <summary>
        /// Every item that already has a "C505" document gets it updated. A new one is created, on
        /// the first item only, when no item has one. The "C505" match here is case-sensitive.
        /// </summary>
        private void UpdateDocumentReferenceForGuarantee(string documentReference)
        {
            var cdsDeclarationItemViewObjects = m_ViewObject.Items.Where(x => x.DocumentCertificateAuthorisationReferences.Any(y => "C505".Equals(y.Type))).ToList();

            foreach (var item in cdsDeclarationItemViewObjects)
            {
                UpdateDocumentsAndCertificates(item, "C505", "CC", documentReference);
            }

            //add new document type only to a single item
            if (!cdsDeclarationItemViewObjects.Any())
            {
                CreateNewDocumentCertificate(m_ViewObject.Items[0], "C505", "CC", documentReference);
            }
        }

        /// <summary>
        /// The code is matched exactly with ==. The first matching holder has its Identifier
        /// overwritten. Otherwise a new holder is created and added.
        /// </summary>
        private void UpsertAuthorisationHolderItem(string code, string authorisationReference)
        {
            var authorisationHolderViewObject =
                m_ViewObject.AuthorisationHolders.FirstOrDefault(x => x.Code == code);

            if (authorisationHolderViewObject != null)
            {
                authorisationHolderViewObject.Identifier = authorisationReference;
            }
            else
            {
                m_ViewObject.AddSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(CreateAuthorisationHolder(code, authorisationReference));
            }
        }

        /// <summary>
        /// Only the first document of the given type on the item is changed. Status and Identifier
        /// are set on both the view object and its WrappedEntity, so the two agree.
        /// </summary>
        private void UpdateDocumentsAndCertificates(CdsDeclarationItemViewObject item, string documentType, string documentStatus, string reference)
        {
            var toReplace = item.DocumentCertificateAuthorisationReferences.FirstOrDefault(x => documentType.Equals(x.Type));
            if (toReplace == null)
            {
                return;
            }

            toReplace.Status = documentStatus;
            toReplace.Identifier = reference;
            toReplace.WrappedEntity.Status = documentStatus;
            toReplace.WrappedEntity.Identifier = reference;
        }

        #region createEntities
        /// <summary>
        /// Returns the new entity unattached; UpsertAuthorisationHolderItem adds it to the
        /// declaration.
        /// </summary>
        private ICdsAuthorisationHolder CreateAuthorisationHolder(string code, string identifier)
        {
            var authorisationHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            authorisationHolder.Code = code;
            authorisationHolder.Identifier = identifier;
            return authorisationHolder;
        }

        /// <summary>
        /// Unlike UpdateDocumentsAndCertificates, this writes only the new entity and hands it to
        /// the item through AddSubordinate.
        /// </summary>
        private void CreateNewDocumentCertificate(CdsDeclarationItemViewObject item, string documentType, string documentStatus, string reference)
        {
            var documentCertificateReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            documentCertificateReference.Type = documentType;
            documentCertificateReference.Status = documentStatus;
            documentCertificateReference.Identifier = reference;

            item.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateReference);
        }
        #endregion

        /// <summary>
        /// Pairs the chosen account defaults with the party view object they came from. Both are
        /// null when the user made no choice.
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
