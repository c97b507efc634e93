/*
 * Decides how a CTC declaration is deleted, based on the status lookup for its latest status code,
 * and records the outcome in a deletion result object. ManageCtcDeclarationDeletion looks up that
 * status and picks one of three paths. With no status, it only asks the user to confirm. If the
 * status allows deletion with no reason, it confirms and then calls the CTC service. Otherwise it
 * runs cancellation validation, asks for a reason in a modal dialog and sends a cancellation
 * through the NCTS message processing client. Both service clients and the reason presenter are
 * created on first use and kept for the life of the instance.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using System;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Managers
{
	public class DeleteCtcDeclarationManager : IDeleteCtcDeclarationManager
    {
        /// <summary>
        /// The logger is keyed to the declaring type, which is found by reflection on the static
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IEventAggregator m_EventAggregator;
		
        private ICtcServiceClient m_CtcServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICtcDeclaration m_CtcDeclaration;
        private readonly ICtcValidationController m_CtcValidationController;
        private ICtcDeclarationDeletionPresenter m_CtcDeclarationDeletionPresenter;

        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// If the looked-up status has this code, the declaration is not deleted and the user only
        /// gets an alert.
        /// </summary>
        private readonly int m_DeclarationAcknowledgedStatusCode = 29;
        private INctsMessageProcessingServiceClient m_NctsMessageProcessingServiceClient;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly Microsoft.Practices.Unity.IUnityContainer m_UnityContainer;

        /// <summary>
        /// Created by the factory on first access and cached, so every later call uses the same
        /// client.
        /// </summary>
        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient
        {
            get
            {
                return m_NctsMessageProcessingServiceClient ??
                       (m_NctsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>());
            }
        }

        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>());
            }
        }

	    /// <summary>
	    /// Created once per instance and returned by every call; nothing in this class clears its
	    /// flags.
	    /// </summary>
	    private CtcDeclarationDeletionResult m_DeletionResult = new CtcDeclarationDeletionResult();

        public DeleteCtcDeclarationManager(ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator, IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory, ICtcValidationController ctcValidationController, IModalDialogService modalDialogService,
            IValidationDialogService validationDialogService, Microsoft.Practices.Unity.IUnityContainer unityContainer)
		{
			m_LookupService = lookupService;
			m_EventAggregator = eventAggregator;
			m_MessageBoxService = messageBoxService;
			m_ServiceClientFactory = serviceClientFactory;
			m_CtcValidationController = ctcValidationController;
			m_ModalDialogService = modalDialogService;
		    m_ValidationDialogService = validationDialogService;
		    m_UnityContainer = unityContainer;
		}

		/// <summary>
		/// Stores the declaration in a field because the helper methods read it from there, not
		/// from a parameter.
		/// </summary>
		public CtcDeclarationDeletionResult ManageCtcDeclarationDeletion(ICtcDeclaration ctcDeclaration)
		{
			m_CtcDeclaration = ctcDeclaration;
            var currentStatus = GetDeclarationCurrentStatus(ctcDeclaration);

		    // currentStatus is null when LatestStatus has no value, and the lookup result is
		    // checked here too.
		    if (currentStatus == null)
		    {
		        // This path makes no service call: confirming only marks the result as deleted.
		        HandleDeclarationWithNoCurrentStatus(ctcDeclaration);
		    } 
            else if (ReasonForDeletionIsNotRequired(currentStatus))
            { 
                DeleteWithoutReason();
            }
		    else
            {
                // Reached both when the status allows deletion but needs a reason and when
                // CanDeleteDeclaration is false.
                HandleAcceptedDeclarationDeletion(currentStatus);
            }

            return m_DeletionResult;
        }

        private void HandleAcceptedDeclarationDeletion(ICtcStatusLookup currentStatus)
        {
            if (currentStatus.Code == m_DeclarationAcknowledgedStatusCode)
            {
                m_MessageBoxService.Alert(Resources.DeleteCtcDeclarationAcknowledgedCaption,
                    Resources.DeleteCtcDeclarationAcknowledgedMessage, Resources.DeleteCtcDeclarationAcknowledgedInstructions);
						
            }
            else
            {
                // The context string picks which validation rules the controller applies to the
                // declaration.
                if (CanProceedWithTheReasonForDeletion("SendDeclarationCancellation"))
                {
                    DeleteWithTheReason();
                }
                else
                {
                    // Validation found errors, so nothing is deleted and the caller is told to
                    // publish the validation results.
                    m_DeletionResult.ShouldPublishCtcDeclarationValidationResults = true;
                }
            }
        }

        /// <summary>
        /// Example: CanDeleteDeclaration true and ReasonForDeletionRequired false gives true.
        /// Either a required reason or CanDeleteDeclaration false gives false, which sends the
        /// declaration down the reason path.
        /// </summary>
        private static bool ReasonForDeletionIsNotRequired(ICtcStatusLookup currentStatus)
        {
            return currentStatus.CanDeleteDeclaration && !currentStatus.ReasonForDeletionRequired;
        }

        private void HandleDeclarationWithNoCurrentStatus(ICtcDeclaration ctcDeclaration)
        {
            Logger.Debug(x => x.Message("No CTC Status Lookup exists for : [{0}]", ctcDeclaration.LatestStatus));
            if (ConfirmDeclarationDeletion())
            {
                m_DeletionResult.IsDeclarationDeleted = true;
            }
        }

	    private ICtcStatusLookup GetDeclarationCurrentStatus(ICtcDeclaration ctcDeclaration)
	    {
            // Without a latest status there is nothing to look up, so null is returned and the
            // caller treats the declaration as having no status.
            if (ctcDeclaration.LatestStatus.HasValue)
            {
                Logger.Debug(x => x.Message("About to invoke Lookup service to get CTC Status Lookup for : [{0}]", ctcDeclaration.LatestStatus.Value));
                return m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code={0}", ctcDeclaration.LatestStatus.Value);
            }
            
            return null;
        }

        private bool ConfirmDeclarationDeletion()
        {
            var result = m_MessageBoxService.PromptDelete("this transit declaration");
            switch (result)
            {
                case PromptDeleteResult.Yes:
                    return true;
                case PromptDeleteResult.No:
		            // Any answer other than Yes, including one not listed, counts as a refusal.
		            default:
                    return false;
            }
        }

        private void DeleteWithoutReason()
        {
            if (ConfirmDeclarationDeletion())
            {
                try
                {
                    Logger.Debug(x => x.Message("About to invoke CTC service to delete CTC declaration without reason for deletion where status is: [{0}], Trader Reference: [{1}] ", m_CtcDeclaration.LatestStatus, m_CtcDeclaration.TraderReference));
                    // IsDeclarationDeleted is set only if this call returns without throwing.
                    CtcServiceClient.DeleteCtcDeclaration(m_CtcDeclaration.LocalReferenceNumber, m_CtcDeclaration.TraderReference);
                    m_DeletionResult.IsDeclarationDeleted = true;
                }
                catch (System.ServiceModel.FaultException<CtcDeclarationValidationFault> ex)
                {
                    // A validation fault is shown to the user with the action word "delete" and is
                    // not logged as an error.
                    DisplayValidationErrors(ex, "delete");
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and shown as a generic alert, and the result
                    // stays not deleted.
                    DeletionExceptionHandling(ex);
                }
            }
        }
        
        private bool CanProceedWithTheReasonForDeletion(string validationRuleContext)
        {
            Logger.Debug(x => x.Message("Invoking CTC Declaration Validation Rule Controller for context of: [{0}], where declaration Trader Reference: [{1}] ", validationRuleContext, m_CtcDeclaration.TraderReference));
            // The controller validates the Helios contract form of the declaration, not the domain
            // entity.
            var ctcDeclaration = m_CtcDeclaration.ToHeliosContract();
            var validationResults = m_CtcValidationController.Validate(ctcDeclaration, validationRuleContext);
            // Only Error severity blocks deletion; warnings pass, and an empty result list also
            // returns true.
            return validationResults.All(x => x.Severity != ValidationSeverity.Error);
        }

        private bool ShowDeclarationDeletionDialog(out object result)
        {
            // Resolved from the container once and reused, so later dialogs show the same
            // presenter instance.
            if (m_CtcDeclarationDeletionPresenter == null)
            {
                m_CtcDeclarationDeletionPresenter = m_UnityContainer.Resolve<ICtcDeclarationDeletionPresenter>();
            }
            Logger.Debug(x => x.Message("About to invoke CtcDeclarationDeletionPresenter to provide reason for CTC declaration deletion"));
            // Only an Ok result counts as going ahead; result then carries the reason the user
            // entered.
            return m_ModalDialogService.ShowDialog(m_CtcDeclarationDeletionPresenter, out result) == MessageDialogResult.Ok;
        }

        private void DeleteWithTheReason()
        {
            object result;

            if (ShowDeclarationDeletionDialog(out result))
            {
                try
                {
                    // The dialog result is cast to string and sent as the reason for cancellation.
                    NctsMessageProcessingServiceClient.CancelCtcDeclaration(m_CtcDeclaration.LocalReferenceNumber, m_CtcDeclaration.TraderReference, (string)result);
                    m_DeletionResult.IsDeclarationDeleted = true;
                }
                catch (System.ServiceModel.FaultException<CtcDeclarationValidationFault> ex)
                {
                    // Each fault message becomes an Error-type result. Unlike
                    // DisplayValidationErrors, no caption is passed to the dialog service.
                    IList<IFailedValidationResult> failedValidationResults = ex.Detail.ValidationErrors.Select(
                        validationError =>
                        new FailedValidationResult
                        {
                            ErrorMessage = validationError,
                            ErrorType = FailedValidationType.Error
                        }).Cast<IFailedValidationResult>().ToList();


                    m_ValidationDialogService.CheckAndNotify(failedValidationResults);
                }
                catch (Exception ex)
                {
                    DeletionExceptionHandling(ex);
                }
            }
        }

        private void DeletionExceptionHandling(Exception ex)
        {
            // Logs the declaration Id with the exception so the failure can be traced after the
            // alert is closed.
            Logger.Error(x => x.Message("An unexpected error occurred deleting a CTC declaration ID matching ID: {0}", m_CtcDeclaration.Id).Exception(ex));

            // The caption and instruction reuse the send-declaration resources, and only the
            // message text is deletion-specific.
            m_MessageBoxService.Alert(Resources.SendCtcDeclarationMessageCaption, Resources.SendCtcDeclarationMessageInstruction,
                Resources.DeleteCtcDeclarationExceptionMessage);
        }

        private void DisplayValidationErrors(System.ServiceModel.FaultException<CtcDeclarationValidationFault> ex, string actionCausedError)
        {
            var failedValidationResults = ex.Detail.ValidationErrors.Select(
                        validationResult =>
                        new FailedValidationResult
                        {
                            ErrorMessage = validationResult,
                            ErrorType = FailedValidationType.Error
                        }).Cast<IFailedValidationResult>().ToList();

            // For example, actionCausedError "delete" gives the caption "Cannot delete NCTS
            // declaration".
            m_ValidationDialogService.CheckAndNotify(failedValidationResults, string.Format("Cannot {0} NCTS declaration", actionCausedError));
        }
	}
}
