/*
 * Drives a modal dialog that manually sets the status of one transit movement, identified by a
 * trader reference. SetupPresenter must run first: it stores the reference, fills a view object
 * with the statuses the lookup marks as manually settable, and hands itself and that object to the
 * view. Pressing OK runs the accept-changes command, which validates through the view, checks that
 * a status and details were given, and sends both to the CTC service client. Only a successful
 * update closes the dialog through AcceptCommand; a failed one is logged and shown while the
 * dialog stays open.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    public class SetTransitStatusPresenter : ISetTransitStatusPresenter, IModalDialogPresenter 
    {
        private readonly ISetTransitStatusView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Created anew by each SetupPresenter call and bound to the view's controls, so the
        /// handler reads the user's input from here.
        /// </summary>
        private SetTransitStatusViewObject m_ViewObject;
        private string m_TraderReference;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Assigned from outside this class; the handler runs it only after the service call
        /// succeeds, so it must be set before OK is pressed.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; set; }

        public SetTransitStatusPresenter(
            ISetTransitStatusView view, 
            IDelegateCommandFactory commandFactory, 
            ISequoiaEntityLookupService lookupService,
            IValidationDialogService validationDialogService,
            IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_LookupService = lookupService;
            m_ValidationDialogService = validationDialogService;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;

            CreateCommands();
        }

        public void SetupPresenter(string traderReference)
        {
            m_TraderReference = traderReference;

            m_ViewObject = new SetTransitStatusViewObject();

            // The query keeps only statuses whose CanUpdateManually flag is true, so the drop-down
            // offers nothing else.
            IList<ICtcStatusLookup> availableStatues = m_LookupService.Lookup(typeof (ICtcStatusLookup), new SequoiaQuery("CanUpdateManually = true")).
                Cast<ICtcStatusLookup>().ToList();
            m_ViewObject.AvailableStatuses = availableStatues.Select(x => new ManuallySetTransitStatusCtcTransitStatusViewObject(x)).ToList();

            m_View.SetPresenter(this);
            m_View.SetViewObject(m_ViewObject);
        }

        /// <summary>
        /// Returns nothing because the status change has already been made on the server before
        /// AcceptCommand runs.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        private void CreateCommands()
        {
            AcceptChangesCommand = m_CommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // View validation comes first because the details memo is bound with OnValidation, so
            // its text reaches Details only once the view has validated.
            if (!m_View.Validate())
            {
                return;
            }

            if (!ValidateInput())
            {
                return;
            }

            // Any exception from the service call is logged and alerted, and the handler returns
            // without running AcceptCommand, leaving the input in place for another try.
            try
            {
                m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>().UpdateCtcMovementStatus(m_TraderReference,
                                                                                  m_ViewObject.SelectedStatus.StatusCode,
                                                                                  m_ViewObject.Details);
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to update CTC movement status").Exception(ex));

                m_MessageBoxService.Alert(
                    Resources.SetTransitStatusPresenterUpdateCtcMovementStatusFailedCaption,
                    Resources.SetTransitStatusPresenterUpdateCtcMovementStatusFailedMessage,
                    Resources.SetTransitStatusPresenterUpdateCtcMovementStatusFailedDetail);

                return;
            }

            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Both checks run before returning so a missing status and missing details are reported
        /// together; CheckAndNotify's result decides whether the update goes on.
        /// </summary>
        private bool ValidateInput()
        {
            // ReSharper disable CoVariantArrayConversion
            IList<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();

            if (m_ViewObject.SelectedStatus == null)
            {
                failedValidationResults.Add(new FailedValidationResult
                                                {
                                                    ErrorMessage = "Status is mandatory.",
                                                    ErrorType = FailedValidationType.Error
                                                });
            }

            // IsNullOrEmpty rejects an empty memo but lets through text made only of spaces.
            if (string.IsNullOrEmpty(m_ViewObject.Details))
            {
                failedValidationResults.Add(new FailedValidationResult
                                                {
                                                    ErrorMessage = "Details are mandatory.",
                                                    ErrorType = FailedValidationType.Error
                                                });
            }
            // ReSharper restore CoVariantArrayConversion

            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        /// <summary>
        /// GetCurrentMethod inside this static initializer resolves to the presenter class, so log
        /// entries carry its name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
