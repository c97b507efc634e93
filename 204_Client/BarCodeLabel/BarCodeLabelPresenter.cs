/*
 * Loads, edits, saves, prints and deletes the barcode label that belongs to a parent entity,
 * acting as the presenter between an IBarCodeLabelView and the transportation service. Open stores
 * the parent identifier and loads the label on a background worker, wrapping it in a view object,
 * or puts the view into an error state that RetryCommand can reload from. Save and print both go
 * through DoSave, which runs view validation, then rule validation, then the service save, and
 * swaps in the returned entity. Printing saves first, shows a report preview, and when printing
 * ends marks the label printed and saves again. Closing the host prompts to save unsaved changes
 * unless a delete is under way, and HostClosed unbinds the view object and disposes any report.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public class BarCodeLabelPresenter : IBarCodeLabelPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const bool Master = true;

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly BarCodeLabelViewObject m_ViewObject;

        /// <summary>
        /// Set by Open and used by both the load and the delete call, so Open must run before
        /// RetryCommand is executed.
        /// </summary>
        private IEntityIdentifier m_BarcodeLabelParentEntityIdentifier;
        /// <summary>
        /// The last entity loaded or saved; DoSave replaces it with what the service returns.
        /// </summary>
        private IBarcodeLabel m_BarcodeLabelEntity;

        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Set once a delete is confirmed, so that HostClosing lets the view close without a save
        /// prompt.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Stays null until the first print; it is kept so OnPrintConfirm can close the preview and
        /// HostClosed can dispose it.
        /// </summary>
        private XtraReport m_Report;

        public object ViewObject
        {
            get
            {
                return m_ViewObject;
            }
        }

        public IBarCodeLabelView View { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand PrintComand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// The factory is asked for the client each time this property is read.
        /// </summary>
        private ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
            }
        }

        public BarCodeLabelPresenter(IBarCodeLabelView view, 
            IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService, 
            IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, 
            IValidationDialogService validationDialogService, IEventAggregator eventAggregator)
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;

            m_EventAggregator = eventAggregator;

            View = view;
            m_ViewObject = new BarCodeLabelViewObject();

            // Commands are created before the view receives the presenter, so they already exist
            // when SetPresenter is called.
            CreateCommands();

            View.SetPresenter(this);
        }

        public void Open(IEntityIdentifier parent)
        {
            m_BarcodeLabelParentEntityIdentifier = parent;

            // The first load reuses the retry handler, so opening and retrying follow the same
            // busy, load and error path.
            RetryCommandHandler(null);
        }

        #region Commands

        private void CreateCommands()
        {
            SaveCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            PrintComand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintComandHandler);
            DeleteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Both completion branches clear IsBusy again.
            View.IsBusy = true;

            var worker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                    delegate(object sender, DoWorkEventArgs args)
                    {
                        // The service call runs on the worker, and its result is handed to the
                        // completion delegate through args.Result.
                        args.Result = TransportationServiceClient.GetBarcodeLabel(m_BarcodeLabelParentEntityIdentifier, true);
                    },
                    delegate(object sender, RunWorkerCompletedEventArgs args)
                    {
                        // On failure the view shows the error details and the loaded entity is
                        // left as it was, so RetryCommand can run the load again.
                        if (args.Error != null)
                        {
                            View.ActivityName = Resources.BarCodeLabelEditorErrorActivityName;
                            View.ErrorMessage = Resources.BarCodeLabelEditorErrorMessage;
                            View.ErrorCode = "790007";
                            View.IsBusy = false;
                            View.IsError = true;

                            Logger.Error(
                                x =>
                                x.Message(
                                    "Failed to retrieve barcode label related to [{0}]",
                                    m_BarcodeLabelParentEntityIdentifier.Id).Exception(args.Error));
                            return;
                        }

                        var retrievedBarCodeLabelDetails = args.Result as IRetrievedBarCodeLabelDetails;
                        m_BarcodeLabelEntity = retrievedBarCodeLabelDetails.BarcodeLabel;
                        m_ViewObject.WrapEntity(m_BarcodeLabelEntity);
                        m_ViewObject.PrintToThermalPrinter = retrievedBarCodeLabelDetails.PrintToThermalPrinter;

                        // if barcode label entity was new / empty set IsDirty to true, otherwise false
                        m_ViewObject.IsDirty = m_ViewObject.WrappedEntity.Id == Guid.Empty;
                        
                        View.IsBusy = false;
                    });
            worker.RunWorkerAsync();
        }

        private void DeleteCommandHandler(object obj)
        {
            var promptDeleteResult = m_MessageBoxService.PromptDelete("barcode label");

            // Only DontDelete stops here; any other answer goes ahead with the delete.
            if (promptDeleteResult == PromptDeleteResult.DontDelete)
            {
                return;
            }

            // A label whose Id is Guid.Empty was never saved, so no service call is made and only
            // the view is closed.
            if (m_BarcodeLabelEntity.Id != Guid.Empty)
            {
                TransportationServiceClient.DeleteBarcodeLabel(m_DomainEntitiesProvider.MakeEntityIdentifier<IBarcodeLabel>(m_BarcodeLabelEntity.Id), m_BarcodeLabelParentEntityIdentifier);
            }

            // Set before CloseViewEvent is published, so a HostClosing call that follows skips the
            // dirty check.
            m_Deleting = true;

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void PrintComandHandler(object obj)
        {
            // do a save, if that fails the user gets a dialog to tell them so return, otherwise print
             if(DoSave() == false)
             {
                 return;
             }

             // The report type follows the PrintToThermalPrinter flag that was read when the label
             // loaded.
             m_Report = GetBarcodeLabelReport((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IBarcodeLabel)m_ViewObject.WrappedEntity, m_ViewObject.PrintToThermalPrinter);
             // The handler is attached to the new report created on each print; it runs once the
             // printing system finishes printing.
             m_Report.PrintingSystem.EndPrint += OnPrintConfirm;
             m_Report.ShowPreview();
        }

        private void OnPrintConfirm(object sender, EventArgs e)
        {

            // The printed status is set on the wrapped entity and then saved; the result of DoSave
            // is ignored here, so the preview closes even when that save fails.
            SetPrintedStatus((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IBarcodeLabel)m_ViewObject.WrappedEntity);
            DoSave();

            m_Report?.ClosePreview();
        }

        private void SetPrintedStatus(IBarcodeLabel barcodeLabel)
        {
            var barcodeLabelStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelStatus>();
            // The id and text are fixed, so every print assigns the same status to the label.
            barcodeLabelStatus.Id = new Guid("C12EF006-0B70-40D2-BF43-1317CF025CD9");
            barcodeLabelStatus.Status = "Barcode labels printed";
            barcodeLabel.Status = barcodeLabelStatus;
            // The status text is copied to the view object as well as the entity.
            m_ViewObject.Status = barcodeLabelStatus.Status;
        }

        private XtraReport GetBarcodeLabelReport(IBarcodeLabel barcodeLabel, bool isThermal)
        {
            // Thermal printing gets the Zebra report, and any other case gets the standard report;
            // both are set up from the same label.
            if (isThermal)
            {
                var zebraReport = new ZebraBarcodeLabelReport();
                zebraReport.SetupReport(barcodeLabel);
                return zebraReport;
            }

            var report = new BarcodeLabelReport.BarcodeLabelReport();
            report.SetupReport(barcodeLabel);
            return report;
        }

        private void SaveCommandHandler(object obj)
        {
            // The view closes only after a successful save; when a save fails, DoSave has already
            // told the user and the view stays open.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        private bool DoSave()
        {
            // View validation runs first and rule validation second, and the service is only
            // called once both pass.
            if (View.Validate() == false)
                return false;
            if (ValidateBarcodeLabel() == false)
                return false;

            try
            {
                // The service's returned entity replaces both the field and the wrapped entity, so
                // later saves and deletes use that copy rather than the one that was edited.
                m_BarcodeLabelEntity =
                    TransportationServiceClient.SaveBarcodeLabel((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IBarcodeLabel)m_ViewObject.WrappedEntity);
                m_ViewObject.WrappedEntity = m_BarcodeLabelEntity;
                m_ViewObject.IsDirty = false;
            }
            catch (Exception ex)
            {
                // Save exceptions are logged and shown in an alert, and the caller gets false
                // instead of the exception.
                Logger.Error(x=>x.Message("An unexpected exception occured when attempting to save a barcode label.").Exception(ex));
                m_MessageBoxService.Alert(Resources.BarcodeLabelPresenterSaveCaption, Resources.CollectionNotePresenterSaveInstruction, Resources.CollectionNotePresenterSaveDescription, DialogIcon.Error);
                return false;
            }

            return true;
        }

        private bool ValidateBarcodeLabel()
        {
            // Rules are checked up to the Error level for a commit.
            var validationContext = new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                };

            // Every result is turned into a FailedValidationResult of type Error, whatever its
            // original type was.
            var validationErrors = m_ViewObject.Validate(validationContext, View)
                                               .Select(x => new FailedValidationResult
                                               {
                                                   ErrorMessage =
                                                       x.ErrorMessage,
                                                   RuleName = x.RuleName,
                                                   ErrorType =
                                                       FailedValidationType.Error
                                               })
                                               .ToList();

            // The dialog service's answer decides whether DoSave goes on to the service call.
            return m_ValidationDialogService.CheckAndNotify(validationErrors);
        }
        #endregion

        #region IHostAwareComponent Methods

        public void HostClosing(ref bool cancel)
        {
            // A confirmed delete closes without any save prompt.
            if (m_Deleting)
            {
                return;
            }

            // A view with no unsaved changes closes without a prompt.
            if (m_ViewObject.IsDirty)
            {
                var promptSaveResult = m_MessageBoxService.PromptSave("barcode label");

                if (promptSaveResult == PromptSaveResult.Save)
                {
                    // When the save fails the close is cancelled, so the edits are kept.
                    cancel = !DoSave();
                }
                else if (promptSaveResult == PromptSaveResult.Cancel)
                {
                    // Cancel keeps the view open; any other answer lets it close and throws the
                    // edits away.
                    cancel = true;
                }
            }
        }

        public void HostClosed()
        {
            // The report is only present when a print was started; otherwise there is nothing to
            // dispose.
            m_ViewObject.Unbind();
            m_Report?.Dispose();
        }
        #endregion
    }
}
