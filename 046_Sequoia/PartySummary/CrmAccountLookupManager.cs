/*
 * Resolves an account for a party summary and copies it into the caller's view object. The command
 * handler either opens the lookup dialog directly (manual lookup) or first runs a filtered query.
 * It fills in the account without a dialog when exactly one match comes back, and otherwise opens
 * the dialog seeded with the typed text. Both paths end in PopulateAccountViewObject, which does
 * nothing when no account was chosen.
 */
namespace CYRETIX.Sequoia.Client.Core.PartySummary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Interface.PartySummary;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

    public class CrmAccountLookupManager : ICrmAccountLookupManager
    {
        private readonly ILookupDialogService m_LookupDialogService;

        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Matches the typed text as a substring of short code, EORI or name.
        /// </summary>
        private const string DefaultLookupFilter =
            "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')";

        /// <summary>
        /// Holds the pattern with its {0} placeholder unformatted; it is formatted for the direct
        /// query and passed as-is to the dialog.
        /// </summary>
        private string LookupFilter { get; set; }

        public ICommand LookupAccountCommand { get; set; }

        public CrmAccountLookupManager(IDelegateCommandFactory commandFactory,
            ILookupDialogService lookupDialogService,
            ISequoiaEntityLookupService lookupService)
        {
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            LookupFilter = DefaultLookupFilter;
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
        }

        /// <summary>
        /// Arguments of any other type are ignored silently.
        /// </summary>
        private void LookupAccountCommandHandler(object obj)
        {
            var accountLookupArgs = obj as CrmAccountLookupArgs;
            if (accountLookupArgs == null)
            {
                return;
            }

            // A manual lookup skips the direct query and always shows the dialog.
            if (accountLookupArgs.IsManualLookup)
            {
                PopulateAccountViewObject(LookupAccount(accountLookupArgs.FilterText), accountLookupArgs);
                return;
            }

            // Null text becomes empty and single quotes are doubled so they stay inside the quoted
            // pattern, e.g. "O'Neil" becomes '%O''Neil%'.
            var filter = string.Format(LookupFilter, (accountLookupArgs.FilterText ?? string.Empty).Replace("'", "''"));
            var picklistResult = m_LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(filter))
                .Cast<IAccountLookup>().ToList();

            // Only an exact single match is applied without asking; zero or several matches fall
            // through to the dialog.
            if (picklistResult.Count == 1)
            {
                PopulateAccountViewObject(picklistResult.First(), accountLookupArgs);
                return;
            }
            
            // The dialog gets the original, unescaped text as its starting search.
            PopulateAccountViewObject(LookupAccount(accountLookupArgs.FilterText), accountLookupArgs);        
        }

        private void PopulateAccountViewObject(IAccountLookup accountToPopulate,
            CrmAccountLookupArgs accountLookupArgs)
        {
            // A null account leaves the view object untouched, so existing party details are kept.
            if (accountToPopulate == null)
            {
                return;
            }

            // Only EORI is normalised to empty when null; the other fields are copied as they are,
            // and the account's Id becomes AccountId.
            accountLookupArgs.AccountViewObject.Eori = accountToPopulate.Eori ?? string.Empty;
            accountLookupArgs.AccountViewObject.Name = accountToPopulate.Name;
            accountLookupArgs.AccountViewObject.ShortCode = accountToPopulate.ShortCode;
            accountLookupArgs.AccountViewObject.Street = accountToPopulate.Street;
            accountLookupArgs.AccountViewObject.Street2 = accountToPopulate.Street2;
            accountLookupArgs.AccountViewObject.Street3 = accountToPopulate.Street3;
            accountLookupArgs.AccountViewObject.City = accountToPopulate.City;
            accountLookupArgs.AccountViewObject.PostCode = accountToPopulate.PostCode;
            accountLookupArgs.AccountViewObject.CountryCode = accountToPopulate.CountryCode;
            accountLookupArgs.AccountViewObject.State = accountToPopulate.State;
            accountLookupArgs.AccountViewObject.AccountId = accountToPopulate.Id;
        }

        private IAccountLookup LookupAccount(string searchValue)
        {
            var parameters = new Dictionary<string, object>();
            parameters.Add("LookupText", searchValue);
            parameters.Add("Title", "Account");
            parameters.Add("Description", "Search for an account by Short Code, Name or EORI");
            parameters.Add("ClientLookupService", m_LookupService);
            // Passes the unformatted pattern, with its placeholder, unlike the direct query above.
            parameters.Add("SequoiaQuery", new SequoiaQuery(LookupFilter));
            parameters.Add("SequoiaEntityType", typeof(IAccountLookup));
            parameters.Add("FilterColumns", new[] { "ShortCode", "Name", "Eori" });
            parameters.Add("GridBuilderName", "grid://AccountLookupGridBuilder");
            parameters.Add("AutoFetchRecords", true);
            parameters.Add("Width", 400);
            parameters.Add("Height", 600);

            // The result is converted with "as", so anything that is not an IAccountLookup becomes
            // null and PopulateAccountViewObject ignores it.
            return
                m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as IAccountLookup;
        }
    }
}
