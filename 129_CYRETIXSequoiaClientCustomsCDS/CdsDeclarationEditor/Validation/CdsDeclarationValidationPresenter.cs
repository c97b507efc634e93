/*
 * Validates a CDS declaration and shows the results in a grid, revalidating whenever the
 * declaration changes. ShowValidationResults attaches a change handler and starts a background run
 * that maps the declaration and validates it. When the run finishes, the grid is built and bound
 * to a shared BindingList. Later edits and Retry clear that list and refill it. Result Message
 * strings are parsed as JSON into the nested classes and turned into rows with a severity and a
 * box label. HostClosed undoes the subscriptions made by ShowValidationResults and the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Client.Interface.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Validation
{
    public class CdsDeclarationValidationPresenter : ICdsDeclarationValidationPresenter
    {
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityGridPresenter<CdsDeclarationValidationViewObject> m_GridPresenter;
        private readonly ICdsDeclarationValidationController m_ValidationController;
        private readonly ICdsDeclarationValidationView m_View;
        private readonly IHeliosCdsDeclarationsMapper m_HeliosCdsDeclarationsMapper;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// The declaration being validated, set by ShowValidationResults. Retry and the
        /// property-change handler reuse it, so both need ShowValidationResults to have run first.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// The single list behind the grid's DataSource. Clearing it or adding to it updates the
        /// shown rows in place, so it is created once and never replaced.
        /// </summary>
        private readonly BindingList<CdsDeclarationValidationViewObject> m_BindingList;
        /// <summary>
        /// Kept so HostClosed can unsubscribe the handler that BindEvents registered.
        /// </summary>
        private SubscriptionToken m_CloseCdsDeclarationValidationViewEventSubscription;

        public CdsDeclarationValidationPresenter(ISequoiaEntityGridPresenter<CdsDeclarationValidationViewObject> gridPresenter, 
            ICdsDeclarationValidationController validationController, 
            IHeliosCdsDeclarationsMapper heliosCdsDeclarationsMapper, 
            ICdsDeclarationValidationView view, IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator)
        {
            m_GridPresenter = gridPresenter;
            m_ValidationController = validationController;
            m_HeliosCdsDeclarationsMapper = heliosCdsDeclarationsMapper;
            m_View = view;
            m_EventAggregator = eventAggregator;

            m_BindingList = new BindingList<CdsDeclarationValidationViewObject>();
            // Gives the view this presenter so its close button and host-closed calls route back
            // here.
            m_View.SetPresenter(this);
            CreateCommands(delegateCommandFactory);

            BindEvents();
        }

        public void ShowValidationResults(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Removing before adding keeps one handler on the object when ShowValidationResults is
            // called again with the same declaration, so one change does not trigger duplicate
            // revalidation.
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
            m_ViewObject.PropertyChanged += OnPropertyChanged;
            FetchValidationRulesAsync(viewObject);
        }

        public void HostClosed()
        {
            // Tears down the grid, then detaches from the declaration and the event aggregator so
            // no handler fires after close.
            m_GridPresenter.HostClosed();
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnPropertyChanged;
            }
            m_EventAggregator.GetEvent<CloseCdsDeclarationValidationViewEvent>().Unsubscribe(m_CloseCdsDeclarationValidationViewEventSubscription);
        }

        public ICommand RetryCommand { get; private set; }
     
        public ICdsDeclarationValidationView View
        {
            get
            {
               return m_View;
            }
        }

        public ICommand CloseViewCommand { get; private set; }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void BindEvents()
        {
            // A CloseCdsDeclarationValidationViewEvent published elsewhere closes this view the
            // same way the close button does.
            m_CloseCdsDeclarationValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseCdsDeclarationValidationViewEvent>().Subscribe(CdsDeclarationEditorClosedEventHandler);
        }

        private void CdsDeclarationEditorClosedEventHandler(object payload)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void CloseViewCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private void RetryCommandHandler(object obj)
        {
            // Cleared first because the completion handler appends to the existing list; without
            // this, the old rows would stay beside the new ones.
            m_BindingList.Clear();
            FetchValidationRulesAsync(m_ViewObject);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs synchronously on the thread raising the change and revalidates the whole
            // declaration on every property change. Unlike the first fetch, it does not rebuild
            // the grid; it only refills the list already bound to it.
            m_BindingList.Clear();
            // When the changed property's name contains AdditionalProcedureCode (ignoring case),
            // the view object first finalises its additional commodity and procedure lists so
            // validation sees them.
            if (e.PropertyName.Contains("AdditionalProcedureCode",StringComparison.InvariantCultureIgnoreCase))
            {
                m_ViewObject.FinaliseAdditionalCommodityAndProcedureLists();
            }
            var validationResults = GetValidationResults(m_ViewObject);
            PopulateBindingListFromValidationResults(validationResults);
        }

        private void FetchValidationRulesAsync(CdsDeclarationViewObject declarationViewObject)
        {
            // The first lambda runs on the worker and does the mapping and validation. The second
            // runs on completion, where an exception from the first arrives in e.Error instead of
            // being thrown.
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
               (obj, e) => e.Result = GetValidationResults(declarationViewObject),
               (obj, e) => 
               {
                   try
                   {
                       if (e.Error != null)//ShowErrorView rather than throwing as we need to hide progess indicatorView
                       {
                           ShowErrorView();
                       }
                       else
                       {
                           var validationResults = (IList<IValidationResult>)e.Result;
                           SetupGrid(validationResults);                           
                           m_View.IsBusy = false;                          
                       }                  
                   }
                   catch (Exception ex)
                   {
                       Logger.Error(x => x.Message("An unexpected exception occurred when setting up the gCDS Declaration validation result").Exception(ex));
                       ShowErrorView();
                   }
               });
            // Set before the worker starts so the busy state covers the whole run. The success
            // path clears it, and the error paths show the error view instead.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private IList<IValidationResult> GetValidationResults(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            Logger.Debug(x => x.Message("About to validate a {0} CDS Declaration", cdsDeclarationViewObject.InternalDeclarationType.Code));
            // Maps the wrapped entity into the form the validation controller takes; the
            // declaration type code is passed alongside it.
            var heliosCdsDeclaration = m_HeliosCdsDeclarationsMapper.MapCdsDeclaration(cdsDeclarationViewObject.WrappedEntity);
            return m_ValidationController.Validate(heliosCdsDeclaration, cdsDeclarationViewObject.WrappedEntity.InternalDeclarationType.Code);
        }
        
        private void SetupGrid(IList<IValidationResult> validationResults)
        {
            // Null or empty results still build the grid, so the user sees an empty list rather
            // than no grid at all.
            if (validationResults == null || !validationResults.Any())
            {
                Logger.Debug("No validation result found. Showing an empty grid");
                validationResults = new List<IValidationResult>();
            }

            // Rebuilt and re-hosted on every fetch, including Retry; the view's panel replaces
            // whatever control it held before.
            m_GridPresenter.BuildGrid("grid://declarationValidationGridBuilder");
            PopulateBindingListFromValidationResults(validationResults);           
            m_GridPresenter.DataSource = m_BindingList;
            m_View.SetValidationGridControl(m_GridPresenter.View);

        }

        private void PopulateBindingListFromValidationResults(IList<IValidationResult> validationResults)
        {
            //SetupGrid will display values in the same order they were added in, we want to display fatals at the top, so put them into priority order
            var priorityOrder = new[]{2,1,0,3};
            foreach (var validationResult in from x in validationResults orderby priorityOrder[(int)x.Severity] ascending select x)
            {
                Logger.Debug(x => x.Message("Deserializing a validation result message into a DeserializedValidationResult object"));
                // The Message string is expected to hold JSON matching
                // DeserializedValidationResult.
                var deserializedValidationResult = JsonConvert.DeserializeObject<DeserializedValidationResult>(validationResult.Message);
                var cdsDeclarationValidationviewObject = SetViewObject(deserializedValidationResult, validationResult.Severity);
                if (cdsDeclarationValidationviewObject == null)
                {
                    Logger.Warn(x => x.Message("Unable to deserialize from validation result message {0}", validationResult.Message));
                    return;
                }
                m_BindingList.Add(cdsDeclarationValidationviewObject);
            }
           
        }

        private CdsDeclarationValidationViewObject SetViewObject(DeserializedValidationResult deserializedValidationResult, ValidationSeverity validationResultSeverity)
        {
            // The error text becomes the row description whether or not a box label can be built.
            var description = deserializedValidationResult.ErrorMessage;

            //handle unexpected Helios results
            if (deserializedValidationResult.DataElements == null || !deserializedValidationResult.DataElements.Any())
            {
                // With no data elements, the row is still added, with a null box label.
                Logger.Warn("No SAD box data sent from Helios unable to set SAD box data");
                return new CdsDeclarationValidationViewObject(description, validationResultSeverity,null);
            }

            // Only the first data element labels the row; further elements and SadBoxes are not
            // used here. Example: DisplayName "Origin" with DE "5/16" gives "Origin [5/16]", while
            // an empty or null DE gives just "Origin".
            var sadBox = deserializedValidationResult.DataElements[0];
            var boxId = !string.IsNullOrEmpty(sadBox.DataElement) ? string.Format("{0} [{1}]", sadBox.DisplayName, sadBox.DataElement) : string.Format("{0}", sadBox.DisplayName);

            return new CdsDeclarationValidationViewObject(description, validationResultSeverity, boxId);
        }

        private void ShowErrorView()
        {
            // Used by both failure paths of the fetch completion handler, in place of clearing the
            // busy state.
            View.ShowError("810019", Resources.ErrorOpenValidationDialogCaption, Resources.ErrorOpenValidationDialogMessage, "Retry");
        }

        /// <summary>
        /// Shape of the JSON held in a validation result's Message. Property names map directly
        /// except where JsonProperty renames them.
        /// </summary>
        public class DeserializedValidationResult
        {
            public string ErrorMessage { get; set; }
            public ValidationErrorBoxNumbers[] SadBoxes { get; set; }
            public ValidationErrorDataElements[] DataElements { get; set; }

        }

        public class ValidationErrorBoxNumbers
        {
            public string BoxNumber { get; set; }
            public string DisplayName { get; set; }
            /// <summary>
            /// Filled from the JSON key "Properties".
            /// </summary>
            [JsonProperty("Properties")]
            public string[] AffectedSubProperties { set; get; }
        }

        public class ValidationErrorDataElements
        {
            /// <summary>
            /// Filled from the JSON key "DE".
            /// </summary>
            [JsonProperty("DE")]
            public string DataElement { get; set; }
            public string DisplayName { get; set; }
            /// <summary>
            /// Filled from the JSON key "Properties".
            /// </summary>
            [JsonProperty("Properties")]
            public string[] AffectedSubProperties { set; get; }
        }


    }
}
