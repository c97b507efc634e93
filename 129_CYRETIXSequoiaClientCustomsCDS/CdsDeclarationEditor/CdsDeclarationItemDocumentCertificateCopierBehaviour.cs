/*
 * Copies one document, certificate or authorisation reference, picked in the editor, onto every
 * other item of the declaration that has no entry of the same Type, once the user confirms. Setup
 * must run before the command fires, because the handler reads the declaration stored there. The
 * command receives the selection as a list and takes its first entry. It then finds the items that
 * lack that Type and prompts once. Finally it builds a new domain entity for each target item and
 * attaches it through AddSubordinate.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationItemDocumentCertificateCopierBehaviour : ICdsDeclarationItemDocumentCertificateCopierBehaviour
    {
        /* PROPERTIES */

        public ICommand CopyDocumentCertificateCommand
        {
            get;
            private set;
        }

        /* INSTANCE PRIVATE FIELDS */

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private CdsDeclarationViewObject m_ViewObject;


        /* CONSTRUCTORS */

        public CdsDeclarationItemDocumentCertificateCopierBehaviour(IDelegateCommandFactory delegateCommandFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            // The command passes its parameter straight to the handler, which expects an
            // IList<object> of selected entries; any other parameter type fails the cast there.
            CopyDocumentCertificateCommand = delegateCommandFactory.CreateDelegateCommand<object>(CopyDocumentCertificateCommandHandler);
        }

        /* PUBLIC INSTANCE METHODS */

        public void Setup(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        /* PRIVATE INSTANCE METHODS */

        private void CopyDocumentCertificateCommandHandler(object obj)
        {
            // Only the first selected entry is copied; an empty selection yields null and the
            // handler stops without prompting.
            DocumentCertificateAuthorisationReferenceViewObject documentCertificateViewObject = (DocumentCertificateAuthorisationReferenceViewObject)((IList<object>)obj).FirstOrDefault();
            if (documentCertificateViewObject == null)
            {
                return;
            }

            // An item is a target only when none of its entries has this Type, so any item already
            // holding one is left alone and running the command again adds no second entry of that
            // Type.
            List<CdsDeclarationItemViewObject> otherDeclarationItems = m_ViewObject.Items.Where(item => item.DocumentCertificateAuthorisationReferences.All(doc => doc.Type != documentCertificateViewObject.Type)).ToList();
            // With no target items the user is not asked at all.
            if (!otherDeclarationItems.Any())
            {
                return;
            }

            if (!UserConfirmsUpdate(Resources.CopyDocumentsAndCertificatesMessageBoxCaption, Resources.CopyDocumentsAndCertificatesMessageBoxTitle))
            {
                return;
            }

            foreach (CdsDeclarationItemViewObject otherItem in otherDeclarationItems)
            {
                // A separate entity is created for each target so items never share one reference
                // object; the eight values below are copied field by field from the selected
                // entry.
                ICdsDocumentCertificateAuthorisationReference documentCertificateAuthorisationReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                documentCertificateAuthorisationReference.Identifier = documentCertificateViewObject.Identifier;
                documentCertificateAuthorisationReference.Status = documentCertificateViewObject.Status;
                documentCertificateAuthorisationReference.ValidityDate = documentCertificateViewObject.ValidityDate;
                documentCertificateAuthorisationReference.Quantity = documentCertificateViewObject.Quantity;
                documentCertificateAuthorisationReference.Reason = documentCertificateViewObject.Reason;
                documentCertificateAuthorisationReference.Type = documentCertificateViewObject.Type;
                documentCertificateAuthorisationReference.Unit = documentCertificateViewObject.Unit;
                documentCertificateAuthorisationReference.IssuingAuthority = documentCertificateViewObject.IssuingAuthority;

                otherItem.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentCertificateAuthorisationReference);
            }
        }

        /// <summary>
        /// Returns true only when the dialog result is 501, the id given to the Copy to All button;
        /// Cancel (502) or any other result counts as a refusal.
        /// </summary>
        private bool UserConfirmsUpdate(string title, string instruction, string messageText = null)
        {
            bool confirmUpdateAllItems = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = title,
                MainInstruction = instruction,
                MessageText = messageText,
                Buttons = new[] { new CustomDialogButton(501, "Copy to All"), new CustomDialogButton(502, "Cancel") },
                UseCommandButtons = true
            }) == 501;

            return confirmUpdateAllItems;
        }
    }
}
