/*
 * Runs a modal dialog that picks a new customer account for a worksheet. Setup builds a view
 * object that the view binds to, and a change to its NewCustomer property refreshes the display
 * text. The lookup command either takes a single match from a filtered account query or opens a
 * lookup dialog. The save command validates the view and raises AcceptCommand, setting a flag that
 * GetDialogOutput and HostClosing read. Setup must run before any command or host method, since
 * they all use m_ViewObject.
 */
#region

using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Composite.Regions;

#endregion

namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    public class ChangeWorksheetCustomerDialogPresenter : IChangeWorksheetCustomerDialogPresenter, IModalDialogPresenter
    {
        #region Private Members

        private readonly IChangeWorksheetCustomerDialogView m_View;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private ChangeWorksheetCustomerViewObject m_ViewObject;
        /// <summary>
        /// Set only by a successful save; it gates GetDialogOutput and suppresses the save prompt
        /// in HostClosing.
        /// </summary>
        private bool m_SaveInvoked;

        /// <summary>
        /// The single placeholder fills all three Like clauses with the same escaped search text.
        /// </summary>
        private const string DefaultLookupFilter =
            "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')";

        private readonly IMessageBoxService m_MessageBoxService;

        #endregion

        #region Public Properties

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Supplied by the dialog host; SaveCommandHandler calls it without a null check, so it
        /// must be set before saving.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #region Commands

        public ICommand LookupAccountCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        #endregion

        #endregion

        #region Construction

        public ChangeWorksheetCustomerDialogPresenter(IChangeWorksheetCustomerDialogView view,
            IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService,
            ILookupDialogService lookupDialogService, IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            m_MessageBoxService = messageBoxService;

            // Commands are created before the view receives the presenter, so they are already set
            // if the view reads them in SetPresenter.
            CreateCommands(commandFactory);
            m_View.SetPresenter(this);
        }

        #endregion

        #region Public Methods

        public void Setup(string worksheetReference, string worksheetType)
        {
            m_ViewObject = new ChangeWorksheetCustomerViewObject
                               {
                                   WorksheetReference = worksheetReference,
                                   WorksheetType = worksheetType
                               };
            // Paired with the unsubscribe in HostClosed; calling Setup again replaces the object
            // without detaching the handler from the old one.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_View.SetBindingSource(m_ViewObject);
        }

        #region Event Handlers

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Keeps the display text in step with the selection; setting NewCustomer to null
            // yields a null display value, clearing the text.
            if (e.PropertyName == "NewCustomer")
            {
                m_ViewObject.NewCustomerDisplayValue = m_ViewObject.GetCustomerDisplayValue();
            }
        }

        #endregion

        #endregion

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupAccountCommand =
                commandFactory.CreateDelegateCommand<CustomerLookupArgs>(LookupAccountCommandHandler);
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
        }

        /// <summary>
        /// Calls the Lookup method on the ISequoiaEntityLookupService with a filter 
        /// which matches on records which contain the session search string anywhere 
        /// in either the ShortCode, Name, or Eori, fields.
        /// 
        /// If exactly one record is returned it is selected; otherwise the
        /// results are displayed in a Lookup Grid View in a dialog box.
        /// </summary>
        private void LookupAccountCommandHandler(CustomerLookupArgs lookupArgs)
        {
            // A manual lookup skips the quick query and opens the dialog with the typed text.
            if (lookupArgs.IsManualLookup)
            {
                m_ViewObject.NewCustomer = LookupAccount(lookupArgs.FilterText);
                return;
            }

            // Empty text clears the current selection.
            if (string.IsNullOrEmpty(lookupArgs.FilterText))
            {
                m_ViewObject.NewCustomer = null;
                return;
            }

            // Text equal to the current "Name [ShortCode]" display (for example "Acme [AC1]") is
            // what the view already shows for the selection, so no new search is run.
            if (lookupArgs.FilterText == m_ViewObject.GetCustomerDisplayValue())
            {
                return;
            }


            // Single quotes are doubled so the text stays inside the quoted Like pattern, e.g.
            // O'Brien becomes O''Brien in each clause.
            var filterString = string.Format(DefaultLookupFilter, lookupArgs.FilterText.Replace("'", "''"));

            IList<IAccountLookup> accounts = m_LookupService.Lookup(typeof (IAccountLookup), new SequoiaQuery(filterString)).Cast<IAccountLookup>().ToList();

            // Zero matches and several matches both fall through to the lookup dialog.
            if (accounts.Count == 1)
            {
                m_ViewObject.NewCustomer = accounts.First();
                return;
            }

            m_ViewObject.NewCustomer = LookupAccount(lookupArgs.FilterText);
        }

        /// <summary>
        /// Opens the generic entity lookup dialog, configured through named parameters for the
        /// account type, filter columns and grid. The as-cast gives null when the dialog returns no
        /// account, which clears NewCustomer.
        /// </summary>
        private IAccountLookup LookupAccount(string searchValue)
        {
            var parameters = new Dictionary<string, object>();
            parameters.Add("LookupText", searchValue);
            parameters.Add("Title", "Account");
            parameters.Add("Description", "Search for an account by Short Code, Name or EORI");
            parameters.Add("ClientLookupService", m_LookupService);
            parameters.Add("SequoiaQuery", new SequoiaQuery(DefaultLookupFilter));
            parameters.Add("SequoiaEntityType", typeof(IAccountLookup));
            parameters.Add("FilterColumns", new[] { "ShortCode", "Name", "Eori" });
            parameters.Add("GridBuilderName", "grid://AccountLookupGridBuilder");
            parameters.Add("AutoFetchRecords", true);
            parameters.Add("Width", 400);
            parameters.Add("Height", 600);

            const string resourceName = "lookupDialog://sequoiaEntityLookupDefault";

            return m_LookupDialogService.Lookup(resourceName, parameters) as IAccountLookup;
        }

        /// <summary>
        /// Validates the view.
        /// 
        /// If it is not valid or no new customer is selected; do nothing.
        /// Otherwise; Raise the AcceptCommand to close the ChangeCustomerDialog. 
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            // Both checks must pass before the save flag is set, so a failed save leaves the
            // dialog output null.
            if (!m_View.Validate()) return;
            if (m_ViewObject.NewCustomer == null) return;
            m_SaveInvoked = true;
            AcceptCommand.Execute(null);
        }


        #endregion

        #region Dialog Host Methods

        public object GetDialogOutput()
        {
            // A dialog closed without saving returns null even when a customer was chosen.
            if (!m_SaveInvoked)
                return null;

            return m_ViewObject.NewCustomer;
        }

        public void HostClosed()
        {
            // Detaches the handler added in Setup so the view object no longer calls back into
            // this presenter.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            ((INotifyWindowClosed) m_View).HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            // No prompt is needed after a save or when nothing has been selected.
            if (m_SaveInvoked)
                return;

            if (m_ViewObject.NewCustomer == null)
                return;

            PromptSaveResult promptResult = m_MessageBoxService.PromptSave();


            switch (promptResult)
            {
                // Cancel keeps the dialog open.
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.No:
                    cancel = false;
                    break;
                // Yes runs the save path. If validation fails, cancel keeps the value it came in
                // with.
                case PromptSaveResult.Yes:
                    SaveCommand.Execute(null);
                    break;
            }
        }

        #endregion
    }
}
