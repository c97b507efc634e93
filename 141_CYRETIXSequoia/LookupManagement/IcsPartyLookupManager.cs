/*
 * Looks up accounts for ICS party controls and copies the chosen account onto the party view
 * object. LookupAccountCommand receives IcsPartyLookupArgs and queries account lookups by short
 * code, EORI or name. An automatic lookup with exactly one hit fills the party directly. Other
 * cases, except an automatic lookup with no hits, open a lookup dialog. The chosen account is
 * converted to an ICS party, its address and identity fields are copied, and its primary contact's
 * communication details are bound to the view object.
 */
namespace CYRETIX.Sequoia.Client.Ics.LookupManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Ics.Constants;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;

    public class IcsPartyLookupManager : IIcsPartyLookupManager
    {
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The filter text replaces {0}: short code and EORI match anywhere, name only as a prefix,
        /// so "ACM" yields [ShortCode] Like '%ACM%' or [Eori] Like '%ACM%' or [Name] Like 'ACM%'.
        /// </summary>
        private const string DefaultLookupFilter = "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '{0}%')";

        /// <summary>
        /// Set once in the constructor; it is formatted for direct queries and also handed
        /// unformatted to the lookup dialog as its query.
        /// </summary>
        private string LookupFilter { get; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupAccountCommand { get; set; }

        public IcsPartyLookupManager(IDelegateCommandFactory commandFactory, ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            LookupFilter = DefaultLookupFilter;

            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // Built during construction so the command exists as soon as the manager is resolved.
            LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(this.LookupAccountCommandHandler);
        }

        private void LookupAccountCommandHandler(object obj)
        {
            // Null or any argument that is not IcsPartyLookupArgs is ignored.
            if (!(obj is IcsPartyLookupArgs icsPartyLookupArgs))
            {
                return;
            }

            // An empty filter skips the direct query and opens the dialog with no preset text.
            if (string.IsNullOrEmpty(icsPartyLookupArgs.FilterText))
            {
                PopulatePartyViewObject(LookupAccount(string.Empty), icsPartyLookupArgs);
                return;
            }

            // Apostrophes are doubled so the text stays inside the quoted Like literals: O'Neil
            // becomes O''Neil.
            string wherePart = string.Format(LookupFilter, icsPartyLookupArgs.FilterText.Replace("'", "''"));

            IList<IAccountLookup>
                lookup = m_LookupService
                         .Lookup(typeof(IAccountLookup), new SequoiaQuery(wherePart))
                         .Cast<IAccountLookup>()
                         .ToList();

            // An automatic lookup that finds nothing leaves the party unchanged and shows no
            // dialog.
            if (lookup.Count == 0 && !icsPartyLookupArgs.IsManualLookup)
            {
                return;
            }

            // Exactly one hit on an automatic lookup fills the party without showing a dialog.
            if (lookup.Count == 1 && !icsPartyLookupArgs.IsManualLookup)
            {
                PopulatePartyViewObject(lookup.First(), icsPartyLookupArgs);
                return;
            }

            IAccountLookup account;

            // Cases reaching here are a manual lookup with any hit count or an automatic lookup
            // with two or more hits; both branches open the dialog seeded with the filter text.
            if (lookup.Count == 0)
            {
                account = LookupAccount(icsPartyLookupArgs.FilterText);
                PopulatePartyViewObject(account, icsPartyLookupArgs);

                return;
            }

            account = LookupAccount(icsPartyLookupArgs.FilterText);
            PopulatePartyViewObject(account, icsPartyLookupArgs);
        }

        private void PopulatePartyViewObject(IAccountLookup accountToPopulate, IcsPartyLookupArgs icsPartyLookupArgs)
        {
            // A cancelled dialog or a failed conversion leaves the view object untouched.
            if (accountToPopulate == null) return;

            var ics1Party = accountToPopulate.ConvertToIcsParty(m_DomainEntitiesProvider);

            if (ics1Party == null) return;

            // The converted party takes the account's Id, which is then stored as
            // AssociatedAccountId.
            ics1Party.Id = accountToPopulate.Id;

            // A missing identification number becomes an empty string; the other fields are copied
            // as they are, including nulls.
            icsPartyLookupArgs.PartyViewObject.IdentificationNumber = ics1Party.IdentificationNumber ?? string.Empty;
            icsPartyLookupArgs.PartyViewObject.Name = ics1Party.Name;
            icsPartyLookupArgs.PartyViewObject.PremisesNumber = ics1Party.Number;
            icsPartyLookupArgs.PartyViewObject.Street = ics1Party.Street;
            icsPartyLookupArgs.PartyViewObject.Street2 = ics1Party.StreetAdditionalLine;
            icsPartyLookupArgs.PartyViewObject.City = ics1Party.City;
            icsPartyLookupArgs.PartyViewObject.County = ics1Party.SubDivision;
            icsPartyLookupArgs.PartyViewObject.PostCode = ics1Party.PostCode;
            icsPartyLookupArgs.PartyViewObject.Country = ics1Party.Country;
            icsPartyLookupArgs.PartyViewObject.AssociatedAccountId = ics1Party.Id;
            icsPartyLookupArgs.PartyViewObject.ShortCode = ics1Party.ShortCode;

            // TypeOfPerson is set to 2 only for consignor, consignee, buyer and seller; other
            // party types keep their current value.
            if (icsPartyLookupArgs.PartyViewObject.PartyType == IcsPartyType.Consignor ||
                icsPartyLookupArgs.PartyViewObject.PartyType == IcsPartyType.Consignee ||
                icsPartyLookupArgs.PartyViewObject.PartyType == IcsPartyType.Buyer ||
                icsPartyLookupArgs.PartyViewObject.PartyType == IcsPartyType.Seller)
            {
                icsPartyLookupArgs.PartyViewObject.TypeOfPerson = 2;
            }

            // Fetches the account's primary contact, if any, by account Id.
            var accountContactLookup =
                m_LookupService.GetSingleLookup<IAccountContactLookup>(
                    "AccountId = '{0}' and IsPrimaryContact = {1}", accountToPopulate.Id, true);

            // Without a primary contact an empty list is passed on, so the binding update always
            // gets a non-null collection.
            ics1Party.Communication = accountContactLookup != null
                                          ? accountContactLookup.MapIcsContactDetails(m_DomainEntitiesProvider)
                                          : new List<IIcsPartyCommunication>();

            icsPartyLookupArgs.PartyViewObject.UpdateCommunicationBindingSource(ics1Party.Communication);
        }

        private IAccountLookup LookupAccount(string searchValue)
        {
            // Dialog settings: the unformatted LookupFilter as its query, the three searchable
            // columns, the account grid builder and a 400 by 600 size.
            var parameters = new Dictionary<string, object>
                {
                    { "LookupText", searchValue },
                    { "Title", Resources.LookupAccountTitle },
                    { "Description", Resources.LookupAccountDescription },
                    { "ClientLookupService", m_LookupService },
                    { "SequoiaQuery", new SequoiaQuery(LookupFilter) },
                    { "SequoiaEntityType", typeof(IAccountLookup) },
                    { "FilterColumns", new[] { "ShortCode", "Name", "Eori" }},
                    { "GridBuilderName", GridBuilderNames.AccountLookupGridBuilderName },
                    { "Width", 400 },
                    { "Height", 600 }
                };

            // A result that is not an IAccountLookup, including none at all, becomes null, which
            // PopulatePartyViewObject then ignores.
            return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as IAccountLookup;
        }
    }
}
