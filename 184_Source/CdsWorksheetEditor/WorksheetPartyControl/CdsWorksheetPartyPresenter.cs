/*
 * Drives a worksheet party panel by binding a party view object to the view and locking or
 * unlocking the view based on whether the party has an associated account. It also exposes
 * commands for clearing details, looking up an account and looking up a country. Account lookups
 * arrive as AccountLookupArgs through InternalLookupAccountCommand, are filtered, and are
 * forwarded as PartyLookupArgs to the externally assigned LookupAccountCommand. SetBindingSource
 * must supply a view object before any account lookup runs, since the handler reads m_ViewObject
 * without checking it.
 */
using System;
using System.Linq;

using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.LookupManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;

using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl
{
    public class CdsWorksheetPartyPresenter : ICdsWorksheetPartyPresenter
    {
        #region Fields

        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private CdsWorksheetPartyViewObject m_ViewObject;
        private readonly ILookupBehaviour<CdsWorksheetPartyViewObject> m_CountryLookupBehaviour;

        #endregion

        #region Properties

        public ICommand ClearDetailsCommand { get; private set; }

        public ICdsWorksheetPartyControl View { get; private set; }

        /// <summary>
        /// This is assigned from outside, and while it is null every account lookup is ignored.
        /// </summary>
        public ICommand LookupAccountCommand { get; set; }

        public ICommand CountryLookupCommand { get; private set; }

        public ICommand InternalLookupAccountCommand { get; private set; }

        #endregion

        public CdsWorksheetPartyPresenter(ICdsWorksheetPartyControl declarationPartyControl, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, ILookupBehaviourFactory<CdsWorksheetPartyViewObject> partyLookupBehaviourFactory)
        {
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            View = declarationPartyControl;

            // The key formats to "ICountryLookup-WorksheetParty", and this must run before
            // CreateCommands, which reuses the behaviour's command.
            m_CountryLookupBehaviour = partyLookupBehaviourFactory.Resolve(String.Format("{0}-WorksheetParty", "ICountryLookup"));

            CreateCommands(commandFactory);

            // This is assigned last, so the commands already exist when the view receives its
            // presenter.
            View.Presenter = this;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            ClearDetailsCommand = commandFactory.CreateDelegateCommand<Object>(ClearDetailsCommandHandler);

            InternalLookupAccountCommand = commandFactory.CreateDelegateCommand<AccountLookupArgs>(AccountLookupCommandHandler);

            CountryLookupCommand = m_CountryLookupBehaviour.LookupCommand;
        }

        #region Specialized Command Handlers

        private void AccountLookupCommandHandler(AccountLookupArgs args)
        {
            if (LookupAccountCommand == null)
                return;

            if (!args.IsManualLookup && String.IsNullOrEmpty(args.FilterText))
                return;

            // The raw text is compared before bracket stripping, so a non-manual lookup is skipped
            // when the text still equals the party's DisplayName in any casing.
            if (!args.IsManualLookup && m_ViewObject.DisplayName.Equals(args.FilterText, StringComparison.InvariantCultureIgnoreCase))
                return;

            // Only the bracketed part of the text is sent. The command receives m_ViewObject
            // itself and can set its AssociatedAccountId, which is checked after Execute returns.
            LookupAccountCommand.Execute(new PartyLookupArgs
            {
                FilterText = GetFilterText(args.FilterText), 
                IsManualLookup = args.IsManualLookup,
                PartyViewObject = m_ViewObject
            });

            /* If account was selected by command making this view readonly */
            if (m_ViewObject.AssociatedAccountId.HasValue)
            {
                View.ReadOnly = true;
                View.ToggleTabStop(false);
            }
        }

        /// <summary>
        /// Returns the text between the first "[" and the first "]". For example, "Acme Ltd
        /// [ACM01]" gives start 9 and stop 15, so Substring(10, 5) is "ACM01". Text with no
        /// brackets comes back unchanged, "abc]" gives start -1 and yields "abc", and "[abc" or
        /// "]x[" place start after stop and yield an empty string.
        /// </summary>
        private string GetFilterText(string currentText)
        {
            if (!currentText.Contains("[") && !currentText.Contains("]"))
                return currentText;

            var startIndex = currentText.IndexOf("[", StringComparison.InvariantCultureIgnoreCase);
            var stopIndex = currentText.IndexOf("]", StringComparison.InvariantCultureIgnoreCase);

            if (startIndex > stopIndex)
                return String.Empty;

            return currentText.Substring(startIndex + 1, stopIndex - startIndex - 1);
        }

        /// <summary>
        /// Empties the identity and address fields and drops the account link, then makes the view
        /// editable again, undoing the lock set by a lookup or by binding. Without a bound party it
        /// does nothing.
        /// </summary>
        private void ClearDetailsCommandHandler(object obj)
        {
            if (m_ViewObject == null)
                return;

            m_ViewObject.IdentificationNumber = null;
            m_ViewObject.Name = null;
            m_ViewObject.Street = null;
            m_ViewObject.City = null;
            m_ViewObject.PostCode = null;
            m_ViewObject.Country = null;
            m_ViewObject.AssociatedAccountId = null;
            m_ViewObject.ShortCode = null;

            View.ReadOnly = false;
            View.ToggleTabStop(true);
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Rebinding also rebinds the country lookup behaviour. The read-only state is recomputed
        /// on every call: the view is locked when the party has an AssociatedAccountId and editable
        /// when it has none or the view object is null.
        /// </summary>
        public void SetBindingSource(CdsWorksheetPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_CountryLookupBehaviour.SetViewObject(m_ViewObject);

            View.SetBindingSource(m_ViewObject);

            if (m_ViewObject != null && m_ViewObject.AssociatedAccountId != null)
            {
                View.ReadOnly = true;
                View.ToggleTabStop(false);
            }
            else
            {
                View.ReadOnly = false;
                View.ToggleTabStop(true);
            }
        }

        public void SetPartyCaption(string caption)
        {
            View.PartyTypeCaption = caption;
        }

        #endregion
    }
}
