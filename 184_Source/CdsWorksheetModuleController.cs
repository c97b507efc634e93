/*
 * Routes worksheet events raised elsewhere in the client to CDS-specific handling, acting only on
 * worksheets whose type is CDS Import or CDS Export. The constructor subscribes to three
 * aggregator events. Open requests show or reuse an editor view in the child forms region.
 * Finalise requests toggle finalisation through a named controller resolved from the container.
 * Customer-change requests show a modal dialog, send the chosen account to the worksheet service
 * and then publish a customer-updated event. Dispose releases the three subscriptions using the
 * tokens kept from construction.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor;
using CYRETIX.Sequoia.Client.CdsWorksheet.Controllers;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.CdsWorksheet
{
    public class CdsWorksheetModuleController : IDisposable
    {
        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IEventAggregator m_EventAggregator;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICdsWorksheetServiceClient m_WorksheetServiceClient;
        private readonly IRegionManager m_RegionManager;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// These tokens are assigned in BindToEvents and are needed by Dispose to remove exactly
        /// these subscriptions.
        /// </summary>
        private SubscriptionToken m_OpenWorksheetToken;
        private SubscriptionToken m_FinaliseWorksheetToken;
        private SubscriptionToken m_ChangeWorksheetCustomerToken;

        /// <summary>
        /// One logger is shared by all instances and is created for this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CdsWorksheetModuleController(IUnityContainer unityContainer, IRegionManager regionManager,
                                         IEventAggregator eventAggregator, ICdsWorksheetServiceClient worksheetServiceClient,
                                         IValidationDialogService validationDialogService, IMessageBoxService messageBoxService)
        {
            m_WorksheetServiceClient = worksheetServiceClient;

            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_RegionManager = regionManager;
            m_ValidationDialogService = validationDialogService;

            // Subscribing here means handlers can fire as soon as construction finishes, so every
            // dependency field is assigned first.
            BindToEvents();
        }

        private void BindToEvents()
        {
            m_FinaliseWorksheetToken = m_EventAggregator.GetEvent<FinaliseWorksheetEvent>().Subscribe(FinaliseWorksheetEventHandler);
            m_OpenWorksheetToken = m_EventAggregator.GetEvent<OpenWorksheetEvent>().Subscribe(OpenWorksheetEventHandler);
            m_ChangeWorksheetCustomerToken = m_EventAggregator.GetEvent<Client.Worksheet.Events.ChangeWorksheetCustomerEvent>().Subscribe(ChangeWorksheetCustomerEventHandler);
        }

        private void OpenWorksheetEventHandler(object obj)
        {
            var worksheetRecordToEdit = obj as OpenWorksheetEventArgs;
            
            if (worksheetRecordToEdit == null) return;

            // Comparison ignores case and surrounding spaces, so " CDS IMPORT " also matches; any
            // other worksheet type is left for other handlers.
            if (!worksheetRecordToEdit.WorksheetType.Trim().Equals("Cds Import", StringComparison.InvariantCultureIgnoreCase)
                 && !worksheetRecordToEdit.WorksheetType.Trim().Equals("Cds Export", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            OpenEditor<ICdsWorksheetEditorPresenter,OpenWorksheetEventArgs>("view://worksheet/cdsWorksheetEditorView/", worksheetRecordToEdit);
        }

        private void FinaliseWorksheetEventHandler(List<FinaliseWorksheetEventArgs> worksheetToFinalise)
        {
            // The controller is resolved by the registration name "cdsWorksheetFinalisation", and
            // nothing is done if the container yields null.
            var finaliser = m_UnityContainer.Resolve<IFinaliseWorksheetController>("cdsWorksheetFinalisation");

            if (finaliser == null) return;

            // Mixed batches are allowed: non-CDS entries are skipped, and an empty list toggles
            // nothing.
            var cdsWorksheetsToFinalise = from x in worksheetToFinalise
                                          where x.WorksheetType.Trim().Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase) || x.WorksheetType.Trim().Equals("CDS Export", StringComparison.InvariantCultureIgnoreCase)
                                          select x;

            foreach (var worksheet in cdsWorksheetsToFinalise)
            {
                // This is a toggle rather than a set, so each matching worksheet flips state once,
                // in list order.
                finaliser.ToggleWorksheetFinalisation(worksheet.WorksheetReference);
            }
        }

        public void Dispose()
        {
            // Each event is unsubscribed with the token from its own subscription.
            m_EventAggregator.GetEvent<FinaliseWorksheetEvent>().Unsubscribe(m_FinaliseWorksheetToken);
            m_EventAggregator.GetEvent<OpenWorksheetEvent>().Unsubscribe(m_OpenWorksheetToken);
            m_EventAggregator.GetEvent<Client.Worksheet.Events.ChangeWorksheetCustomerEvent>().Unsubscribe(m_ChangeWorksheetCustomerToken);
        }


        private void OpenEditor<TPresenterType, TEntityToEdit>(string viewName,
                                                               TEntityToEdit recordtoEdit)
            where TPresenterType : class ,ICdsWorksheetEditorPresenter
            where TEntityToEdit : OpenWorksheetEventArgs
        {
            if (recordtoEdit == null) return;

            var uniqueViewName = string.Format("{0}{1}", viewName, ((IUniqueIdentifier)recordtoEdit.WorksheetIdentifier).Id);

            var region = m_RegionManager.Regions["region://childForms"];
            // If no view is registered under this name, or the view found is not a CDS editor
            // view, a new presenter is created below.
            var view = region.GetView(uniqueViewName) as ICdsWorksheetEditorView;

            if (view == null)
            {
                // If no presenter can be obtained, the method returns before anything is added or
                // activated.
                var temp = m_UnityContainer.SafeResolve<TPresenterType>();
                if (temp == null) return;
                temp.Open(recordtoEdit.WorksheetIdentifier);
                // The view is added only after Open has loaded the worksheet, and its unique name
                // lets later requests find it.
                region.Add(temp.View, uniqueViewName);
                view = temp.View;
            }
            // Both a new view and a reused view are brought to the front.
            region.Activate(view);
        }

        private void ChangeWorksheetCustomerEventHandler(Client.Worksheet.Events.ChangeWorksheetCustomerEventArgs worksheetToUpdateArgs)
        {

            Client.Worksheet.Events.ChangeWorksheetCustomerEventArgs changeWorksheetArgs = worksheetToUpdateArgs;

            if (changeWorksheetArgs == null) return;

            // Only CDS Import and CDS Export worksheets are handled here; other types return
            // without showing a dialog.
            if (!changeWorksheetArgs.WorksheetType.Trim().Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase) &&
                !changeWorksheetArgs.WorksheetType.Trim().Equals("CDS Export", StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            var modalService = m_UnityContainer.Resolve<IModalDialogService>();

            var presenter = m_UnityContainer.Resolve<IChangeWorksheetCustomerDialogPresenter>();

            // The dialog presenter receives the worksheet's reference and type before it is shown.
            presenter.Setup(changeWorksheetArgs.WorksheetReference, changeWorksheetArgs.WorksheetType);
            object newCustomer;

            // The worksheet is updated only when the dialog closes with Ok and returns an
            // IAccountLookup; cancelling or any other result leaves it unchanged.
            if (modalService.ShowDialog(presenter, out newCustomer) == MessageDialogResult.Ok)
            {
                var customer = newCustomer as IAccountLookup;

                if (customer != null)
                {
                    UpdateWorksheetCustomer(customer, changeWorksheetArgs.WorksheetIdentifier);   
                }
            }
        }

        private void UpdateWorksheetCustomer(IAccountLookup newAccount, IEntityIdentifier worksheetIdentifier)
        {
            try
            {
                // The service call comes first, so the updated event below is published only after
                // the server accepts the change.
                m_WorksheetServiceClient.UpdateCdsWorksheetCustomer(
                    worksheetIdentifier, newAccount);

                var updatedEvetArgs = new Client.WorksheetShared.Events.WorksheetCustomerUpdatedArgs()
                {
                    WorksheetIdentifier = worksheetIdentifier,
                    NewCustomerAccount = newAccount
                };
                // Other views listen for this event to show the new customer; it is not raised if
                // the update throws.
                m_EventAggregator.GetEvent<Client.WorksheetShared.Events.WorksheetCustomerUpdatedEvent>().Publish(
                    updatedEvetArgs);
            }
            catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts.UnableToUpdateCdsWorksheetCustomerFault>)
            {
                // The service reports that this customer cannot be changed, and the user sees an
                // alert built from resource strings.
                m_MessageBoxService.Alert(
                    Resources.CdsWorksheetCustomerCannotBeChangedCaption,
                    Resources.CdsWorksheetCustomerCannotBeChangedMessage,
                    Resources.CdsWorksheetCustomerCannotBeChangedExplanation);
            }
            catch (Exception ex)
            {
                // Any other failure is logged and swallowed, so no alert is shown and no update
                // event is published.
                Logger.Error(x=>x.Message("An unexpected exception occured when attempting to pdate the worksheet customer.").Exception(ex));
            }
        }

    }
}
