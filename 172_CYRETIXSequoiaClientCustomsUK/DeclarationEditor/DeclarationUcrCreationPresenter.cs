/*
 * Asks the user, when a new declaration is created, how its declaration UCR should be built, and
 * writes the choice through GenerateDucr.UpdateDucr. PopulateDeclarationUcr stores the declaration
 * and tests it with CheckShouldSetDeclarationUcr. If the test passes, it labels the view with the
 * party type and opens this presenter as a modal dialog. The view's OK runs
 * AcceptChangesCommandHandler, which alerts and keeps the dialog open on unusable input, or
 * otherwise runs the externally assigned AcceptCommand. When the dialog returns OK,
 * ValidateAndUpdateDucr reads the view again and picks the DUCR construction, and GetDialogOutput
 * hands back the stored declaration.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    using System.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    using Properties;
    using DeclarationBehaviour = CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour;

    /// <summary>
    /// Presenter for UI which prompts user to enter Ucr on Declaration Creation if Consignor/Consignee is using a TIN with no Ucr
    /// </summary>
    public class DeclarationUcrCreationPresenter : IDeclarationUcrCreationPresenter, IModalDialogPresenter
    {
        #region Private Fields
        
        /// <summary>
        /// These are copies of the view's three choices, refreshed from the view both on accept and
        /// after the dialog closes.
        /// </summary>
        private string m_Reference;
        private bool m_UseReferenceFromBox07;
        private bool m_UseDeclarantsEoriNumber;
        /// <summary>
        /// Set by PopulateDeclarationUcr. The accept handler and GetDialogOutput read it, so they
        /// rely on that call having come first.
        /// </summary>
        private Declaration m_Declaration;
        #endregion Private Fields

        #region Properties

        protected IUnityContainer Container
        {
            get;
            private set;
        }

        protected IMessageBoxService MessageBoxService
        {
            get;
            set;
        }

        public IDeclarationUcrCreationView DeclarationUcrCreationView
        {
            get;
            set;
        }

        /// <summary>
        /// The modal dialog service gets the view to display from here.
        /// </summary>
        object IModalDialogPresenter.View
        {
            get
            {
                return DeclarationUcrCreationView;
            }
        }

        public IRegionManager RegionManager
        {
            get;
            set;
        }

        /// <summary>
        /// AcceptCommand and CancelCommand are never created in this class, yet the handlers below
        /// call Execute on them. Whoever shows the dialog must assign them first, or a click throws
        /// NullReferenceException.
        /// </summary>
        public ICommand AcceptCommand
        {
            get;
            set;
        }

        public ICommand CancelCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Created by CreateCommands; these are the commands the view binds to its buttons.
        /// </summary>
        public ICommand AcceptChangesCommand
        {
            get;
            set;
        }

        public ICommand CancelChangesCommand
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationUcrCreationPresenter"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="declarationUcrCreationView">The declaration Ucr creation view.</param>
        public DeclarationUcrCreationPresenter(IUnityContainer container, CYRETIX.Sequoia.Client.Interface.Services.IMessageBoxService messageBoxService, IDeclarationUcrCreationView declarationUcrCreationView)
        {
            Container = container;
            MessageBoxService = messageBoxService;
            DeclarationUcrCreationView = declarationUcrCreationView;
            // Commands are created before the view receives the presenter. A view that binds
            // commands in its Presenter setter therefore finds them set.
            CreateCommands();
            DeclarationUcrCreationView.Presenter = this;
        }

        #endregion Constructor

        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();
            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(this.AcceptChangesCommandHandler);
            CancelChangesCommand = commandFactory.CreateDelegateCommand<object>(this.CancelChangesCommandHandler);
        }

        private void CancelChangesCommandHandler(object obj)
        {
            this.CancelCommand.Execute(obj);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            m_Reference = DeclarationUcrCreationView.Reference;
            m_UseDeclarantsEoriNumber = DeclarationUcrCreationView.UseDeclarantsEoriNumber;
            m_UseReferenceFromBox07 = DeclarationUcrCreationView.UseReferenceFromBox07;

            // At least one source for the UCR is required: a typed reference, the declarant's EORI
            // or the Box07 reference. With an empty reference and both boxes unticked, the alert
            // shows and the dialog stays open.
            if (string.IsNullOrEmpty(m_Reference) && !m_UseDeclarantsEoriNumber && !m_UseReferenceFromBox07)
            {
                MessageBoxService.Alert(
                    Resources.DeclarationUcrCreationCaption,
                    Resources.DeclarationUcrCreationMessage,
                    Resources.DeclarationUcrCreationDescription);

                return;
            }

            // Choosing Box07 needs a trader reference on the declaration. For example, a ticked
            // Box07 with an empty TraderReference alerts even when a reference was also typed.
            if (string.IsNullOrEmpty(m_Declaration.TraderReference) && m_UseReferenceFromBox07)
            {
                MessageBoxService.Alert(
                    Resources.DeclarationUcrCreationCaption,
                    Resources.DeclarationUcrCreationMessage,
                    Resources.DeclarationUcrCreationMissingTraderReferenceDescription);

                return;
            }

            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Populates the declaration UCR.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        public void PopulateDeclarationUcr(Declaration declaration)
        {            
            m_Declaration = declaration;

            // A null business object ends here with nothing shown, and GetDialogOutput then
            // returns that object.
            if (m_Declaration.IsBusinessObjectNull())
            {
                return;
            }

            if (!CheckShouldSetDeclarationUcr())
            {
                return;
            }

            // For an import the view's text names the consignee as the account; for every other
            // type it names the consignor.
            DeclarationUcrCreationView.AccountType = m_Declaration.DeclarationType.IsImport ? "Consignee" : "Consignor";
            ShowDeclarationUcrCreationDialog();
        }

        private void ShowDeclarationUcrCreationDialog()
        {
            IModalDialogService dialogService = Container.Resolve<IModalDialogService>();
            object output;
            // Blocks until the dialog closes. Only an OK result changes the declaration; any other
            // result leaves the DUCR as it was.
            MessageDialogResult result = dialogService.ShowDialog(this, out output);

            if (result == MessageDialogResult.OK)
            {
                ValidateAndUpdateDucr();
            }
        }

        /// <summary>
        /// The priority runs typed reference, then declarant EORI, then Box07 reference, with
        /// OrgNumber as the construction when none is chosen. For example, a typed "ABC123" with
        /// the EORI box also ticked builds from "ABC123". Only the typed reference passes a value;
        /// the other constructions pass null.
        /// </summary>
        private void ValidateAndUpdateDucr()
        {
            m_Reference = DeclarationUcrCreationView.Reference;
            m_UseDeclarantsEoriNumber = DeclarationUcrCreationView.UseDeclarantsEoriNumber;
            m_UseReferenceFromBox07 = DeclarationUcrCreationView.UseReferenceFromBox07;

            if (!string.IsNullOrEmpty(m_Reference))
            {
                m_Declaration.SadHeader.GenerateDucr.UpdateDucr(DeclarationBehaviour.DucrConstruction.TradersReference, m_Reference);
                return;
            }

            if(m_UseDeclarantsEoriNumber)
            {
                m_Declaration.SadHeader.GenerateDucr.UpdateDucr(DeclarationBehaviour.DucrConstruction.EORINumber, null);
                return;
            }

            if (m_UseReferenceFromBox07)
            {
                m_Declaration.SadHeader.GenerateDucr.UpdateDucr(DeclarationBehaviour.DucrConstruction.ReferenceFromBox7, null);
                return;
            }

            m_Declaration.SadHeader.GenerateDucr.UpdateDucr(DeclarationBehaviour.DucrConstruction.OrgNumber, null);                       
        }

        /// <summary>
        /// Gets the dialog output.
        /// </summary>
        /// <returns></returns>
        public object GetDialogOutput()
        {
            return m_Declaration;
        }

        /// <summary>
        /// Checks if we should set declaration ucr.
        /// </summary>
        /// <returns>True if conditions are met</returns>
        private bool CheckShouldSetDeclarationUcr()
        {
            // The prompt appears only for a declaration that is alone in its job, leaving deleted
            // ones aside; a second live declaration skips it.
            if (m_Declaration.JobHeader.Declarations.Where(declaration => !ReferenceEquals(declaration, m_Declaration)
                && !declaration.IsDeleted).Any())
            {
                return false;
            }

            // Any acceptance response on any SAD response also skips the prompt, as does a
            // declaration whose type is the FSD row.
            if (m_Declaration.SadHeader.SadResponses.Any(x => x.SadAcceptanceResponses.Any()))
            {
                return false;
            }

            if(ReferenceEquals(m_Declaration.DeclarationType, DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager)))
            {
                return false;
            }

            // For an import with consignee, account and declaration defaults all present, the
            // account's import EORI setting alone decides. Otherwise the result is true only for
            // an export whose consignor account defaults exist and ask for EORI on export
            // declarations.
            if (m_Declaration.DeclarationType.IsImport && !m_Declaration.SadHeader.ConsigneeParty.IsBusinessObjectNull() &&
                !m_Declaration.SadHeader.ConsigneeParty.Account.IsBusinessObjectNull() &&
                !m_Declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults.IsBusinessObjectNull())
            {
                return m_Declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults.UseEoriOnImportDeclarations;
            }

            return m_Declaration.DeclarationType.IsExport && !m_Declaration.SadHeader.ConsignorParty.IsBusinessObjectNull() &&
                !m_Declaration.SadHeader.ConsignorParty.Account.IsBusinessObjectNull() &&
                !m_Declaration.SadHeader.ConsignorParty.Account.DeclarationDefaults.IsBusinessObjectNull() &&
                m_Declaration.SadHeader.ConsignorParty.Account.DeclarationDefaults.UseEoriOnExportDeclarations;      
        }
    }
}
