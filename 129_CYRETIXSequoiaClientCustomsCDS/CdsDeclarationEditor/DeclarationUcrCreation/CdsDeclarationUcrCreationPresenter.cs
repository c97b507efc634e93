/*
 * Builds a declaration UCR string for a modal dialog from the reference type chosen in the dialog
 * and from data on the declaration being edited. The constructor creates the dialog's own view
 * object, hands it to the view and wires AcceptChangesCommand. Setup must supply the declaration
 * before accepting or calling GetDialogOutput, because validation and formatting both read it.
 * Accepting runs four checks in a fixed order; the first failure shows an alert and stops.
 * Otherwise it executes AcceptCommand, which the host must assign, and GetDialogOutput then
 * formats the UCR.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public class CdsDeclarationUcrCreationPresenter : ICdsDeclarationUcrCreationPresenter, IModalDialogPresenter
    {
        private readonly ICdsDeclarationUcrCreationView m_View;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Set only by Setup and null until then, so any validation or formatting before Setup
        /// fails on a null reference.
        /// </summary>
        private CdsDeclarationViewObject m_CdsDeclarationViewObject;
        private readonly CdsDeclarationUcrCreationViewObject m_ViewObject;
        /// <summary>
        /// Overwritten by each FormatDucr call. If the selected type is not 0, 1 or 2, no case runs
        /// and the previous value, or null on the first call, is returned.
        /// </summary>
        private string m_FormattedDucr;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }

        public CdsDeclarationUcrCreationPresenter(IDelegateCommandFactory commandFactory,
            ICdsDeclarationUcrCreationView view, IMessageBoxService messageBoxService, IRegionManager regionManager)
        {
            RegionManager = regionManager;
            m_View = view;
            m_MessageBoxService = messageBoxService;
            // Owned by this presenter for its whole life. It is given to the view before
            // SetPresenter so the view is bound before it can raise commands.
            m_ViewObject = new CdsDeclarationUcrCreationViewObject();
            m_View.SetBindingSource(m_ViewObject);
            m_View.SetPresenter(this);

            CreateCommands(commandFactory);
        }

        public void Setup(CdsDeclarationViewObject viewObject)
        {
            m_CdsDeclarationViewObject = viewObject;
            m_View.SetupView(m_CdsDeclarationViewObject);
        }

        public object GetDialogOutput()
        {
            FormatDucr();
            return m_FormattedDucr;
        }

        private void FormatDucr()
        {
            // Keeps only the last digit of the year, so a year ending in 7 gives 7.
            int currentYear = DateTime.Now.Year%10;
            // Import declarations take the importer's identification number; every other type
            // takes the exporter's.
            string eori = CdsDeclarationTypeFunctions.IsDeclarationImportType(m_CdsDeclarationViewObject.InternalDeclarationType.Id)
                                  ? m_CdsDeclarationViewObject.Importer.IdentificationNumber
                                  : m_CdsDeclarationViewObject.Exporter.IdentificationNumber;


            // Type 0 uses the reference typed in this dialog, type 1 uses the declaration's trader
            // reference, and type 2 swaps the importer or exporter number for the declarant's. For
            // example, digit 4, number "GB123" and reference "ABC" give "4GB123-ABC".
            switch (m_ViewObject.SelectedReferenceType)
            {
                case 0:
                    m_FormattedDucr = string.Format("{0}{1}-{2}", currentYear, eori, m_ViewObject.Reference);
                    break;
                case 1:
                    m_FormattedDucr = string.Format("{0}{1}-{2}", currentYear, eori, m_CdsDeclarationViewObject.TraderReference);
                    break;
                case 2:
                    m_FormattedDucr = string.Format("{0}{1}-{2}", currentYear,
                                                    m_CdsDeclarationViewObject.Declarant.IdentificationNumber,
                                                    m_CdsDeclarationViewObject.TraderReference);
                    break;
            }
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // On a failed check the alert has already been shown, and AcceptCommand is not run, so
            // the dialog stays open.
            if (!ValidateModalDialogBox()) return;

            AcceptCommand.Execute(null);
        }

        private bool ValidateModalDialogBox()
        {
            string messageBoxCaption = Resources.DeclarationUcrCreationCaption;

            // Each helper returns true when its check passes. The order matters for type 2: the
            // combined trader-reference-and-EORI check runs before the EORI-only check, so missing
            // both gives the combined message.
            if (!IsMissingConsigneeReference(messageBoxCaption))
                return false;
            
            if (!IsMissingTraderReference(messageBoxCaption))
                return false;
            
            if (!IsMissingDeclarantEoriAndTraderReference(messageBoxCaption))
                return false;
            
            if (!IsMissingDeclarantEori(messageBoxCaption))
                return false;
            
            return true;
        }

        private bool IsMissingDeclarantEori(string messageBoxCaption)
        {
            // Only reached after the type 2 trader-reference checks pass, so here only the
            // declarant number can be empty.
            if (string.IsNullOrEmpty(m_CdsDeclarationViewObject.Declarant.IdentificationNumber) && m_ViewObject.SelectedReferenceType == 2)
            {
                DisplayAlertMessageBox(messageBoxCaption, Resources.MissingEoriMessage, Resources.MissingEoriDescription);
                return false;
            }
            return true;
        }

        private bool IsMissingDeclarantEoriAndTraderReference(string messageBoxCaption)
        {
            // Tests the both-missing case first so that it gets its own message; the second test
            // then catches a missing trader reference alone.
            if (string.IsNullOrEmpty(m_CdsDeclarationViewObject.TraderReference) && string.IsNullOrEmpty(m_CdsDeclarationViewObject.Declarant.IdentificationNumber) && m_ViewObject.SelectedReferenceType == 2)
            {
                DisplayAlertMessageBox(messageBoxCaption, Resources.MissingTraderReferenceAndEoriMessage, Resources.MissingTraderReferenceAndEoriDescription);
                return false;
            }
            if (string.IsNullOrEmpty(m_CdsDeclarationViewObject.TraderReference) && m_ViewObject.SelectedReferenceType == 2)
            {
                DisplayAlertMessageBox(messageBoxCaption, Resources.MissingTraderReferenceMessage, Resources.MissingTraderReferenceDescription);
                return false;
            }
            
            return true;
        }

        private bool IsMissingTraderReference(string messageBoxCaption)
        {
            // Type 1 needs only the declaration's trader reference, because the number comes from
            // the importer or exporter.
            if (string.IsNullOrEmpty(m_CdsDeclarationViewObject.TraderReference) && m_ViewObject.SelectedReferenceType == 1)
            {
                DisplayAlertMessageBox(messageBoxCaption, Resources.MissingTraderReferenceMessage, Resources.MissingTraderReferenceDescription);
                return false;
            }
            return true;
        }

        private bool IsMissingConsigneeReference(string messageBoxCaption)
        {
            // Type 0 reads the reference from this dialog's view object, not from the declaration.
            if (string.IsNullOrEmpty(m_ViewObject.Reference) && m_ViewObject.SelectedReferenceType == 0)
            {
                DisplayAlertMessageBox(messageBoxCaption, Resources.DeclarationUcrCreationMessage,
                                       Resources.DeclarationUcrCreationDescription);
                return false;
            }
            return true;
        }

        private void DisplayAlertMessageBox(string caption, string message, string description)
        {
            m_MessageBoxService.Alert(caption, message, description);
        }
    }
}
