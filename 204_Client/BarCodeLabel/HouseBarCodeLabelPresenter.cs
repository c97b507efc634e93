/*
 * Drives the house barcode label editor. Open stores the parent identifier and loads the label on
 * a background worker, then wraps the result in the view object and marks it dirty when it has no
 * Id yet. Saving, printing and closing with unsaved changes all go through DoSave. DoSave
 * validates the view and the entity, saves synchronously through the transportation service and
 * replaces the wrapped entity with the one returned. Printing saves first and shows a preview;
 * when printing ends, the presenter sets a printed status and saves again. A successful save and a
 * delete both close the view through CloseViewEvent, and HostClosed unbinds the view object and
 * disposes the report.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public class HouseBarCodeLabelPresenter : IHouseBarCodeLabelPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sent with every GetBarcodeLabel request alongside the parent identifier.
        /// </summary>
        private const bool House = false;
        private readonly IDelegateCommandFactory        m_DelegateCommandFactory;
        private readonly IMessageBoxService             m_MessageBoxService;
        private readonly IServiceClientFactory          m_ServiceClientFactory;
        private readonly IValidationDialogService       m_ValidationDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly HouseBarCodeLabelViewObject m_ViewObject;
        /// <summary>
        /// Set by Open and used for loading, for deleting and in the load error log.
        /// </summary>
        private IEntityIdentifier m_BarcodeLabelParentEntityIdentifier;
        private IBarcodeLabel m_BarcodeLabelEntity;
        private readonly IEventAggregator               m_EventAggregator;
        private readonly IHouseBarcodelabelReportProvider m_BarcodelabelReportProvider;

        /// <summary>
        /// Set once a delete is confirmed, so HostClosing skips the unsaved-changes prompt for the
        /// close that follows.
        /// </summary>
        private bool m_Deleting;

        /// <summary>
        /// Holds the most recently shown report, so OnPrintConfirm can close its preview and
        /// HostClosed can dispose it.
        /// </summary>
        private IHouseBarcodeLabelReport m_Report;

        public object ViewObject
        {
            get { return m_ViewObject; }
        }

        public IHouseBarCodeLabelView View
        {
            get;
        }

        public ICommand SaveCommand
        {
            get;
            private set;
        }

        public ICommand PrintComand
        {
            get;
            private set;
        }

        public ICommand DeleteCommand
        {
            get;
            private set;
        }

        public ICommand RetryCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Asks the factory for a client on every access rather than keeping one.
        /// </summary>
        private ITransportationServiceClient TransportationServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>(); }
        }

        public HouseBarCodeLabelPresenter(IHouseBarCodeLabelView view,
                                      IDelegateCommandFactory delegateCommandFactory,
                                      IMessageBoxService messageBoxService,
                                      IServiceClientFactory serviceClientFactory,
                                      IDomainEntitiesProvider domainEntitiesProvider,
                                      IValidationDialogService validationDialogService,
                                      IEventAggregator eventAggregator, IHouseBarcodelabelReportProvider barcodelabelReportProvider)
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_BarcodelabelReportProvider = barcodelabelReportProvider;
            // The view and the commands are in place before SetPresenter hands this presenter to
            // the view.
            View = view;
            m_ViewObject = new HouseBarCodeLabelViewObject();
            CreateCommands();
            View.SetPresenter(this);
        }

        /// <summary>
        /// The first load reuses the retry path, so it behaves exactly like a retry after an error.
        /// </summary>
        public void Open(IEntityIdentifier parent)
        {
            m_BarcodeLabelParentEntityIdentifier = parent;
            RetryCommandHandler(null);
        }

        private void CreateCommands()
        {
            SaveCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            PrintComand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintComandHandler);
            DeleteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Both branches of the completion callback clear the busy flag.
            View.IsBusy = true;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var worker = backgroundWorkerProvider.GetBackgroundWorker(
                (sender, args) => { args.Result = TransportationServiceClient.GetBarcodeLabel(m_BarcodeLabelParentEntityIdentifier, House); },
                (sender, args) =>
                {
                    // On failure the view switches to its error state with a fixed error code, and
                    // the presenter keeps the previous label entity.
                    if (args.Error != null)
                    {
                        View.ActivityName = Resources.BarCodeLabelEditorErrorActivityName;
                        View.ErrorMessage = Resources.BarCodeLabelEditorErrorMessage;
                        View.ErrorCode = "790007";
                        View.IsBusy = false;
                        View.IsError = true;
                        Logger.Error(x => x.Message("Failed to retrieve barcode label related to [{0}]", m_BarcodeLabelParentEntityIdentifier.Id).Exception(args.Error));
                        return;
                    }

                    // The result carries the label entity, its image and the thermal printer
                    // choice.
                    var result = (IRetrievedBarCodeLabelDetails) args.Result;
                    m_BarcodeLabelEntity = result.BarcodeLabel;
                    m_ViewObject.WrapEntity(m_BarcodeLabelEntity, result.BarcodeImage);
                    // IsDirty is overwritten after wrapping, so a label with an empty Id counts as
                    // unsaved, while one that already has an Id does not.
                    m_ViewObject.PrintToThermalPrinter = result.PrintToThermalPrinter;
                    
                    //there can be an existing one
                    m_ViewObject.IsDirty = m_ViewObject.WrappedEntity.Id == Guid.Empty;

                    View.IsBusy = false;
                });

            // Returns immediately; the view stays busy until the completion callback runs.
            worker.RunWorkerAsync();
        }

        private void DeleteCommandHandler(object obj)
        {
            var promptResult = m_MessageBoxService.PromptDelete("barcode label");

            // Only an explicit No aborts; any other answer goes ahead with the delete.
            if (promptResult == PromptDeleteResult.No)
            {
                return;
            }

            // A label with an empty Id was never saved, so no server call is made, but the view
            // still closes.
            if (m_BarcodeLabelEntity.Id != Guid.Empty)
            {
                TransportationServiceClient.DeleteBarcodeLabel(m_DomainEntitiesProvider.MakeEntityIdentifier<IBarcodeLabel>(m_BarcodeLabelEntity.Id), m_BarcodeLabelParentEntityIdentifier);    
            }
            
            // Set before publishing, because the close this triggers reaches HostClosing.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void PrintComandHandler(object obj)
        {
            // Printing stops if validation or saving fails; on success the report is built from
            // the entity the save returned.
            if (!DoSave())
            {
                return;
            }

            m_Report = GetBarcodeLabelReport(m_ViewObject.WrappedEntity as IBarcodeLabel, m_ViewObject.PrintToThermalPrinter);
            // When printing ends, OnPrintConfirm marks the label printed and saves it again.
            m_Report.EndPrint += OnPrintConfirm;
            m_Report.ShowPreview();
        }

        private void OnPrintConfirm(object sender, EventArgs e)
        {
            SetPrintedStatus(m_ViewObject.WrappedEntity as IBarcodeLabel);

            // The preview closes whether or not this second save succeeds.
            DoSave();

            if (m_Report != null)
            {
                m_Report.ClosePreview();
            }
        }

        private void SetPrintedStatus(IBarcodeLabel barcodeLabel)
        {
            // A new status entity gets a fixed Id and text, and the view's Status shows the same
            // text.
            IBarcodeLabelStatus newStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelStatus>();
            newStatus.Id = new Guid("C12EF006-0B70-40D2-BF43-1317CF025CD9");
            newStatus.Status = "Barcode labels printed";
            barcodeLabel.Status = newStatus;
            m_ViewObject.Status = newStatus.Status;
        }

        private IHouseBarcodeLabelReport GetBarcodeLabelReport(IBarcodeLabel barcodeLabel, bool isThermal)
        {
            // The report kind comes from the view object's label type and the thermal flag; the
            // label and the view object's image are then passed to it.
            var barcodeLabelReport = m_BarcodelabelReportProvider.ProvideReport(m_ViewObject.BarcodeLabelType, isThermal);
            barcodeLabelReport.SetupReport(barcodeLabel, m_ViewObject.Image);
            return barcodeLabelReport;
        }

        private void SaveCommandHandler(object obj)
        {
            // The view closes only after a successful save.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        private bool DoSave()
        {
            // View validation runs first, and entity validation runs only when it passes.
            if (!View.Validate())
            {
                return false;
            }

            if (!ValidateBarcodeLabel())
            {
                return false;
            }
            
            try
            {
                // The service returns the saved entity, which replaces the wrapped one so later
                // saves and deletes use its Id.
                m_BarcodeLabelEntity = TransportationServiceClient.SaveBarcodeLabel(m_ViewObject.WrappedEntity as IBarcodeLabel);
                m_ViewObject.WrappedEntity = m_BarcodeLabelEntity;
                m_ViewObject.IsDirty = false;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported in a warning alert, and false then stops
                // printing or closing.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save a barcode label.").Exception(ex));
                m_MessageBoxService.Alert(Resources.BarcodeLabelPresenterSaveCaption, Resources.CollectionNotePresenterSaveInstruction, Resources.CollectionNotePresenterSaveDescription, DialogIcon.Warning);
                return false;
            }

            return true;
        }

        private bool ValidateBarcodeLabel()
        {
            // Commit validation, checked up to Error level.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // The view serves as the UI context for the IsValid notice, and each returned error is
            // mapped to an Error-type failed result.
            var results = m_ViewObject.Validate(context, View).Select(x => new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                RuleName = x.RuleName,
                ErrorType = FailedValidationType.Error
            }).ToList();

            // The dialog service's answer decides whether DoSave continues.
            return m_ValidationDialogService.CheckAndNotify(results);
        }

        /// <summary>
        /// Setting cancel keeps the host open. Yes keeps it open only if the save fails, Cancel
        /// always keeps it open, and No closes without saving.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Deleting)
            {
                return;
            }

            if (m_ViewObject.IsDirty)
            {
                PromptSaveResult result = m_MessageBoxService.PromptSave("barcode label");
                if (result == PromptSaveResult.Yes)
                {
                    cancel = !DoSave();
                }
                else if (result == PromptSaveResult.Cancel)
                {
                    cancel = true;
                }
            }
        }

        public void HostClosed()
        {
            // Detaches the view object's write-back handler, then disposes the report if one was
            // shown.
            m_ViewObject.Unbind();

            if (m_Report != null)
            {
                m_Report.Dispose();
            }
        }
    }
}
