/*
 * Fills the destination trader fields (Id, identifier and name) of an unloading remarks view
 * object from an account lookup. The view object must be given through SetViewObject before
 * LookupCommand runs, because the handler and PopulateViewObject both read and write it. When the
 * command runs, an automatic lookup with an empty filter clears the Id, and an unchanged value is
 * skipped. Otherwise a single-match query is tried. A manual lookup, or one with no single match,
 * opens the lookup dialog through LookupAccount, and the result goes through PopulateViewObject.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks
{
    /// <summary>
    ///     Represents Unloading Remarks Destination Trader lookup behaviour
    /// </summary>
    public class UnloadingRemarksDestinationTraderLookupBehaviour : ILookupBehaviour<CtcUnloadingRemarksViewObject>
    {
        #region Constants

        /// <summary>
        /// The Eori may contain the filter anywhere, but the Name must start with it. Single quotes
        /// are doubled before formatting, so O'Brien becomes ([Eori] Like '%O''Brien%' or [Name]
        /// Like 'O''Brien%').
        /// </summary>
        private const string LookupFilter = "([Eori] Like '%{0}%' or [Name] Like '{0}%')";

        #endregion

        #region Globals

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// Stays null until SetViewObject is called, so the command must not run before that.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnloadingRemarksDestinationTraderLookupBehaviour"/> class.
        /// </summary>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        public UnloadingRemarksDestinationTraderLookupBehaviour(IDelegateCommandFactory commandFactory,
                                                                ISequoiaEntityLookupService lookupService,
                                                                ILookupDialogService lookupDialogService)
        {
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            CreateCommands(commandFactory);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the lookup command.
        /// </summary>
        /// <value>The lookup command.</value>
        public ICommand LookupCommand { get; private set; }

        #endregion

        #region Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // The caller supplies LookupArgs, which carries Filter, PropertyName and
            // IsManualLookup to the handler.
            LookupCommand = commandFactory.CreateDelegateCommand<LookupArgs>(LookupCommandHandler);
        }

        private void LookupCommandHandler(LookupArgs lookupArgs)
        {
            // Only the Id is cleared here; the typed identifier and name are left as they are.
            if (!lookupArgs.IsManualLookup && string.IsNullOrEmpty(lookupArgs.Filter))
            {
                m_ViewObject.DestinationTraderId = null;
                return;
            }

            // Compares against the identifier when PropertyName is "DestinationTraderIdentifier"
            // and against the name otherwise, treating null as empty. For example, if the name is
            // already "Acme" and an automatic lookup arrives with filter "acme", the handler
            // returns before any service call.
            string lastLookupValue = lookupArgs.PropertyName == "DestinationTraderIdentifier"
                    ? m_ViewObject.DestinationTraderIdentifier ?? string.Empty
                    : m_ViewObject.DestinationTraderName ?? string.Empty;

            // To avoid double lookups when both entries are manually entered while tabing out and then when the user click the lookup button
            if (!lookupArgs.IsManualLookup && lastLookupValue.Equals(lookupArgs.Filter, StringComparison.InvariantCultureIgnoreCase))
                return;

            // Check for a single entry
            var lookupFilter = String.Format(LookupFilter, (lookupArgs.Filter ?? string.Empty).Replace("'", "''"));
            // This query also runs for manual lookups, but its result is used only when the lookup
            // is not manual. A manual lookup always opens the dialog.
            var singleEntry = m_LookupService.GetSingleLookup<IAccountLookup>(lookupFilter);
            if (!lookupArgs.IsManualLookup && singleEntry != null)
            {
                // Single entry found
                PopulateViewObject(singleEntry);
            }
            else
            {
                // Launch the lookup dialog
                PopulateViewObject(LookupAccount(lookupArgs.Filter));
            }
        }

        /// <summary>
        /// Unlike LookupFilter, the dialog query matches Name anywhere and leaves out accounts with
        /// a null or empty Eori. The "as" cast returns null when the dialog yields nothing or a
        /// non-account object.
        /// </summary>
        private IAccountLookup LookupAccount(string filter)
        {
            var args = new Dictionary<string, object>
                       {
                           {"LookupText", filter},
                           {"Title", Resources.LookupAccountTitle},
                           {"Description", Resources.LookupAccountDescription},
                           {"ClientLookupService", m_LookupService},
                           {"SequoiaQuery", new SequoiaQuery("([Eori] Like '%{0}%' or [Name] Like '%{0}%') AND [Eori] IS NOT NULL AND [Eori] <> ''")},
                           {"SequoiaEntityType", typeof (IAccountLookup)},
                           // Values to be displayed in the filter list.
                           {"FilterColumns", new[] {"Name", "Eori"}},
                           {"GridBuilderName", GridBuilderNames.AccountLookupGridBuilderName},
                           {"Width", 400},
                           {"Height", 600}
                       };

            const string LookupPresenterName = "lookupDialog://sequoiaEntityLookupDefault";
            return m_LookupDialogService.Lookup(LookupPresenterName, args) as IAccountLookup;
        }

        /// <summary>
        /// A null account clears only the Id. Otherwise all three fields are overwritten from the
        /// account, so the identifier and name show the Eori and name that were found.
        /// </summary>
        private void PopulateViewObject(IAccountLookup account)
        {
            if (account == null)
            {
                m_ViewObject.DestinationTraderId = null;
                return;
            }

            m_ViewObject.DestinationTraderId = account.Id;
            m_ViewObject.DestinationTraderIdentifier = account.Eori;
            m_ViewObject.DestinationTraderName = account.Name;
        }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcUnloadingRemarksViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }
        #endregion
    }
}
