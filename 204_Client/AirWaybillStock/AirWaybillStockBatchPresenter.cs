/*
 * Drives a form that creates one new air waybill stock batch and saves it through the
 * transportation service. The constructor builds the commands, hands itself to the view, then
 * creates a fresh batch entity, wraps it in a view object and binds that to the view. While the
 * user edits, changes to the carrier prefix trigger an air carrier lookup, either a direct single
 * match or a modal search dialog. Saving runs view, entity and number-range checks in turn, calls
 * the service, and on success publishes an added event and asks for the view to be closed.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    public class AirWaybillStockBatchPresenter : IAirWaybillStockBatchPresenter
    {
        /// <summary>
        /// The view passed in at construction; it receives this presenter and the binding, and is
        /// the payload of the close event after a successful save.
        /// </summary>
        private IAirWaybillStockBatchView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Wraps m_AirWaybillBatch; every save, validation and lookup reads or writes through it
        /// rather than the entity directly.
        /// </summary>
        private AirWaybillStockBatchViewObject m_ViewObject;
        private IAirWaybillBatch m_AirWaybillBatch;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
                
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public IAirWaybillStockBatchView View
        {
            get { return m_View; }            
        }

        /// <summary>
        /// The order matters: the commands exist before the view gets the presenter, and
        /// SetupViewObject runs last so the binding goes to a view that already holds this
        /// presenter.
        /// </summary>
        public AirWaybillStockBatchPresenter(IAirWaybillStockBatchView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();

            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
            SetupViewObject();
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCarrierCommand = commandFactory.CreateDelegateCommand<string>(LookupAirCarrierHandler);
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
        }

        /// <summary>
        /// The stock-added event (with a null payload) and the close request are raised only when
        /// DoSave succeeds; on any failure the form stays open with the user's input intact.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (DoSave())
            {
                m_EventAggregator.GetEvent<AirWaybillStockAddedEvent>().Publish(null);
                m_EventAggregator.GetEvent<Interface.Events.CloseViewEvent>().Publish(m_View);
            }
        }

        /// <summary>
        /// Checks run in order (view controls, entity commit rules, number range), and the first
        /// failing stage stops the save, so a user sees only one stage's errors at a time. IsDirty
        /// is cleared only after the service call returns without throwing.
        /// </summary>
        private bool DoSave()
        {
            if (!m_View.Validate())
            {
                return false;
            }

            if (!IsValid(m_ViewObject.WrappedEntity))
            {
                return false;
            }

            if (!IsValidNumberRange(m_ViewObject.WrappedEntity))
            {
                return false;
            }

            try
            {
                m_TransportationServiceClient.CreateAirWaybillBatch(m_ViewObject.WrappedEntity);
                m_ViewObject.IsDirty = false;
            }
            catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts.AirWaybillBatchValidationFault> ex)
            {
                // A batch validation fault from the service is shown as ordinary validation
                // errors, one per message in the fault detail, instead of as a generic failure.
                m_ValidationDialogService.CheckAndNotify(ex.Detail.ValidationErrors.Select(x => new Common.Validation.FailedValidationResult { ErrorMessage = x, ErrorType = Common.Validation.FailedValidationType.Exception }).ToList());
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged with its details while the user sees only a
                // generic alert.
                Logger.Error(x => x.Message("an error occurred when attempting to save the AirWaybillBatch").Exception(ex));
                m_MessageBoxService.Alert("Save", "Unable to save", "An error occurred while saving", DialogIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates for commit up to Error level; any returned result at all counts as failure,
        /// and each one is reported with the Exception error type.
        /// </summary>
        private bool IsValid(IAirWaybillBatch airWaybillBatch)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validationResults = airWaybillBatch.Validate(validationContext).ToList();

            if (!validationResults.Any()) return true;

            m_ValidationDialogService.CheckAndNotify(validationResults.Select(x => new Common.Validation.FailedValidationResult { ErrorMessage = x.ErrorMessage, ErrorType = Common.Validation.FailedValidationType.Exception }));
            return false;
        }

        /// <summary>
        /// Accepts the range only if both ends are positive integers, the last is not below the
        /// first, and the inclusive count is at most 1000. int.TryParse fails on null, empty,
        /// non-digit or out-of-range text, so each of those gets its own message.
        /// </summary>
        private bool IsValidNumberRange(IAirWaybillBatch airWaybillBatch)
        {
            int firstNumber;
            if (!int.TryParse(airWaybillBatch.FirstAirWaybillNumber, out firstNumber))
            {
                m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "FirstAirWaybillNumber must be a valid integer", ErrorType = Common.Validation.FailedValidationType.Exception } });
                return false;
            }
            else if (firstNumber <= 0)
            {
                m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "FirstAirWaybillNumber must be greater than zero", ErrorType = Common.Validation.FailedValidationType.Exception } });
                return false;
            }

            int lastNumber;

            // A count, when present, takes precedence and the last-number text is ignored: first
            // "100" with a count of 5 gives a last number of 104.
            if (airWaybillBatch.NumberOfAirWaybills.HasValue)
            {
                if (airWaybillBatch.NumberOfAirWaybills.Value <= 0)
                {
                    m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "NumberOfAirWaybills must be greater than zero", ErrorType = Common.Validation.FailedValidationType.Exception } });
                    return false;
                }
                lastNumber = firstNumber + airWaybillBatch.NumberOfAirWaybills.Value - 1;
            }
            else
            {
                // Used only when no count is given, so the last-number text is then required.
                if (!int.TryParse(airWaybillBatch.LastAirWaybillNumber, out lastNumber))
                {
                    m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "LastAirWaybillNumber must be a valid integer", ErrorType = Common.Validation.FailedValidationType.Exception } });
                    return false;
                }

                if (lastNumber <= 0)
                {
                    m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "LastAirWaybillNumber must be greater than zero", ErrorType = Common.Validation.FailedValidationType.Exception } });
                    return false;
                }

                if (lastNumber < firstNumber)
                {
                    m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "LastAirWaybillNumber must be greater than FirstAirWaybillNumber", ErrorType = Common.Validation.FailedValidationType.Exception } });
                    return false;
                }
            }

            // The count is inclusive: 100 to 1099 gives 1000 and passes, while 100 to 1100 gives
            // 1001 and is rejected.
            if (lastNumber - firstNumber + 1 > 1000)
            {
                m_ValidationDialogService.CheckAndNotify(new List<Common.Validation.IFailedValidationResult> { new Common.Validation.FailedValidationResult { ErrorMessage = "The number of generated stock cannot exceed 1000", ErrorType = Common.Validation.FailedValidationType.Exception } });
                return false;
            }
            return true;
        }
        

        /// <summary>
        /// The command parameter becomes the dialog's initial lookup text.
        /// </summary>
        private void LookupAirCarrierHandler(string obj)
        {
            DoLookupAirCarrier(obj);
        }

        private void SetupViewObject()
        {
            // Each presenter creates its own new batch entity with a fresh Guid; nothing existing
            // is loaded.
            m_AirWaybillBatch = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillBatch>(Guid.NewGuid());
            m_ViewObject = new AirWaybillStockBatchViewObject(m_AirWaybillBatch);
            // Subscribed before binding, so property changes raised from the bound view are seen
            // from the start.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_View.SetBinding(m_ViewObject);
            // Reset after binding so the new form starts out not dirty whatever SetBinding did to
            // the flag.
            m_ViewObject.IsDirty = false;
        }

        /// <summary>
        /// Reacts only to the "AirCarrierPrefix" property name. The typed prefix is resolved to a
        /// carrier by an exact single lookup first, and the dialog is opened only when that finds
        /// nothing.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AirCarrierPrefix")
            {
               // Returns early when the shown prefix already matches the selected carrier's
               // prefix, which stops a repeat lookup for a carrier already chosen. With no carrier
               // selected, the right side is null, so this returns only when the shown prefix is
               // also null.
               if (m_ViewObject.AirWaybillPrefixDisplayName == m_ViewObject.AirCarrierLookup?.AirWaybillPrefix)
                {
                    return;
                }

                // Clearing the prefix also clears the carrier and both display names, so no stale
                // carrier stays attached to the batch.
                if (string.IsNullOrEmpty(m_ViewObject.AirWaybillPrefix))
                {
                    m_ViewObject.AirCarrierLookup = null;
                    m_ViewObject.AirCarrierDisplayName = string.Empty;
                    m_ViewObject.AirWaybillPrefixDisplayName = string.Empty;
                    return;
                }

                // Single quotes are doubled so the typed text stays inside the quoted Like
                // literal: O'K becomes O''K.
                var filter = string.Format("([AirWaybillPrefix] Like '%{0}%')",
                                        m_ViewObject.AirWaybillPrefix.Replace("'", "''"));
                var airCarrier = m_LookupService.GetSingleLookup<IAirCarrierLookup>(filter);
                if (airCarrier != null)
                {
                    m_ViewObject.AirCarrierLookup = airCarrier;
                    m_ViewObject.AirCarrierDisplayName = airCarrier.Name;
                    m_ViewObject.AirWaybillPrefixDisplayName = airCarrier.AirWaybillPrefix;
                    return;
                }

                // When nothing matches, the dialog opens prefilled with the typed prefix.
                DoLookupAirCarrier(m_ViewObject.AirWaybillPrefix);
            }
        }

        private void DoLookupAirCarrier(string filter)
        {
            // The {0} template is passed unformatted as the query, and the typed text goes
            // separately as LookupText.
            var queryFilter = "([AirWaybillPrefix] Like '%{0}%' or [Code] Like '%{0}%' or [Name] Like '%{0}%') ";
            // Build params to call modal box to find air carrier
            var arguments = new Dictionary<string, object>
                {
                    {"LookupText", filter},
                    {"Title", "Air Carrier"}, 
                    {"Description", "Lookup AirCarrier by Code, Name or Prefix"}, 
                    {"ClientLookupService", m_LookupService},
                    {"SequoiaQuery", new SequoiaQuery(queryFilter)},
                    {"SequoiaEntityType", typeof (IAirCarrierLookup)},
                    {"FilterColumns", new[] {"Code", "Name", "AirWaybillPrefix"}},
                    {"GridBuilderName", "grid://AirCarrierLookupGrid"},
                    {"Width", 400},
                    {"Height", 600}
                };

            var modalUri = "lookupDialog://sequoiaEntityLookupDefault";

            // A cancelled dialog or a result that is not an entity yields null, which leaves every
            // view object field unchanged.
            var airCarrier = m_LookupDialogService.Lookup(modalUri, arguments) as ISequoiaEntity;
            if (airCarrier == null)
                return;

            // The handler is detached so the assignments below do not re-enter
            // OnViewObjectPropertyChanged and start another lookup. It is re-attached afterwards.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.AirCarrierLookup = (IAirCarrierLookup)airCarrier;
            // Formatting with "{0}" turns a null name or prefix into an empty string.
            m_ViewObject.AirCarrier = string.Format("{0}", m_ViewObject.AirCarrierLookup.Name);
            m_ViewObject.AirWaybillPrefix = string.Format("{0}", m_ViewObject.AirCarrierLookup.AirWaybillPrefix);

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Never cancels closing; cancel is left as the caller set it.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// Detaches the property handler and releases the view's event bindings; no further
        /// presenter logic should run after this.
        /// </summary>
        public void HostClosed()
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_View.UnbindEvents();
        }

        #region Commands

        /// <summary>
        /// Assigned once in CreateCommands; they are bound to LookupAirCarrierHandler and
        /// SaveCommandHandler.
        /// </summary>
        public ICommand LookupCarrierCommand { get; set; }
        public ICommand SaveCommand { get; set; }

        #endregion
    }
}
