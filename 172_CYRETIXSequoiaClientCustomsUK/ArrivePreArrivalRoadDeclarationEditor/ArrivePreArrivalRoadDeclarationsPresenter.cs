/*
 * Drives a modal dialog that loads the unarrived road declarations for one entity and then arrives
 * all of them in one service call with a shared transport ID and transport country. The
 * constructor builds the begin-process and country lookup commands and hands itself to the view.
 * SetupPresenter must then be called to start the background load and to create the retry command,
 * which reruns that same load. The loaded view object is shared state: each load replaces it, the
 * country lookup writes its TransportCountry, and the begin-process handler reads it, so both
 * handlers need a completed load first. Failures from either background call, or from filling the
 * view, go to one error path that logs and shows an error with a retry option.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;

    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Presenter for the Arrive Pre Arrival Road declarations Dialog.
    /// </summary>
    public class ArrivePreArrivalRoadDeclarationsPresenter : IArrivePreArrivalRoadDeclarationsPresenter, IBaseAsynchronousDataViewPresenter, IModalDialogPresenter
    {

        #region Fields

        /// <summary>
        /// GetCurrentMethod inside the static initializer has this class as its DeclaringType, so
        /// the logger is keyed to the presenter's type and shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IArrivePreArrivalRoadDeclarationsView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;

        /// <summary>
        /// Not readonly because each completed load replaces it with a new view object built from
        /// the fetched declarations; the lookup and begin-process handlers then read and write that
        /// same instance.
        /// </summary>
        private ArrivePreArrivalRoadDeclarationsViewObject m_ViewObject;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrivePreArrivalRoadDeclarationsPresenter"/> class.
        /// </summary>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service Client Factory to create service clients.
        /// </param>
        /// <param name="commandFactory">
        /// The command factory.
        /// </param>
        /// <param name="lookupService">
        /// The lookup service.
        /// </param>
        /// <param name="lookupDialogService">
        /// The lookup dialog service.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        public ArrivePreArrivalRoadDeclarationsPresenter(
            IArrivePreArrivalRoadDeclarationsView view,
            IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory commandFactory,
            ISequoiaEntityLookupService lookupService,
            ILookupDialogService lookupDialogService,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_View = view;
            // The declaration client is obtained once here and used by both the loading call and
            // the arrive call.
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            m_CommandFactory = commandFactory;
            LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Commands are created before the view receives the presenter, so BeginProcess and
            // LookupTransportCountryCommand are already set when SetPresenter runs.
            CreateCommands();
            m_View.SetPresenter(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Retry command.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Gets the View.
        /// </summary>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        #region IModalDialogPresenter Implementation

        /// <summary>
        /// Gets or sets the Region Manager
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets or sets the AcceptCommand
        /// </summary>
        /// <value>The accept command.</value>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Gets or sets the Cancel Command.
        /// </summary>
        /// <value>The cancel command.</value>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets or sets the BeginProcess Command.
        /// </summary>
        /// <value>The BeginProcess command.</value>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand BeginProcess { get; set; }

        /// <summary>
        /// Gets or sets the LookupTransportCountry Command.
        /// </summary>
        /// <value>The LookupTransportCountry command.</value>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupTransportCountryCommand { get; set; }

        /// <summary>
        /// Gets the Lookup Dialog Service.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }
        #endregion

        #endregion

        #region Implementation of IBaseAsynchronousDataViewPresenter

        /// <summary>
        /// Method to setup the presenter
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        public void SetupPresenter(IEntityIdentifier entityIdentifier)
        {
            // The retry command captures the identifier, so a retry reloads the same entity;
            // RetryCommand stays null until this runs, and a second SetupPresenter call replaces
            // it.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(obj => FetchDataAsync(entityIdentifier));

            FetchDataAsync(entityIdentifier);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the dialog output.
        /// </summary>
        /// <returns>
        /// The output of the dialog.
        /// </returns>
        public object GetDialogOutput()
        {
            // return null. Arrive Pre Arrivals Road Dialog does not return any value.
            return null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The create commands.
        /// </summary>
        private void CreateCommands()
        {
            BeginProcess = m_CommandFactory.CreateDelegateCommand<object>(o => BeginProcessCommandHandler(o));

            LookupTransportCountryCommand =
                m_CommandFactory.CreateDelegateCommand<TransportCountryLookupArgs>(LookupTransportCountryCommandHandler);
        }

        /// <summary>
        /// The fetch data async.
        /// </summary>
        /// <param name="entityIdentifier">
        /// The entity identifier.
        /// </param>
        private void FetchDataAsync(IEntityIdentifier entityIdentifier)
        {
            // The first delegate makes the service call and stores its return value in
            // args.Result; the second reads args.Result and args.Error to update the view.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    args.Result = m_DeclarationServiceClient.GetUnarrivedRoadDeclarations(
                        entityIdentifier, m_DomainEntitiesProvider);
                },
                (sender, args) =>
                {
                    try
                    {
                        if (args.Error == null)
                        {
                            // A result that is not an IList of UnarrivedRoadDeclaration, including
                            // null, becomes an empty list, so the view is still set up, with no
                            // declarations.
                            var roadDeclarations =
                                (args.Result as IList<UnarrivedRoadDeclaration>) ?? new List<UnarrivedRoadDeclaration>();

                            m_ViewObject = new ArrivePreArrivalRoadDeclarationsViewObject(roadDeclarations);

                            // Both transport defaults come from the first declaration that has
                            // either a non-empty TransportId or a country, even if the other value
                            // on it is empty. Example: A has neither, B has ID "X1" and no
                            // country, C has a country; the result is TransportId "X1" and a null
                            // country, and C is ignored. With no match, both end up null.
                            var customTransportInfoFrom = roadDeclarations.FirstOrDefault(
                                x => !string.IsNullOrEmpty(x.TransportId) || x.TransportCountry != null);
                            m_ViewObject.TransportId = customTransportInfoFrom?.TransportId;
                            m_ViewObject.TransportCountry = customTransportInfoFrom?.TransportCountry;
                            m_View.SetupView(m_ViewObject);
                            // GetEntityTypeFromIdentifier throws for an unknown type; that
                            // exception reaches the catch below and shows the error view after
                            // SetupView has already run.
                            m_View.UpdateViewTextWithEntityType(GetEntityTypeFromIdentifier(entityIdentifier));
                            // Busy is cleared only on this path; the error branches call
                            // ShowErrorView instead.
                            m_View.IsBusy = false;
                        }
                        else
                        {
                            ShowErrorView(args.Error);
                        }
                    }
                    catch (Exception exception)
                    {
                        ShowErrorView(exception);
                    }
                });

            // Busy is set before the worker starts, so it is already true when the completion
            // delegate clears it.
            m_View.IsBusy = true;

            backgroundWorker.RunWorkerAsync();
        }

        private EntityType GetEntityTypeFromIdentifier(IEntityIdentifier entityIdentifier)
        {
            // The identifier's EntityType is compared against these literal interface names; only
            // these three map to an EntityType.
            if (entityIdentifier.EntityType.Equals("IConsolidation"))
            {
                return EntityType.Consolidation;
            }

            if (entityIdentifier.EntityType.Equals("IShipment"))
            {
                return EntityType.Shipment;
            }

            if (entityIdentifier.EntityType.Equals("IJobHeader"))
            {
                return EntityType.Job;
            }

            // Any other value ends here, and the load's catch block turns it into the error view.
            throw new InvalidOperationException($"Unexpected EntityType of {entityIdentifier.EntityType}");
        }

        /// <summary>
        /// Handles the case where a country needs to be found/chosen.
        /// </summary>
        /// <param name="args">
        /// The args to use to find the country.
        /// </param>
        private void LookupTransportCountryCommandHandler(TransportCountryLookupArgs args)
        {
            // Only automatic calls with exactly two characters try a direct match on IsoCode. If
            // that finds nothing, control falls through to the dialog; manual calls and other
            // lengths go straight to the dialog.
            if (!args.IsManualInvoke && args.Filter.Length == 2)
            {
                // If the user has entered 2 characters and its different to what we have, then try to pull it back
                if (m_ViewObject.TransportCountry?.IsoCode == args.Filter)
                {
                    // The filter already equals the current country's IsoCode, so there is no
                    // lookup and no change.
                    return;
                }

                // Single quotes are doubled so the filter stays inside the quoted literal; for
                // example, a'b becomes 'a''b'.
                var country = m_LookupService.GetSingleLookup<ICountryLookup>($"[IsoCode] = '{args.Filter.Replace("'", "''")}'");
                if (country != null)
                {
                    // An exact match is set without opening the dialog.
                    m_ViewObject.TransportCountry = country;
                    return;
                }
            }

            // The {0} placeholders are not formatted here; the expression goes to the dialog
            // unchanged in SequoiaQuery, with the raw filter passed separately as LookupText.
            var queryExpression = "([IsoCode] Like '%{0}%' or [CountryName] Like '%{0}%')";

            var arguments = new Dictionary<string, object>
                                {
                                    { "LookupText", args.Filter },
                                    {
                                        "Title",
                                        Properties.Resources.LookupCountryTitle
                                    },
                                    { "Description", "Lookup Country by IsoCode or Name" },
                                    { "ClientLookupService", m_LookupService },
                                    {
                                        "SequoiaQuery", new SequoiaQuery(queryExpression)
                                    },
                                    {
                                        "SequoiaEntityType", typeof(ICountryLookup)
                                    },
                                    {
                                        "FilterColumns",
                                        new[]
                                            {
                                                Utilities.GetMemberName<ICountryLookup>(x => x.IsoCode),
                                                Utilities.GetMemberName<ICountryLookup>(x => x.CountryName)
                                            }
                                    },
                                    { "GridBuilderName", "grid://ICountryLookupSequoiaEntityLookupGrid" },
                                    { "Width", 400 }, { "Height", 600 }
                                };

            // The dialog's result is cast with as, so any result that is not an ICountryLookup
            // gives null.
            var countryOutput =
                LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", arguments) 
                    as ICountryLookup;

            // A null result clears the country rather than keeping the earlier one, so closing the
            // dialog without a choice leaves no transport country.
            if (countryOutput == null)
            {
                m_ViewObject.TransportCountry = null;
                return;
            }

            m_ViewObject.TransportCountry = countryOutput;
        }

        /// <summary>
        /// The begin process command handler.
        /// </summary>
        /// <param name="obj">Command argument</param>
        private void BeginProcessCommandHandler(object obj)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    // Sends the identifiers of every loaded declaration, with the one TransportId
                    // and TransportCountry held on the view object for all of them.
                    m_DeclarationServiceClient.ArriveRoadDeclarations(
                        m_ViewObject.UnarrivedRoadDeclarations.Select(x => x.DeclarationIdentifier).ToList(),
                        m_ViewObject.TransportId,
                        m_ViewObject.TransportCountry);
                },
                (sender, args) =>
                {
                    // Only failures are reported back to the view here; a successful arrive leaves
                    // the view as UpdateViewForProcessing set it.
                    if (args.Error != null)
                    {
                        ShowErrorView(args.Error);
                    }
                });

            // The view is told the count before the empty check, so zero declarations still
            // produce a processing update with 0, but no service call is made.
            m_View.UpdateViewForProcessing(m_ViewObject.UnarrivedRoadDeclarations.Count);

            if (!m_ViewObject.UnarrivedRoadDeclarations.Any())
            {
                return;
            }

            backgroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Shows an error view.
        /// </summary>
        /// <param name="ex">Exception describing the error.</param>
        private void ShowErrorView(Exception ex)
        {
            // The exception is only logged; the view receives fixed resource strings and the retry
            // text, not the exception's message.
            Logger.Error(x => x.Message(Properties.Resources.ArrivePreArrivalRoadDeclarationsPresenterErrorLoggingMessage).Exception(ex));

            m_View.ShowError(
                Properties.Resources.ArrivePreArrivalRoadDeclarationsPresenterErrorCode,
                 Properties.Resources.ArrivePreArrivalRoadDeclarationsPresenterErrorActivity,
                 Properties.Resources.ArrivePreArrivalRoadDeclarationsPresenterErrorMessage,
                 Properties.Resources.RetryCommandText);
        }

        #endregion
    }

    /// <summary>
    /// Arguments for LookupTransportCountryCommand: Filter is the text to match, and IsManualInvoke
    /// set to true skips the two-character direct match and always opens the dialog.
    /// </summary>
    internal class TransportCountryLookupArgs
    {
        internal string Filter { get; set; }
        internal bool IsManualInvoke { get; set; }
    }
}
