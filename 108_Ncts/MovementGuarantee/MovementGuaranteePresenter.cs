/*
 * Loads a movement guarantee and its goods items on a background worker, works out potential duty,
 * VAT and other amounts per item from commodity duty and VAT rates, totals them against the amount
 * still available on the guarantee reference, and saves or deletes the record through the NCTS
 * service client. OpenMovementGuarantee starts FetchDataAsync, whose completion wraps the entity,
 * refills the item list, recalculates totals and builds the grid once. Later item edits reach
 * OnViewObjectPropertyChanged, which chains recalculations from commodity code or value, through
 * duty, VAT and other, to the item total and then the guarantee totals. A subscription to
 * "movementGuaranteeSaved" messages refetches when this record is saved and refreshes the
 * allocated amount when another record with the same guarantee reference is saved. The rate cache,
 * the allocated amount and the flag recording worker-side calculations are shared between these
 * paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public class MovementGuaranteePresenter : IMovementGuaranteePresenter,
                                              IBaseAsynchronousDataViewPresenter
    {
        #region Fields

        private readonly IMovementGuaranteeView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IToolbarGridPresenter<MovementGuaranteeItemViewObject> m_ListPresenter;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Set by OpenMovementGuarantee; while it is null, FetchDataAsync returns without doing
        /// anything.
        /// </summary>
        private IMovementGuarantee m_MovementGuarantee;
        private readonly INctsServiceClient m_NctsServiceClient;

        private readonly MovementGuaranteeViewObject m_ViewObject;
        /// <summary>
        /// Rate results keyed by commodity code; only non-null results are stored, so a code whose
        /// lookup returned null is looked up again on each later request.
        /// </summary>
        private readonly Dictionary<string, ICommodityDutyVatRateResult> m_DutyVatRates = new Dictionary<string, ICommodityDutyVatRateResult>();
        private SubscriptionServiceToken m_MovementGuaranteeSavedToken;
        /// <summary>
        /// Allocated amount returned by the service for the guarantee reference;
        /// RecalculateGuaranteeTotals subtracts it from the reference total to give the available
        /// amount.
        /// </summary>
        private decimal m_AllocatedGuaranteeAmount;
        /// <summary>
        /// Becomes true on the first successful fetch, after the grid and view bindings are built,
        /// so later fetches only refresh the data; AddItemCommandHandler also checks it before
        /// focusing the grid.
        /// </summary>
        private bool m_BindingsCreated;
        /// <summary>
        /// Stays null until SetupGrid runs on the first successful fetch; item removal and the
        /// current-row handlers rely on it.
        /// </summary>
        private BindingSource m_RowBindingList;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string m_CurrentUserName;
        /// <summary>
        /// Guards against a second delete prompt; it stays true after a confirmed delete so
        /// HostClosing does not then ask to save.
        /// </summary>
        private bool m_Deleteing;

        /// <summary>
        /// Re-entry guard so only one remove prompt can be open at a time.
        /// </summary>
        private bool m_DeletingRow;
        /// <summary>
        /// Set by CalculatePotentialDutyAndVat during the worker fetch, then read and cleared on
        /// completion so a record whose amounts were filled in automatically is marked dirty.
        /// </summary>
        private bool m_PotentialDutyAndVatCalculated;

        public ICommand RetryCommand { get; private set; }
        public IMovementGuaranteeView View
        {
            get
            {
                return m_View;
            }
        }
        public ICommand SaveCommand
        {
            get;
            private set;
        }

        public ICommand DeleteCommand
        {
            get;
            private set;
        }

        private ICommand AddItemCommand { get; set; }
        private ICommand RemoveItemCommand { get; set; }
        #endregion Fields

        #region Constructors

        /// <summary>
        /// The view receives the presenter before m_ViewObject exists; the view object wraps no
        /// entity until the first fetch completes and calls WrapEntity.
        /// </summary>
        public MovementGuaranteePresenter(IDelegateCommandFactory commandFactory,
                                          IMovementGuaranteeView view,
                                          IServiceClientFactory serviceClientFactory,
                                          IDomainEntitiesProvider domainEntitiesProvider,
                                          IMessageBoxService messageBoxService,
                                          IEventAggregator eventAggregator,
                                          IToolbarGridPresenter<MovementGuaranteeItemViewObject> listPresenter,
                                          IValidationDialogService validationDialogService,
                                          ISubscriptionService subscriptionService,
                                          CYRETIX.Sequoia.Composite.WinForms.Services.IUserInfoService userInfoService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ListPresenter = listPresenter;
            m_ValidationDialogService = validationDialogService;
            m_SubscriptionService = subscriptionService;

            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_CurrentUserName = userInfoService.UserName;

            CreateCommands(commandFactory);
            BindToEvents();

            m_View.SetPresenter(this);

            m_ViewObject = new MovementGuaranteeViewObject();
        }
        #endregion Contructors

        #region Public Methods

        public void OpenMovementGuarantee(IMovementGuarantee movementGuarantee)
        {
            m_MovementGuarantee = movementGuarantee;
            FetchDataAsync();
        }

        #endregion Public Methods

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
#pragma warning disable 612
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AddItemCommand = commandFactory.CreateDelegateCommand<object>(AddItemCommandHandler);
            RemoveItemCommand = commandFactory.CreateDelegateCommand<object>(RemoveItemCommandHandler);
#pragma warning restore 612
        }

        /// <summary>
        /// A fresh token is made on each call because this runs both at construction and again
        /// after a failed save, once UnbindEvents has removed the earlier subscription.
        /// </summary>
        private void BindToEvents()
        {
            m_MovementGuaranteeSavedToken = new SubscriptionServiceToken("movementGuaranteeSaved");
            m_SubscriptionService.Subscribe(m_MovementGuaranteeSavedToken, OnMovementGuaranteeSaved);
        }

        /// <summary>
        /// Content that is not a byte array is ignored; the deserialised payload is handled
        /// synchronously on the view's thread because the handler touches bound view state.
        /// </summary>
        private void OnMovementGuaranteeSaved(object sender, MessageReceivedEventArgs e)
        {
            var payload = e.Content as byte[];
            if (payload == null)
                return;

            var movementGuaranteeSaved = payload.BinaryDeserializeObject<MovementGuaranteeSavedEventPayload>();
            m_View.SafeInvokeSync(() => HandleMovementGuaranteeSavedSync(movementGuaranteeSaved));
        }

        /// <summary>
        /// Two cases: a save of this record triggers a full refetch, while a save of another record
        /// that uses the same guarantee reference only refreshes the allocated amount, with a
        /// synchronous service call, and the derived totals.
        /// </summary>
        private void HandleMovementGuaranteeSavedSync(MovementGuaranteeSavedEventPayload movementGuaranteeSaved)
        {
            if (m_ViewObject.WrappedEntity.Id == movementGuaranteeSaved?.MovementGuaranteeId)
            {
                FetchDataAsync();
                View.Validate(); //if external comment or warning saved we need to refresh the warning.
                return;
            }

            // Saves of records under a different guarantee reference leave the allocated amount
            // unchanged, so nothing is recalculated.
            if (m_ViewObject.GuaranteeReference != movementGuaranteeSaved?.GuaranteeReference)
                return;

            //re-calc the allocated amounts if guarantee reference exists
            m_AllocatedGuaranteeAmount = m_NctsServiceClient.GetAllocatedGuaranteeAmount(
                    m_ViewObject.GuaranteeReference, m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_MovementGuarantee));

            RecalculateGuaranteeTotals();
            View.Validate(); //need to validate again as amount allocated has been updated
        }

        /// <summary>
        /// Null item totals count as zero. For example, item totals of 120.50, null and 30 give
        /// 150.50; a reference total of 1000 with 400 allocated gives an available amount of 600.
        /// </summary>
        private void RecalculateGuaranteeTotals()
        {
            m_ViewObject.TotalPotentialAmountForThisRecord = m_ViewObject.MovementGuaranteeItems.Sum(
                y => y.TotalPotential ?? 0.00m);
            m_ViewObject.AvailableGuaranteeReferenceAmount = m_ViewObject.TotalGuaranteeReferenceAmount - m_AllocatedGuaranteeAmount;
        }

        /// <summary>
        /// The command parameter is ignored; the row removed is the binding source's current row,
        /// and only after the user confirms.
        /// </summary>
        private void RemoveItemCommandHandler(object objectToRemove)
        {
            if (m_DeletingRow)
                return;

            m_DeletingRow = true;

            var result = m_MessageBoxService.PromptDelete("goods item");

            if (result == PromptDeleteResult.Yes)
            {
                var selectedItem = m_RowBindingList.Current as MovementGuaranteeItemViewObject;
                m_ViewObject.RemoveMovementGuaranteeItem(selectedItem);
            }

            m_DeletingRow = false;
        }

        /// <summary>
        /// New rows are stamped with the current user and time. On a first fetch with no items,
        /// RefreshMovementGuaranteeItems calls this before the grid exists, so focusing is skipped.
        /// </summary>
        private void AddItemCommandHandler(object obj)
        {
            var movementGuaranteeItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>();
            movementGuaranteeItem.ModifiedByUser = m_CurrentUserName;
            movementGuaranteeItem.ModifiedOn = DateTime.Now;
            m_ViewObject.AddMovementGuaranteeItem(movementGuaranteeItem);

            if (m_BindingsCreated)
            {
                m_ListPresenter.SetFocusFirstColumn(m_ViewObject.MovementGuaranteeItems.Count - 1); // Focus first column in last row
            }
        }

        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        /// <summary>
        /// The worker thread fetches the items and the allocated amount and fills in duty and VAT
        /// for saved items that have neither. The completion handler applies the results to the
        /// view object, sets up the grid once, and either clears the busy state or shows the retry
        /// error view.
        /// </summary>
        private void FetchDataAsync()
        {
            if (m_MovementGuarantee == null) return;

            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (sender, e) =>
            {
                var output = new GuaranteeData
                {
                    MovementGuaranteeItems = m_NctsServiceClient.GetMovementGuaranteeItems(m_MovementGuarantee),
                    AmountAlreadyAllocatedToGuarantee = m_NctsServiceClient.GetAllocatedGuaranteeAmount(
                        m_MovementGuarantee.TransitGuarantee?.GuaranteeReference,
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_MovementGuarantee))
                };

                //holds only user entered fields
                var rowsWithJustCommodityCode = output.MovementGuaranteeItems.Where(
                    x => x.Id != Guid.Empty
                         && x.PotentialDuty == null
                         && x.PotentialVat == null);
                foreach (var movementGuaranteeItem in rowsWithJustCommodityCode)
                {
                    CalculatePotentialDutyAndVat(movementGuaranteeItem);
                }

                e.Result = output;
            },
            (sender, e) =>
            {
                try
                {
                    if (e.Error == null)
                    {
                        var data = (GuaranteeData)e.Result;

                        // The entity is wrapped again on every successful fetch, so a refetch
                        // replaces whatever was shown before.
                        m_ViewObject.WrapEntity(m_MovementGuarantee);

                        var m = data.MovementGuaranteeItems;
                        // Items with an empty Id came from the service and have not yet been
                        // saved, so they are stamped as changed by "Automatic Process".
                        foreach (var item in m.Where(x => x.Id == Guid.Empty))
                        {
                            UpdateModifiedDetails(item, "Automatic Process");
                        }
                        RefreshMovementGuaranteeItems(m);

                        m_AllocatedGuaranteeAmount = data.AmountAlreadyAllocatedToGuarantee;
                        RecalculateGuaranteeTotals();
                        // Adds this record's own total back onto the available amount. For
                        // example, 600 available and 150.50 for this record give 750.50, the limit
                        // that DoSave compares this record's total against.
                        m_ViewObject.ActualAvailableGuaranteeReferenceAmount = m_ViewObject.AvailableGuaranteeReferenceAmount
                                                                               + m_ViewObject.TotalPotentialAmountForThisRecord;

                        // RefreshMovementGuaranteeItems has already attached the property handler,
                        // so removing it before adding keeps exactly one subscription.
                        if (!m_BindingsCreated)
                        {
                            SetupGrid();
                            m_View.SetBindingSource(m_ViewObject);
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            m_BindingsCreated = true;
                        }

                        // Pushes the refilled list to the grid, because
                        // RefreshMovementGuaranteeItems suppresses list change events while it
                        // adds rows.
                        m_RowBindingList.ResetBindings(false);
                        OnDataLoaded();

                        //clear entity dirty flag after recalculations
                        m_ViewObject.IsDirty = m_ViewObject.MovementGuaranteeItems.Any(x => x.WrappedEntity.Id == Guid.Empty)
                                               || m_PotentialDutyAndVatCalculated; //add save button;

                        m_PotentialDutyAndVatCalculated = false;
                        // The busy state is cleared only on this success path; on failure the
                        // error view with a Retry option is shown instead.
                        m_View.IsBusy = false;
                    }
                    else
                    {
                        Logger.Error(x => x.Message("An unexpected error occured when fetching Ncts Movement Guarantee")
                                          .Exception(e.Error));
                        ShowErrorView();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected error occured when fetching Ncts Movement Guarantee")
                                                .Exception(ex));
                    ShowErrorView();
                }
            });

            // Busy is set before the worker starts, so the view shows loading until the completion
            // handler runs.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread for stored items, and only when the value is positive and a
        /// rate was found. For example, a value of 1000 with 12% duty gives an unrounded duty of
        /// 120; with 20% VAT, the VAT is (1000 + 120) × 20 / 100 = 224.00. Without a duty rate, VAT
        /// is not set here. TotalPotential is not computed on this path.
        /// </summary>
        private void CalculatePotentialDutyAndVat(IMovementGuaranteeItem item)
        {
            var dutyVatRate = this.GetDutyAndVatRates(item.CommodityCode);
            if (dutyVatRate == null)
            {
                return;
            }
            if (item.Value > 0)
            {
                if (dutyVatRate.DutyRatePercentage.HasValue)
                {
                    item.PotentialDuty = item.Value * dutyVatRate.DutyRatePercentage.Value / 100;
                }
                if (dutyVatRate.VatRatePercentage.HasValue)
                {
                    if (item.PotentialDuty.HasValue)
                    {
                        item.PotentialVat = Math.Round(((item.Value + item.PotentialDuty.Value)
                                                     * dutyVatRate.VatRatePercentage.Value / 100), 2, MidpointRounding.AwayFromZero);
                    }
                }
                item.PotentialOther = 0.00m;
                item.AdditionalDutyPercentage = 0.00m;

                item.Warnings = dutyVatRate.Warnings?.ToList() ?? new List<string>();

                m_PotentialDutyAndVatCalculated = true;
            }
        }

        /// <summary>
        /// Returns null for empty codes or failed lookups; otherwise the result is served from the
        /// cache, fetched and stored on first use.
        /// </summary>
        private ICommodityDutyVatRateResult GetDutyAndVatRates(string commodityCode)
        {
            if (string.IsNullOrEmpty(commodityCode))
            {
                return null;
            }

            ICommodityDutyVatRateResult potentialDutyInformation;
            if (m_DutyVatRates.ContainsKey(commodityCode))
            {
                potentialDutyInformation = m_DutyVatRates[commodityCode];
            }
            else
            {
                potentialDutyInformation = this.GetPotentialDutyAndVatInformation(commodityCode);
                if (potentialDutyInformation == null)
                {
                    return null;
                }

                m_DutyVatRates.Add(commodityCode, potentialDutyInformation);
            }
            return potentialDutyInformation;
        }

        private void UpdateModifiedDetails(IMovementGuaranteeItem item, string username)
        {
            item.ModifiedByUser = username;
            item.ModifiedOn = DateTime.Now;

        }

        /// <summary>
        /// Clears and refills the items with list events off and the property handler detached, so
        /// bulk adds cause neither recalculation nor grid churn. An empty result gets one blank row
        /// through the add command, after the handler is reattached.
        /// </summary>
        private void RefreshMovementGuaranteeItems(IList<IMovementGuaranteeItem> movementGuaranteeItems)
        {
            m_ViewObject.ClearMovementGuaranteeItems();
            m_ViewObject.MovementGuaranteeItems.RaiseListChangedEvents = false;
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            foreach (var movementGuaranteeItem in movementGuaranteeItems)
            {
                m_ViewObject.AddMovementGuaranteeItem(movementGuaranteeItem);
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_ViewObject.MovementGuaranteeItems.RaiseListChangedEvents = true;

            if (!m_ViewObject.MovementGuaranteeItems.Any())
                AddItemCommand.Execute(null);
        }

        /// <summary>
        /// The sender is treated as the changed item view object. Changes cascade: commodity code
        /// resets amounts and recalculates; value recalculates; duty or other updates VAT and then
        /// the total; VAT updates the total; the total updates guarantee totals, warnings and
        /// status; the add-CVD percentage recomputes other, which re-enters the duty/other case.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MovementGuaranteeItemViewObject.CommodityCode):
                    RemoveCurrentPotentailCalculations((MovementGuaranteeItemViewObject)sender);
                    CalculateItemTotals((MovementGuaranteeItemViewObject)sender);
                    break;
                case nameof(MovementGuaranteeItemViewObject.Value):
                    CalculateItemTotals((MovementGuaranteeItemViewObject)sender);
                    break;
                case nameof(MovementGuaranteeItemViewObject.TotalPotential):
                    RecalculateGuaranteeTotals();
                    UpdateWarnings((MovementGuaranteeItemViewObject)sender);
                    m_ViewObject.Status = "Created";
                    break;
                case nameof(MovementGuaranteeItemViewObject.PotentialDuty):
                case nameof(MovementGuaranteeItemViewObject.PotentialOther):
                    UpdatePotentialVat((MovementGuaranteeItemViewObject)sender);
                    CalculateTotalPotential((MovementGuaranteeItemViewObject)sender);
                    break;
                case nameof(MovementGuaranteeItemViewObject.PotentialVat):
                    CalculateTotalPotential((MovementGuaranteeItemViewObject)sender);
                    break;
                case nameof(MovementGuaranteeItemViewObject.AddCvdPercentage):
                    CalculatePotentialOther((MovementGuaranteeItemViewObject)sender);
                    break;
                default:
                    break;
            }
        }

        private void UpdatePotentialVat(MovementGuaranteeItemViewObject item)
        {
            // VAT is recalculated only when value, duty, VAT and other are all present; otherwise
            // the existing VAT is kept.
            if (item.Value == 0 || !item.PotentialDuty.HasValue || !item.PotentialVat.HasValue || !item.PotentialOther.HasValue)
            {
                return;
            }
            var dutyVatRate = this.GetDutyAndVatRates(item.CommodityCode);
            // Stops when there is no rate result or the result carries no VAT rate.
            if (!dutyVatRate?.VatRatePercentage.HasValue ?? true)
            {
                return;
            }
            // For example, a value of 1000, other of 50 and duty of 120 with 20% VAT give 1170 ×
            // 20 / 100 = 234.00.
            var total = item.Value + item.PotentialOther.Value + item.PotentialDuty.Value;
            item.PotentialVat = Math.Round((total * dutyVatRate.VatRatePercentage.Value / 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Each change stamps the entity with the current user. The total is the sum of duty, VAT
        /// and other, for example 120 + 234 + 50 = 404, and becomes null when any of them is
        /// missing.
        /// </summary>
        private void CalculateTotalPotential(MovementGuaranteeItemViewObject item)
        {
            var entity = (IMovementGuaranteeItem)item.WrappedEntity;
            UpdateModifiedDetails(entity, m_CurrentUserName);
            if (item.PotentialDuty.HasValue && item.PotentialVat.HasValue && item.PotentialOther.HasValue)
            {
                item.TotalPotential = item.PotentialDuty.Value + item.PotentialVat.Value + item.PotentialOther.Value;
                item.Warnings.Clear();
            }
            else
            {
                item.TotalPotential = null;
            }
        }

        /// <summary>
        /// The handler is detached while the amounts are reset, so the resets do not start their
        /// own cascades before the caller recalculates.
        /// </summary>
        private void RemoveCurrentPotentailCalculations(MovementGuaranteeItemViewObject item)
        {
            item.Warnings.Clear();
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            item.AddCvdPercentage = 0.00m;
            item.PotentialOther = 0.00m;
            item.PotentialDuty = null;
            item.PotentialVat = null;
            item.TotalPotential = null;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// A calculated total clears the row's warnings; a missing total adds the standard prompt
        /// only if the row has no warnings yet. The popup is then refreshed for the grid's current
        /// row, which need not be this item.
        /// </summary>
        private void UpdateWarnings(MovementGuaranteeItemViewObject itemViewObject)
        {
            if (itemViewObject.TotalPotential != null)
            {
                itemViewObject.Warnings.Clear();
            }
            else if (!itemViewObject.Warnings.Any())
            {
                itemViewObject.Warnings.Add("Total Potential Duty and VAT calculation required");
            }

            UpdateCurrentItemWarnings();
        }

        private void CalculatePotentialOther(MovementGuaranteeItemViewObject itemViewObject)
        {
            // A zero value or a missing or zero percentage sets other to 0.00.
            if (itemViewObject.Value == 0 || itemViewObject.AddCvdPercentage == null || itemViewObject.AddCvdPercentage == 0)
            {
                itemViewObject.PotentialOther = 0.00m;
                return;
            }
            // For example, a value of 1000 with a 5% add-CVD percentage gives 50.00.
            itemViewObject.PotentialOther = Math.Round((itemViewObject.Value * itemViewObject.AddCvdPercentage.Value / 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Recomputes an item's duty and VAT from its commodity rates with the property handler
        /// detached, so the duty and VAT cases do not fire in between. UpdateTotalPotential then
        /// recomputes the total, and its change is handled by the reattached handler.
        /// </summary>
        private void CalculateItemTotals(MovementGuaranteeItemViewObject itemViewObject)
        {
            var dutyVatRate = this.GetDutyAndVatRates(itemViewObject.CommodityCode);

            if (dutyVatRate == null)
            {
                return;
            }
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            if (dutyVatRate.DutyRatePercentage.HasValue)
            {
                // For example, a value of 1000 at 12% gives 120.00. Unlike the worker path, duty
                // is rounded here.
                itemViewObject.PotentialDuty = Math.Round((itemViewObject.Value * dutyVatRate.DutyRatePercentage.Value / 100), 2, MidpointRounding.AwayFromZero);
            }
            if (dutyVatRate.VatRatePercentage.HasValue)
            {
                if (itemViewObject.PotentialOther == null)
                {
                    itemViewObject.PotentialOther = 0.00m;
                }
                // A missing duty counts as zero here. For example, 1000 + 0 + 120 at 20% gives
                // 224.00.
                var total = itemViewObject.Value + itemViewObject.PotentialOther.Value + (itemViewObject.PotentialDuty ?? 0.00m);
                itemViewObject.PotentialVat = Math.Round((total * dutyVatRate.VatRatePercentage.Value / 100), 2, MidpointRounding.AwayFromZero);
            }
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Replaces the row's warnings with those carried by the rate result, or with an empty
            // list.
            itemViewObject.Warnings = dutyVatRate.Warnings?.ToList() ?? new List<string>();

            itemViewObject.UpdateTotalPotential();

            var entity = (IMovementGuaranteeItem)itemViewObject.WrappedEntity;
            UpdateModifiedDetails(entity, "Automatic Process");
        }

        private ICommodityDutyVatRateResult GetPotentialDutyAndVatInformation(string commodityCode)
        {
            // Only codes of exactly eight characters are sent to the server; any other length
            // returns null without a call.
            if (string.IsNullOrEmpty(commodityCode) || commodityCode.Length != 8)
            {
                return null;
            }
            //fetch results from server
            return m_NctsServiceClient.GetDutyAndVatRatesForCommodity(commodityCode);

        }

        /// <summary>
        /// Binds the item list to the grid. Changes to the current row refresh the warning popup,
        /// the context menu Add and Delete entries and the down arrow reuse the add and remove
        /// commands, and the grid control is handed to the view.
        /// </summary>
        private void SetupGrid()
        {
            m_RowBindingList = new BindingSource { DataSource = m_ViewObject.MovementGuaranteeItems };
            m_RowBindingList.CurrentChanged += OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;

            m_ListPresenter.BuildGrid(GridBuilderNames.MovementGuaranteeItemsGridBuilder);

            m_ListPresenter.DataSource = m_RowBindingList;
            m_ListPresenter.AddStaticToolbarItem("Items", null, 0);

            m_ListPresenter.AddContextMenuItem("Add",
                Resources.addImage, 1, AddItemCommand);
            m_ListPresenter.AddContextMenuItem("Delete",
                Resources.deleteImage, 2, RemoveItemCommand);
            m_ListPresenter.DownArrowCommand = AddItemCommand;

            m_View.SetupGrid(m_ListPresenter.View as Control);
        }

        private void ShowErrorView()
        {
            m_View.ShowError(ErrorCodes.NctsMovementGuaranteeFetchError, Resources.MovementGuaranteePresenterFetchDataAsyncFailedActivityName,
                Resources.MovementGuaranteePresenterFetchDataAsyncFailedErrorMessage,
                "Retry");
        }

        /// <summary>
        /// A confirmed delete calls the service and closes the view, leaving the guard set so the
        /// closing host skips the save prompt; declining clears the guard.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_Deleteing)
            {
                return;
            }

            m_Deleteing = true;

            if (m_MessageBoxService.PromptDelete("Movement Guarantee") == PromptDeleteResult.Yes)
            {
                m_NctsServiceClient.DeleteMovementGuarantee(
                     m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_MovementGuarantee));

                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
            else
            {
                m_Deleteing = false;
            }
        }

        /// <summary>
        /// The view closes only when DoSave reports success.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        /// <summary>
        /// Steps in order: view validation; an early success when nothing changed and the total is
        /// within the limit; commit-level validation of the view object; confirmation when the
        /// total exceeds the actual available amount; then the update. An unchanged record within
        /// the limit returns true without calling the service.
        /// </summary>
        private bool DoSave()
        {
            if (!m_View.Validate())
            {
                return false;
            }

            if (!m_ViewObject.IsDirty && m_ViewObject.TotalPotentialAmountForThisRecord <= m_ViewObject.ActualAvailableGuaranteeReferenceAmount)
                return true;

            if (!ValidateViewObject())
                return false;

            if(m_ViewObject.TotalPotentialAmountForThisRecord > m_ViewObject.ActualAvailableGuaranteeReferenceAmount)
            {
                var result = m_MessageBoxService.PromptQuestion(Resources.MovementGuaranteeExceededCaption, 
                    Resources.MovementGuaranteeExceededQuestion, Resources.MovementGuaranteeExceededDetailedQuestion);
                if (result == PromptQuestionResult.No)
                    return false;
            }

            try
            {
                // Unsubscribes before updating, so a saved message for this record does not start
                // a refetch into the view that is about to close.
                UnbindEvents();

                m_NctsServiceClient.UpdateMovementGuarantee(
                    (IMovementGuarantee)m_ViewObject.WrappedEntity,
                    m_ViewObject.MovementGuaranteeItems.Select(x => (IMovementGuaranteeItem)x.WrappedEntity).ToList());

                m_ViewObject.IsDirty = false;
                return true;
            }
            catch (Exception ex)
            {
                // On failure the subscription is restored before the exception is rethrown to the
                // caller.
                BindToEvents();
                Logger.Error(x => x.Message("An unexpected exception occured when saving Movement Guarantee")
                                    .Exception(ex));

                throw;
            }
        }

        private void UnbindEvents()
        {
            if (m_MovementGuaranteeSavedToken != null)
            {
                m_SubscriptionService.Unsubscribe(m_MovementGuaranteeSavedToken);
            }
        }


        /// <summary>
        /// Validates at error level for a commit; with no errors it passes, otherwise the
        /// validation dialog's answer decides.
        /// </summary>
        private bool ValidateViewObject()
        {
            var validationErrors = m_ViewObject.Validate(new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationType = ValidationType.Commit,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            }, m_View);

            if (!validationErrors.Any())
            {
                return true;
            }

            return ShowValidationErrors(validationErrors);

        }

        private bool ShowValidationErrors(IList<IValidationError> validationErrors)
        {
            return m_ValidationDialogService.CheckAndNotify(validationErrors.Select(x => new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                ErrorType = FailedValidationType.Error
            }));
        }

        /// <summary>
        /// Setting cancel to true keeps the host open; the check is skipped after a delete has
        /// started.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleteing)
                cancel = CheckForChanges();
        }

        /// <summary>
        /// Returns whether closing should be cancelled: Cancel keeps the host open, Yes keeps it
        /// open only if the save fails, and No closes without saving. A clean record never prompts.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        {
                            return true;
                        }
                    case PromptSaveResult.Yes:
                        {
                            return !DoSave();
                        }
                    case PromptSaveResult.No:
                        {
                            return false;
                        }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the saved-message subscription so a closed view no longer reacts to saves.
        /// </summary>
        public void HostClosed()
        {
            UnbindEvents();
        }

        /// <summary>
        /// Returns total errors in row
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private int SetViewValidationMessages(MovementGuaranteeItemViewObject row)
        {
            // The count includes warnings, so any warning on the row opens the message panel; a
            // failure while reading warnings adds one error message instead.
            var messages = new List<PopupNotificationMessage>();
            try
            {
                messages.AddRange(row.Warnings.Select(x => new PopupNotificationMessage { Message = x, MessageLevel = MessageLevel.Warning }));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured validating a BatchTransfer row.")
                                    .Exception(ex));
                messages.Add(new PopupNotificationMessage { Message = ex.Message, MessageLevel = MessageLevel.Error });
            }

            m_View.SetValidationMessages(messages);
            return messages.Count;
        }

        /// <summary>
        /// Fires when the current row's values change, refreshing the popup and showing the panel
        /// only if the row has messages.
        /// </summary>
        private void OnCurrentItemChanged(object sender, EventArgs e)
        {
            var row = m_RowBindingList.Current as MovementGuaranteeItemViewObject;
            if (row == null) return;

            var totalErrors = SetViewValidationMessages(row);

            if (totalErrors > 0)
            {
                m_View.ShowValidationMessages(true);
                return;
            }

            m_View.ShowValidationMessages(false);
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            UpdateCurrentItemWarnings();
        }

        /// <summary>
        /// With no current row, the panel is hidden.
        /// </summary>
        private void UpdateCurrentItemWarnings()
        {
            var row = m_RowBindingList.Current as MovementGuaranteeItemViewObject;
            if (row == null)
            {
                m_View.ShowValidationMessages(false);
                return;
            }

            var totalErrors = SetViewValidationMessages(row);
            m_View.ShowValidationMessages(totalErrors > 0);
        }

        /// <summary>
        /// After a fetch, the current row is the first row; its warnings are shown at once if
        /// present, and its property changes are hooked so later edits refresh the messages.
        /// </summary>
        public void OnDataLoaded()
        {
            if (m_RowBindingList.Count == 0 || m_RowBindingList.Current == null)
            {
                return;
            }

            var firstRow = (MovementGuaranteeItemViewObject)m_RowBindingList.Current;
            if (firstRow.Warnings.Any())
            {
                OnCurrentChanged(null, null);
            }

            firstRow.PropertyChanged += OnFirstRowToValidatePropertyChanged;
        }

        private void OnFirstRowToValidatePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnCurrentItemChanged(null, null);
        }

        #endregion Private Methods

        #region Inner Classes

        /// <summary>
        /// Result carried from the background worker to its completion handler.
        /// </summary>
        private class GuaranteeData
        {
            public IList<IMovementGuaranteeItem> MovementGuaranteeItems { get; set; }

            public decimal AmountAlreadyAllocatedToGuarantee { get; set; }
        }

        #endregion
    }
}
