/*
 * Presents one party summary control bound to an AccountViewObject, and exposes commands to clear
 * it, open the linked account, and look an account up. The constructor creates the commands and
 * attaches itself to the view. SetBindingSource must run before the commands can act, since they
 * all work on the stored view object. Internal lookups from the view are checked and turned into
 * CrmAccountLookupArgs, then handed to the externally supplied LookupAccountCommand, which fills
 * the same view object.
 */
namespace CYRETIX.Sequoia.Client.Core.PartySummary
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.PartySummary;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

    public class PartySummaryLookupPresenter : IPartySummaryLookupPresenter, IPartySummaryPresenter
    {
        private readonly IEventAggregator m_EventAggregator;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Shared by all handlers; null until SetBindingSource is called.
        /// </summary>
        private AccountViewObject m_ViewObject;

        private readonly IPartySummaryControl m_View;

        public ICommand ClearDetailsCommand { get; private set; }

        public object View
        {
            get { return m_View; }
        }

        public ICommand ShowAccountCommand { get; private set; }

        /// <summary>
        /// Supplied from outside; while it is null, lookups requested by the view do nothing.
        /// </summary>
        public ICommand LookupAccountCommand { get; set; }

        public ICommand InternalLookupAccountCommand { get; private set; }

        public PartySummaryLookupPresenter(IPartySummaryControl accountPartyControl,
            IDelegateCommandFactory commandFactory,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_View = accountPartyControl;
            CreateCommands(commandFactory);
            // Commands exist before the view gets its presenter, so the view can reach them as
            // soon as it is attached.
            m_View.Presenter = this;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            ClearDetailsCommand = commandFactory.CreateDelegateCommand<object>(ClearDetailsCommandHandler);
            ShowAccountCommand = commandFactory.CreateDelegateCommand<object>(ShowAccountCommandHandler);
            InternalLookupAccountCommand =
                commandFactory.CreateDelegateCommand<AccountLookupArgs>(AccountLookupCommandHandler);
        }

        private void ShowAccountCommandHandler(object obj)
        {
            // Both null and Guid.Empty mean no account, since clearing sets Guid.Empty rather than
            // null.
            if (m_ViewObject == null || m_ViewObject.AccountId == null || m_ViewObject.AccountId == Guid.Empty)
            {
                return;
            }

            m_EventAggregator.GetEvent<OpenAccountByIdEvent>()
                .Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.AccountId.Value));
        }

        private void ClearDetailsCommandHandler(object obj)
        {
            if (m_ViewObject == null)
            {
                return;
            }

            m_ViewObject.Name = null;
            m_ViewObject.Street = null;
            m_ViewObject.Street2 = null;
            m_ViewObject.Street3 = null;
            m_ViewObject.City = null;
            m_ViewObject.PostCode = null;
            m_ViewObject.ShortCode = null;
            m_ViewObject.Eori = null;
            m_ViewObject.CountryCode = null;
            m_ViewObject.State = null;
            // Guid.Empty marks the cleared state, and ShowAccountCommandHandler treats it as no
            // account.
            m_ViewObject.AccountId = Guid.Empty;
        }

        public void SetBindingSource(object viewObject)
        {
            // A binding source that is not an AccountViewObject throws here, before the view is
            // rebound.
            m_ViewObject = (AccountViewObject)viewObject;
            m_View.SetBindingSource(m_ViewObject);
        }

        public void SetReadOnly(bool readOnly)
        {
            m_View.ReadOnly = readOnly;
        }

        public void SetPartyType(string caption)
        {
            m_View.PartyTypeCaption = caption;
        }

        private void AccountLookupCommandHandler(AccountLookupArgs args)
        {
            if (LookupAccountCommand == null)
            {
                return;
            }
            
            // Automatic lookups with no text are skipped; only a manual request may search with
            // empty text.
            if (!args.IsManualLookup && string.IsNullOrEmpty(args.FilterText))
            {
                return;
            }

            // Text equal to the current display name (ignoring case) means nothing new was typed,
            // so no automatic lookup runs.
            if (!args.IsManualLookup && m_ViewObject.DisplayName.Equals(args.FilterText, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // The same view object is passed on, so the lookup manager fills it in place.
            LookupAccountCommand.Execute(new CrmAccountLookupArgs
                {
                    FilterText = GetFilterText(args.FilterText),
                    IsManualLookup = args.IsManualLookup,
                    AccountViewObject = m_ViewObject
                });
        }

        private string GetFilterText(string currentText)
        {           
            // Text with no brackets is used whole as the search text.
            if (!currentText.Contains("[") && !currentText.Contains("]"))
            {
                return currentText;
            }

            var start = currentText.IndexOf("[", StringComparison.InvariantCultureIgnoreCase);
            var stop = currentText.IndexOf("]", StringComparison.InvariantCultureIgnoreCase);

            // A "]" before the first "[" yields no search text.
            if (start > stop)
            {
                return string.Empty;
            }

            // Takes the text between the first "[" and first "]": "Acme [AC01]" gives start 5,
            // stop 10, Substring(6, 4) = "AC01". With only "]", start is -1, so "AC01]" gives
            // Substring(0, 4) = "AC01".
            return currentText.Substring(start + 1, stop - start - 1);
        }
    }
}
