/*
 * Watches an import declaration's first and second deferment numbers and, when a previously set
 * number is changed or cleared, removes the C506 document references and DPO authorisation holders
 * tied to the old number. Manage takes a snapshot of both numbers and subscribes to the view
 * object's PropertyChanged. Each change event is compared against that snapshot, which is
 * refreshed after handling, and TearDown detaches the handler. To find which party owned the old
 * deferment, the code loads CRM declaration defaults for the importer, declarant and
 * representative. When no party's default deferment matches, it asks the user through a dialog.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    /// <summary>
    /// Implementing deferment manager contract in fetching associated deferment details for CDS Declarations.
    /// </summary>
    public class DefermentManager: IDefermentManager
    {
        #region CLASS FIELDS

        /// <summary>
        /// Static logger shared by all instances, created for the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The declaration being watched, set by Manage and read by every handler. The handlers
        /// only run after Manage has accepted a non-null, non-export declaration and subscribed to
        /// it.
        /// </summary>
        private  CdsDeclarationViewObject m_CdsDeclarationViewObject;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Last seen first deferment number. PropertyChanged carries no old value, so handlers use
        /// this snapshot to know which deferment was removed. It is refreshed after each
        /// FirstDefermentNumber event.
        /// </summary>
        private string m_CurrentFirstDeferment;
        /// <summary>
        /// Last seen second deferment number, kept the same way as the first and read by the
        /// second-deferment handler as the removed value.
        /// </summary>
        private string m_CurrentSecondDeferment;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Maps a party type name (Importer, Declarant or Representative) to that party's CRM
        /// defaults. It is rebuilt empty on every property change and filled only while a deferment
        /// change is being handled.
        /// </summary>
        private Dictionary<string, AccountInfo> m_AssociatedParties;

        #endregion CLASS FIELDS

        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="DefermentManager" /> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="messageBoxService">The message box service.</param>
        public DefermentManager(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            // The client is obtained once here and reused for every CRM defaults lookup.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        #endregion CONSTRUCTOR

        #region IDefermentManager Members

        /// <summary>
        /// Manages the specified CDS declaration view object.
        /// </summary>
        /// <param name="cdsDeclarationViewObject">The CDS declaration view object.</param>
        public void Manage(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            // A null view object or an export declaration is ignored: no snapshot is taken and no
            // handler is attached, so later edits trigger nothing.
            if (cdsDeclarationViewObject == null || CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclarationViewObject.InternalDeclarationType.Id))
            {
                return;
            }
            // The snapshot is taken before subscribing, so the first change event is compared
            // against the values the declaration had when it was handed over.
            m_CurrentFirstDeferment = cdsDeclarationViewObject.FirstDefermentNumber;
            m_CurrentSecondDeferment = cdsDeclarationViewObject.SecondDefermentNumber;
            m_CdsDeclarationViewObject = cdsDeclarationViewObject;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }
       
        /// <summary>
        /// Handlings the on property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Discards parties gathered by an earlier event, so a lookup never uses stale CRM
            // defaults.
            m_AssociatedParties = new Dictionary<string, AccountInfo>();
            // Each event names a single property, so at most one of the two handlers runs per
            // event.
            if (QualifiedToHandleFirstDefermentChanged(args))
            {
                HandleFirstDefermentChanged();
            }
            else if (QualifiedToHandleSecondDefermentChanged(args))
            {
                HandleSecondDefermentChanged();
            }
            // Runs after handling, so the handlers still see the old number in the snapshot while
            // the view object already holds the new one.
            UpdateCurrentDefermentChanged(args);
        }

        /// <summary>
        /// Updates the current deferment changed.
        /// </summary>
        /// <param name="args">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void UpdateCurrentDefermentChanged(PropertyChangedEventArgs args)
        {   
            // Events for any other property leave both snapshots unchanged.
            switch (args.PropertyName)
            {
                case "FirstDefermentNumber":
                    m_CurrentFirstDeferment = m_CdsDeclarationViewObject.FirstDefermentNumber;
                    Logger.Debug(x => x.Message("Updating current first deferment changed to :[{0}] ", m_CdsDeclarationViewObject.FirstDefermentNumber));
                    break;
                case "SecondDefermentNumber":
                    m_CurrentSecondDeferment = m_CdsDeclarationViewObject.SecondDefermentNumber;
                    Logger.Debug(x => x.Message("Updating current second deferment changed to :[{0}] ", m_CdsDeclarationViewObject.SecondDefermentNumber));
                    break;
            } 
        }

        /// <summary>
        /// Determines whether a change of the first deferment has to be handled.
        /// </summary>
        /// <param name="args">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private bool QualifiedToHandleFirstDefermentChanged(PropertyChangedEventArgs args)
        {
            // A change is handled only when the old value was non-empty and differs from the new
            // one. For example, "" to "123" is ignored, while "123" to "" or "123" to "456" is
            // handled. Setting the same value again does nothing.
            return args.PropertyName == "FirstDefermentNumber" && !string.IsNullOrEmpty(m_CurrentFirstDeferment) && m_CdsDeclarationViewObject.FirstDefermentNumber != m_CurrentFirstDeferment;
        }

        /// <summary>
        /// Same rule as the first-deferment check, applied to SecondDefermentNumber and its
        /// snapshot.
        /// </summary>
        private bool QualifiedToHandleSecondDefermentChanged(PropertyChangedEventArgs args)
        {
            return args.PropertyName == "SecondDefermentNumber" && !string.IsNullOrEmpty(m_CurrentSecondDeferment) && m_CdsDeclarationViewObject.SecondDefermentNumber != m_CurrentSecondDeferment;
        }

        /// <summary>
        /// Handles the first deferment changed.
        /// </summary>
        private void HandleFirstDefermentChanged()
        {
            // With no second deferment left, every DPO holder and every C506 reference is removed,
            // instead of only those matching the old number.
            if (string.IsNullOrEmpty(m_CdsDeclarationViewObject.SecondDefermentNumber))
            {
                RemoveAllDefermentRelatedValues();
                return;
            }

            // C506 references go first. GetAssociatedPartiesDefaults must run before
            // HandleDpoAuthorisationHolders, because the DPO step reads m_AssociatedParties.
            RemoveC506DocumentsMatchingDefermentRemoved(m_CurrentFirstDeferment);
            GetAssociatedPartiesDefaults();
            HandleDpoAuthorisationHolders(m_CurrentFirstDeferment);
        }

        /// <summary>
        /// Unlike the first-deferment path, there is no check on the other deferment being empty.
        /// Only the items tied to the old second number are removed.
        /// </summary>
        private void HandleSecondDefermentChanged()
        {
            RemoveC506DocumentsMatchingDefermentRemoved(m_CurrentSecondDeferment);
            GetAssociatedPartiesDefaults();
            HandleDpoAuthorisationHolders(m_CurrentSecondDeferment);
            // UpdateCurrentDefermentChanged sets this field to the same value again right after
            // this method returns.
            m_CurrentSecondDeferment = m_CdsDeclarationViewObject.SecondDefermentNumber;
        }

        /// <summary>
        /// Prefers an automatic match: the party whose CRM default deferment equals the removed
        /// number. The user is asked only when no party matches.
        /// </summary>
        private void HandleDpoAuthorisationHolders(string currentDefermentRemoved)
        {
          var defaults = GetPartyDefaultsMatchingRemovedDeferment(currentDefermentRemoved);
          if (defaults != null)
          {
              RemoveDpoAuthorisationHoldersMatchingDefermentRemoved(defaults);
              return;
          }
          // No party's CRM default deferment matched, so the choice falls to the user.
          ProcessAuthorisationHoldersNotMatchingRemovedDeferment();
        }

        private void ProcessAuthorisationHoldersNotMatchingRemovedDeferment()
        {
            // Null when the user cancels, or when the chosen party has no entry in
            // m_AssociatedParties.
            var partyDefaults =  GetPartyToRemoveAssociatedDpoAuthorisation();
            if (partyDefaults != null)
            {
                RemoveDpoAuthorisationHoldersMatchingDefermentRemoved(partyDefaults);
            }
            // Runs whether or not anything was removed, so any DPO holder still left brings up an
            // alert asking the user to check the holders by hand.
            HandleDefermentRemovedUnmatchedDpoRecords();
        }

        private void HandleDefermentRemovedUnmatchedDpoRecords()
        {
            // The DPO code is compared ignoring case, as in the other DPO filters.
            if (m_CdsDeclarationViewObject.AuthorisationHolders.Any(x => "DPO".Equals(x.Code, StringComparison.OrdinalIgnoreCase)))
            {
                m_MessageBoxService.Alert(Resources.DefermentManagerDialogTitle, Resources.DefermentManagerDanMissmatchDialogInstructions, string.Empty);
            }
        }

        private AccountInfo GetPartyToRemoveAssociatedDpoAuthorisation()
        {
            var userChoice = GetUserChoice();
            AccountInfo partyInfo;
            // Keys are the party type names used by the Capture methods. A chosen party with no
            // associated account, no defaults or a failed lookup has no entry, which yields null.
            if (string.IsNullOrEmpty(userChoice) || !m_AssociatedParties.TryGetValue(userChoice, out partyInfo))
            {
                return null;
            }
            return partyInfo;
        }

        private void RemoveDpoAuthorisationHoldersMatchingDefermentRemoved(AccountInfo partyInfo)
        {
            Logger.Debug(x=>x.Message("Removing DPO Authorisation Holders related to party with TIN :[{0}].", partyInfo.Eori));
            // A holder is removed when its code is DPO and its identifier equals the party's Eori
            // or its DPO authorisation number. Each test is skipped when that value is empty.
            // Because && binds tighter than ||, either identifier match is enough. ToList copies
            // the matches before removal changes the collection.
            foreach (var authorisationHolder in m_CdsDeclarationViewObject.AuthorisationHolders.Where(x=>"DPO".Equals(x.Code, StringComparison.OrdinalIgnoreCase) && (!String.IsNullOrEmpty(partyInfo.Eori) && partyInfo.Eori.Equals(x.Identifier) || !String.IsNullOrEmpty(partyInfo.DpoAuthorisationHolder) && partyInfo.DpoAuthorisationHolder.Equals(x.Identifier))).ToList())
            {
                Logger.Debug(x=>x.Message("Removing DPO Authorisation Holders related to party with TIN :[{0}].",partyInfo.Eori));
                m_CdsDeclarationViewObject.RemoveSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(authorisationHolder);
            }
        }

        private AccountInfo GetPartyDefaultsMatchingRemovedDeferment(string currentDefermentRemoved)
        {
            Logger.Debug(x => x.Message("Getting details of party defaults matching deferment changed :[{0}] ", currentDefermentRemoved));
            // FirstOrDefault on a dictionary yields a default KeyValuePair when nothing matches,
            // and its Value is null. With several matches, the first in enumeration order wins.
            return m_AssociatedParties.FirstOrDefault(x => x.Value.Deferment == currentDefermentRemoved).Value;
        }

        private void GetAssociatedPartiesDefaults()
        {
            // Each party is captured at most once per event, so Add never meets a duplicate key in
            // the freshly built dictionary.
            CaptureImporterDefaults();
            CaptureDeclarantDefaults();
            CaptureRepresentativeDefaults();
        }

        private void CaptureRepresentativeDefaults()
        {
            // A party without an associated CRM account is skipped, so it can neither be matched
            // nor picked from the dialog.
            if (m_CdsDeclarationViewObject.Representative.AssociatedAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("Retrieving CRM Account defaults for Representative with Associated Account ID:[{0}] ", m_CdsDeclarationViewObject.Representative.AssociatedAccountId.Value));
                // The party's identification number is stored as its Eori, which is later compared
                // with the authorisation holder identifiers.
                var account = GetAssociatedPartyDefaults(m_CdsDeclarationViewObject.Representative.AssociatedAccountId.Value, m_CdsDeclarationViewObject.Representative.IdentificationNumber);
                if (account != null)
                {
                    m_AssociatedParties.Add(CdsDeclarationPartyType.Representative.ToString(), account);
                }
            }
        }

        private void CaptureDeclarantDefaults()
        {
            if (m_CdsDeclarationViewObject.Declarant.AssociatedAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("Retrieving CRM Account defaults for Declarant with Associated Account ID:[{0}] ", m_CdsDeclarationViewObject.Declarant.AssociatedAccountId.Value));
                var account = GetAssociatedPartyDefaults(m_CdsDeclarationViewObject.Declarant.AssociatedAccountId.Value, m_CdsDeclarationViewObject.Declarant.IdentificationNumber);
                if (account != null)
                {
                    m_AssociatedParties.Add(CdsDeclarationPartyType.Declarant.ToString(), account);
                }
            }
        }

        private void CaptureImporterDefaults()
        {
            if (m_CdsDeclarationViewObject.Importer.AssociatedAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("Retrieving CRM Account defaults for Importer with Associated Account ID:[{0}] ", m_CdsDeclarationViewObject.Importer.AssociatedAccountId.Value));
                var account = GetAssociatedPartyDefaults(m_CdsDeclarationViewObject.Importer.AssociatedAccountId.Value, m_CdsDeclarationViewObject.Importer.IdentificationNumber);
                if (account != null)
                {
                    m_AssociatedParties.Add(CdsDeclarationPartyType.Importer.ToString(), account);
                }
            }
        }

        /// <summary>
        /// Combines the declaration's identification number with the CRM default deferment number
        /// and DPO authorisation number into one AccountInfo.
        /// </summary>
        private AccountInfo GetAssociatedPartyDefaults(Guid associatedAccountId, string eori)
        {
            try
            {
                var defaults = m_CdsDeclarationServiceClient.GetCrmDeclarationDefault(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(associatedAccountId));
                if (defaults != null)
                {
                    return new AccountInfo { Eori = eori, Deferment = defaults.DefermentNumber, DpoAuthorisationHolder = defaults.DpoAuthorisationNumber };
                }
                // No CRM defaults for the account means the party is left out of
                // m_AssociatedParties.
                return null;
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged and gives null, so the handling continues without
                // that party.
                Logger.Error(x => x.Message("An unexpected exception occured when getting the CRM Declaration Defaults").Exception(ex));
                return null;
            }
        }
        
        /// <summary>
        /// Removes the C506 documents matching deferment removed.
        /// </summary>
        /// <param name="currentDeferment">The current deferment.</param>
        private void RemoveC506DocumentsMatchingDefermentRemoved(string currentDeferment)
        {

            Logger.Debug(x => x.Message("Removing C506 Documents Certificates associated with the deferment changed :[{0}]", currentDeferment));
            foreach (CdsDeclarationItemViewObject itemViewObject in m_CdsDeclarationViewObject.Items)
            {
                // The identifier must equal "GBDPO" followed by the old deferment exactly, with
                // case-sensitive comparison; for example, deferment "1234567" matches
                // "GBDPO1234567". The type is compared ignoring case.
                var documentCertificateAuthorisationReferenceViewObjecstts = itemViewObject.DocumentCertificateAuthorisationReferences.Where(x => "C506".Equals(x.Type, StringComparison.OrdinalIgnoreCase) && string.Format("GBDPO{0}", currentDeferment).Equals(x.Identifier));
                // ToList copies the matches first, so removing from the item's collection does not
                // break the enumeration.
                foreach (DocumentCertificateAuthorisationReferenceViewObject documentCertificateAuthorisationReferenceViewObject in documentCertificateAuthorisationReferenceViewObjecstts.ToList())
                {
                    itemViewObject.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisationReferenceViewObject);
                }
            }
        }

        /// <summary>
        /// Called only when the first deferment changed and no second deferment is set.
        /// </summary>
        private void RemoveAllDefermentRelatedValues()
        {
            RemoveAllDpoAuthorisationHolders();
            RemoveAllC506Documents();
        }
        private void RemoveAllC506Documents()
        {
            Logger.Debug(x => x.Message("Removing C506 Documents Certificates associated with the first deferment changed :[{0}]", m_CurrentFirstDeferment));
            foreach (CdsDeclarationItemViewObject itemViewObject in m_CdsDeclarationViewObject.Items)
            {
                // Selects every C506 reference on every item, whatever its identifier.
                var c506ToBeRemoved = itemViewObject.DocumentCertificateAuthorisationReferences.Where(x => "C506".Equals(x.Type, StringComparison.OrdinalIgnoreCase));
                foreach (DocumentCertificateAuthorisationReferenceViewObject documentCertificateAuthorisationReferenceViewObject in c506ToBeRemoved.ToList())
                {
                    itemViewObject.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisationReferenceViewObject);
                }
            }

        }
        
        private void RemoveAllDpoAuthorisationHolders()
        {
            Logger.Debug(x=>x.Message("Removing DPO Authorisation Holders associated with the first deferment changed :[{0}]", m_CurrentFirstDeferment));
            // Selects every DPO holder, whatever its identifier, and ToList below copies them
            // before removal.
            var dpoToBeRemoved = m_CdsDeclarationViewObject.AuthorisationHolders.Where(x => "DPO".Equals(x.Code, StringComparison.OrdinalIgnoreCase));
            foreach (var authorisationHolder in dpoToBeRemoved.ToList())
            {
                m_CdsDeclarationViewObject.RemoveSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(authorisationHolder);
            }
        }

        /// <summary>
        /// Asks which party held the removed deferment, with Declarant as the default button.
        /// </summary>
        private string GetUserChoice()
        {
            // Button ids that the switch below maps back to party type names. These names equal
            // the m_AssociatedParties keys because both use the enum's ToString.
            var partyTypeImporter = 100;
            var partyTypeDeclarant = 200;
            var partyTypeRepresentative = 300;
            var selectedButton = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.DefermentManagerDialogTitle,
                MainInstruction = Resources.DefermentManagerDialogMainInstructions,
                Buttons = new[] { 
                                new CustomDialogButton(partyTypeImporter, CdsDeclarationPartyType.Importer.ToString()), 
                                new CustomDialogButton(partyTypeDeclarant, CdsDeclarationPartyType.Declarant.ToString()),
                                new CustomDialogButton(partyTypeRepresentative, CdsDeclarationPartyType.Representative.ToString()), 
                                new CustomDialogButton(0, "Cancel") 
                                },
                DefaultButtonId = partyTypeDeclarant
            });

            // Any id other than 100, 200 or 300, including 0 for Cancel, falls through to null.
            switch (selectedButton)
            {
                case 100: return CdsDeclarationPartyType.Importer.ToString();
                case 200: return CdsDeclarationPartyType.Declarant.ToString();
                case 300: return CdsDeclarationPartyType.Representative.ToString();
            }
            return null;
        }

        /// <summary>
        /// Tears down this instance.
        /// </summary>
        public void TearDown()
        {
            // Nothing to detach if Manage never accepted a declaration.
            if (m_CdsDeclarationViewObject == null)
            {
                return;
            }
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
        }

        #endregion IDefermentManager Members

        /// <summary>
        /// One party's data for matching: Eori comes from the declaration, Deferment and
        /// DpoAuthorisationHolder from the CRM defaults.
        /// </summary>
        private class AccountInfo
        {
            public string Eori { get; set; }

            public string DpoAuthorisationHolder { get; set; }

            public string Deferment { get; set; }
        }
    }
}
