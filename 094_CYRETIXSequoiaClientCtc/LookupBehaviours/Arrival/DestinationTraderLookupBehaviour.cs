/*
 * Fills an arrival's destination trader from the identifier or name the user entered. The handler
 * clears the trader, leaves it unchanged, takes a single direct match, or opens an account lookup
 * dialog. PopulateViewObject then writes the account's id, EORI, name and short code, and clears
 * only the id when no account is given. SetViewObject must be called before the command runs.
 */
using System;

using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Arrival
{
    public class DestinationTraderLookupBehaviour : ILookupBehaviour<CtcArrivalViewObject>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private CtcArrivalViewObject m_ViewObject;

        /// <summary>
        /// A format template in which {0} is the escaped filter, matching part of a short code,
        /// EORI or name. Unlike the dialog query, it does not require an EORI.
        /// </summary>
        private const string m_LookupFilter = "([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%')";

        public ICommand LookupCommand { get; private set; }

        public DestinationTraderLookupBehaviour(IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(CtcArrivalViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<LookupArgs>(LookupCommandHandler);
        }

        private void LookupCommandHandler(LookupArgs lookupArgs)
        {
            // An automatic lookup with an empty filter means the field was cleared, so only
            // DestinationTraderId is reset.
            if (!lookupArgs.IsManualLookup && string.IsNullOrEmpty(lookupArgs.Filter))
            {
                m_ViewObject.DestinationTraderId = null;
                return;
            }

            // The filter is compared with the field that raised the lookup: the identifier when
            // PropertyName is DestinationTraderIdentifier, otherwise the name. A null value counts
            // as empty.
            var comparisonValue = lookupArgs.PropertyName == "DestinationTraderIdentifier"
                ? m_ViewObject.DestinationTraderIdentifier ?? string.Empty
                : m_ViewObject.DestinationTraderName ?? string.Empty;
            
            // An automatic lookup whose filter matches the current value, ignoring case, changes
            // nothing. For example, typing "gb1" over "GB1" returns here.
            if (!lookupArgs.IsManualLookup &&
                comparisonValue.Equals(lookupArgs.Filter, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // Single quotes are doubled so that a filter such as Smith's becomes Smith''s and
            // stays inside the quoted LIKE patterns. A null filter becomes empty, which matches
            // every row.
            var escapedFilter = (lookupArgs.Filter ?? string.Empty).Replace("'", "''");
            var detailedQuery = string.Format(m_LookupFilter, escapedFilter);

            var lookupResult = m_LookupService.GetSingleLookup<IAccountLookup>(detailedQuery);

            // The direct match is used only for automatic lookups. A manual lookup, or an
            // automatic one with no single match, opens the dialog with the raw filter.
            if (!lookupArgs.IsManualLookup && lookupResult != null)
            {
                PopulateViewObject(lookupResult);
            }
            else
            {
                PopulateViewObject(LookupAccount(lookupArgs.Filter));
            }
        }

        private void PopulateViewObject(IAccountLookup account)
        {
            // A null account resets only the id, so the identifier, name and short code keep
            // whatever text they held.
            if (account == null)
            {
                m_ViewObject.DestinationTraderId = null;
                return;
            }

            m_ViewObject.DestinationTraderId = account.Id;
            m_ViewObject.DestinationTraderIdentifier = account.Eori;
            m_ViewObject.DestinationTraderName = account.Name;
            m_ViewObject.ShortCode = account.ShortCode;
        }

        private IAccountLookup LookupAccount(string filter)
        {
            const string lookupUri = "lookupDialog://sequoiaEntityLookupDefault";


            // The dialog query requires a non-empty Eori, so accounts without one can only be
            // reached through the direct match.
            var parameters = new Dictionary<string, object>
            {
                {"LookupText", filter},
                {"Title", Resources.LookupAccountTitle},
                {"Description", Resources.LookupAccountDescription},
                {"ClientLookupService", m_LookupService},
                { "SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Eori] Like '%{0}%' or [Name] Like '%{0}%') AND [Eori] IS NOT NULL AND [Eori] <> ''") },
                { "SequoiaEntityType", typeof(IAccountLookup) },
                { "FilterColumns",  new[] { "ShortCode", "Name", "Eori" } },
                { "GridBuilderName", GridBuilderNames.AccountLookupGridBuilderName },
                { "Width",  400},
                { "Height", 600 }
            };

            // Any result that is not an IAccountLookup becomes null through the as cast and clears
            // the trader id.
            return m_LookupDialogService.Lookup(lookupUri, parameters) as IAccountLookup;
        }
    }
}
