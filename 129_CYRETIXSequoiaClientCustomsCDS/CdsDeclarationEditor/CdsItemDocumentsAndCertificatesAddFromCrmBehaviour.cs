/*
 * Lets the user pick document, certificate and authorisation references held in CRM for the
 * declaration's parties, and adds them to the currently selected item. The command handler first
 * builds a list of party accounts without duplicates from the header and the current item. It then
 * opens a modal selection dialog set to import or export direction. On Yes, it copies each chosen
 * CRM record into a new declaration reference entity placed under the current item. Setup must
 * supply the view object before the command runs, because the handler reads it without a null
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentsSelection;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsItemDocumentsAndCertificatesAddFromCrmBehaviour : ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Assigned only by Setup. A null argument leaves the previously stored view object in
        /// place.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        public ICommand AddFromCrmCommand { get; private set; }

        public CdsItemDocumentsAndCertificatesAddFromCrmBehaviour(
            IDomainEntitiesProvider domainEntitiesProvider, 
            IDelegateCommandFactory delegateCommandFactory, 
            IModalDialogService modalDialogService, 
            IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;

            // The command is created once per instance. Its object parameter is passed to the
            // handler but never read.
            AddFromCrmCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddFromCrmCommandHandler);
        }

        public void Setup(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
            {
                return;
            }

            m_ViewObject = viewObject;
        }

        /// <summary>
        /// Runs in this order: collect the party accounts, resolve a new presenter from the
        /// container, set it up with those accounts and the shipment direction, show it modally,
        /// and then map the selection.
        /// </summary>
        private void AddFromCrmCommandHandler(object obj)
        {
            var documentSelectionInfo = BuildDocumentSelectionInfo();
            var documentSelectionPresenter = m_UnityContainer.Resolve<ICrmDocumentSelectionPresenter>();
            // The direction comes from the internal declaration type's Id. Any type that is not an
            // import type is treated as export.
            var isDirectionOfShipmentImport = m_ViewObject.InternalDeclarationType.Id.IsDeclarationImportType();
            documentSelectionPresenter.SetupPresenter(documentSelectionInfo, isDirectionOfShipmentImport ? DirectionOfShipmentEnum.Import : DirectionOfShipmentEnum.Export);
            object result;
            // Any dialog result other than Yes ends the command without changing the item.
            if (m_ModalDialogService.ShowDialog(documentSelectionPresenter, out result) != MessageDialogResult.Yes)
            {
                return;
            }

            // The result is cast to the expected list type. If it is of another type, null or
            // empty, nothing is added.
            var selectedDocuments = result as IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>;
            if (selectedDocuments != null && selectedDocuments.Any())
            {
                MapResultsToItem(selectedDocuments);
            }
        }

        private void MapResultsToItem(IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> crmDocuments)
        {
            // The current item is read again here, after the dialog closes. If no item is current,
            // the selection is discarded.
            var currentItem = m_ViewObject.ItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (currentItem == null)
            {
                return;
            }

            foreach (var crmDocument in crmDocuments)
            {
                // A fresh entity is created for each selected CRM document, so selecting the same
                // document twice adds two references.
                var documentCertificateAuthorisation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();

                // ValueInjecter's default InjectFrom copies the properties whose names and types
                // match between the CRM record and the new entity.
                documentCertificateAuthorisation.InjectFrom(crmDocument);
                // Set after the injection so that the CRM Reference always ends up as the
                // Identifier, whatever the injection copied.
                documentCertificateAuthorisation.Identifier = crmDocument.Reference;
                
                // The entity is attached under the current item through its
                // DocumentCertificateAuthorisationReferenceViewObject wrapper type.
                currentItem.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisation);
            }
        }

        /// <summary>
        /// Header parties are checked in a fixed order, followed by the current item's parties. The
        /// first party that uses an account supplies that account's label. For example, if the
        /// Importer and the Declarant share account A, the list holds one entry for A labelled
        /// "Importer". An item Buyer with a different account from the header Buyer adds a second
        /// "Buyer" entry.
        /// </summary>
        private IList<ICrmDocumentSelectionInfo> BuildDocumentSelectionInfo()
        {
            var documentSelectionInfo = new List<ICrmDocumentSelectionInfo>();
            // The null-conditional skips a party that is absent or has no associated account. Each
            // check reads the list built so far, so the order of these blocks decides the labels.
            if (m_ViewObject.Importer?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Importer, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Importer.AssociatedAccountId.Value, "Importer"));
            }
            if (m_ViewObject.Exporter?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Exporter, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Exporter.AssociatedAccountId.Value, "Exporter"));
            }
            if (m_ViewObject.Declarant?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Declarant, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Declarant.AssociatedAccountId.Value, "Declarant"));
            }
            if (m_ViewObject.Buyer?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Buyer, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Buyer.AssociatedAccountId.Value, "Buyer"));
            }
            if (m_ViewObject.Seller?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Seller, documentSelectionInfo))
            { 
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Seller.AssociatedAccountId.Value, "Seller"));
            }
            if (m_ViewObject.Representative?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Representative, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Representative.AssociatedAccountId.Value, "Representative"));
            }
            if (m_ViewObject.Consignee?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Consignee, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Consignee.AssociatedAccountId.Value, "Consignee"));
            }
            if (m_ViewObject.Carrier?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Carrier, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Carrier.AssociatedAccountId.Value, "Carrier"));
            }
            if (m_ViewObject.Consignor?.AssociatedAccountId != null && this.ShouldUsePartyForDocumentLookup(m_ViewObject.Consignor, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(m_ViewObject.Consignor.AssociatedAccountId.Value, "Consignor"));
            }

            //Item values
            var currentItem = m_ViewObject.ItemsBindingSource.Current as CdsDeclarationItemViewObject;
            // With no current item, only header parties are offered.
            if (currentItem == null)
            {
                return documentSelectionInfo;
            }
            // Item-level parties are compared against header parties too, so an account already
            // offered from the header is not repeated.
            if (currentItem.Buyer?.AssociatedAccountId != null && ShouldUsePartyForDocumentLookup(currentItem.Buyer, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(currentItem.Buyer.AssociatedAccountId.Value, "Buyer"));
            }
            if (currentItem.Seller?.AssociatedAccountId != null && ShouldUsePartyForDocumentLookup(currentItem.Seller, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(currentItem.Seller.AssociatedAccountId.Value, "Seller"));
            }
            if (currentItem.Exporter?.AssociatedAccountId != null && ShouldUsePartyForDocumentLookup(currentItem.Exporter, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(currentItem.Exporter.AssociatedAccountId.Value, "Exporter"));
            }
            if (currentItem.Consignor?.AssociatedAccountId != null && ShouldUsePartyForDocumentLookup(currentItem.Consignor, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(currentItem.Consignor.AssociatedAccountId.Value, "Consignor"));
            }
            if (currentItem.Consignee?.AssociatedAccountId != null && ShouldUsePartyForDocumentLookup(currentItem.Consignee, documentSelectionInfo))
            {
                documentSelectionInfo.Add(ConstructDocumentSelectionInfo(currentItem.Consignee.AssociatedAccountId.Value, "Consignee"));
            }
            return documentSelectionInfo;
        }

        /// <summary>
        /// Returns true only for a party whose account is set and not yet in the list. Duplicates
        /// are found by comparing the account id with each entry's CrmAccountIdentifier.Id.
        /// </summary>
        private bool ShouldUsePartyForDocumentLookup(
            CdsDeclarationPartyViewObject partyToConsider, 
            IList<ICrmDocumentSelectionInfo> documentSelectionInfo)
        {
            if (!partyToConsider.AssociatedAccountId.HasValue)
            {
                return false;
            }
            if (documentSelectionInfo.Any(x => x.CrmAccountIdentifier.Id == partyToConsider.AssociatedAccountId.Value))
            {
                //Already added
                return false;
            }
            return true;
        }

        private ICrmDocumentSelectionInfo ConstructDocumentSelectionInfo(Guid accountId, string partyType)
        {
            // Wraps the raw account Guid as an IAccount entity identifier and pairs it with the
            // party label shown in the selection.
            return new CrmDocumentSelectionInfo(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId), 
                partyType);
        }
    }
}
