/*
 * Reacts to property changes on the editor presenter's view object, filling in dependent charge
 * line values and running the finalise and un-finalise workflow. Setup must run before
 * BindToPropertyChanged, which subscribes OnViewObjectPropertyChanged; UnbindFromPropertyChanged
 * removes it. Changes are routed by lower-cased property name: currency changes fetch a default
 * exchange rate, amount or rate changes recompute the GBP figure and the charges summary, supplier
 * changes pull currency and VAT defaults, and status changes refresh icons. Afterwards the view is
 * validated and, on an unfinalised job, an empty charge line is added when none remains. Refused
 * or cancelled finalise toggles are reverted under IgnoreIsFinalisedChanges.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    /// <summary>
    /// Holds one presenter reference and coordinates with it through the presenter's PromptOpen and
    /// IgnoreIsFinalisedChanges flags; the presenter owns the view object, the services and the
    /// charge list used here.
    /// </summary>
    internal class JobCostingViewObjectPropertyChangedBehaviour
    {
        private JobCostingEditorPresenter m_JobCostingEditorPresenter;

        /// <summary>
        /// Fixed ids parsed anew on each read; m_SalesStatusInvoiceGenerated is one of the sale
        /// statuses IsFinalisedViewObjectHandled treats as finished.
        /// </summary>
        private Guid m_SalesStatusInvoiceGenerated
        {
            get { return Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"); }
        }
        private Guid m_SalesStatusCreated
        {
            get { return Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"); }
        }
        private Guid m_SalesStatusAwaitingAuthorisation
        {
            get { return Guid.Parse("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78"); }
        }
        private Guid m_SalesStatusAllocated
        {
            get { return Guid.Parse("67B30278-927A-4E64-B771-03194D8FAC67"); }
        }

        private Guid m_AccrualStatusCreated
        {
            get { return Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA"); }
        } 

        /// <summary>
        /// True only while PromptFinalise or PromptUnFinalise has its dialog open;
        /// HandleIsFinalisedChanged uses it to recognise a finalise toggle that arrives during that
        /// dialog.
        /// </summary>
        private bool m_checkFinalisePrompt;
        public bool CheckFinalisePrompt
        {
            get
            {
                return m_checkFinalisePrompt;
            }
            // The setter mirrors the value into the presenter's PromptOpen, so Setup must have
            // supplied the presenter before this is set.
            set
            {
                m_checkFinalisePrompt = value;
                m_JobCostingEditorPresenter.PromptOpen = value;
            }
        }

        /// <summary>
        /// When true, accrual VAT and currency are copied to the sales side of a line if that side
        /// has not been set yet; see HandleAccrualVatChanged and HandleAccrualCurrencyChanged.
        /// </summary>
        private bool m_DefaultSalesValuesToAccrual;

        /// <summary>
        /// Must run before BindToPropertyChanged or CheckFinalisePrompt, since they and most other
        /// members dereference the presenter stored here.
        /// </summary>
        internal void Setup(JobCostingEditorPresenter jobCostingEditorPresenter, bool defaultSalesValuesToAccrual)
        {
            m_JobCostingEditorPresenter = jobCostingEditorPresenter;
            m_DefaultSalesValuesToAccrual = defaultSalesValuesToAccrual;
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice makes every change be handled
        /// twice; pair each call with UnbindFromPropertyChanged.
        /// </summary>
        internal void BindToPropertyChanged()
        {
            m_JobCostingEditorPresenter.ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        internal void UnbindFromPropertyChanged()
        {
            m_JobCostingEditorPresenter.ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Lower-casing makes every comparison below case-insensitive, so the case labels must
            // be written in lower case.
            var propertyName = e.PropertyName.ToLower();

            // The finalise check runs for any sender, before the charge line test, unless the
            // presenter is suppressing finalise changes; UndoCheckFinaliseClick and
            // UncheckFinalise set that suppression while they change IsFinalised themselves.
            if (!m_JobCostingEditorPresenter.IgnoreIsFinalisedChanges && propertyName == "isfinalised")
            {
                HandleIsFinalisedChanged();
            }

            // Only charge line senders, and only while the grid is bound, reach the per-property
            // handling, validation and empty-line check below.
            var vo = sender as JobCostingChargeLineViewObject;

            if (vo == null || !m_JobCostingEditorPresenter.IsGridBound)
            {
                return;
            }

            switch (propertyName)
            {
                // A charge code change only refreshes the summary; supplier and VAT defaults are
                // not reapplied here.
                case "chargecode":
                    m_JobCostingEditorPresenter.RecalculateChargesSummary();
                    break;

                case "salescurrency":
                    HandleSalesCurrencyChanged(vo);
                    break;

                // Amount or rate edits first recompute the GBP value with whatever rate is present
                // now, then default the currency to GBP if it is missing, then refresh the summary
                // totals.
                case "salescurrencyamount":
                case "salesexchangerate":
                    RecalculateSalesInGbp(vo);
                    HandleSalesAmountSet(vo);
                    m_JobCostingEditorPresenter.RecalculateChargesSummary();
                    break;

                case "accrualcurrency":
                    HandleAccrualCurrencyChanged(vo);
                    break;

                case "accrualvat":
                    HandleAccrualVatChanged(vo);
                    break;

                case "accrualcurrencyamount":
                case "accrualexchangerate":
                    RecalculateAccrualInGbp(vo);
                    m_JobCostingEditorPresenter.RecalculateChargesSummary();
                    break;

                case "supplier":
                    HandleSupplierSet(vo);
                    break;

                case "accrualstatus":
                case "modeofapportionment":
                    m_JobCostingEditorPresenter.SetAccrualIcon(vo);
                    break;

                case "salestatus":
                    m_JobCostingEditorPresenter.SetSaleIcon(vo);
                    break;
            }

            // Validation runs after every charge line change that reaches here, whether or not a
            // case matched.
            m_JobCostingEditorPresenter.View.Validate();

            // Example: the grid has one empty line; typing a charge code into it makes it
            // non-empty, no empty line remains, so execution continues and a fresh empty line is
            // added below.
            if (!m_JobCostingEditorPresenter.IsGridBound || m_JobCostingEditorPresenter.ViewObject.ChargeList.Any(x => x.IsEmptyObject))
            {
                return;
            }

            //If we are looking at a completed job we do not want to add anymore empty lines, so just return
            if (m_JobCostingEditorPresenter.ViewObject.IsFinalised)
            {
                return;
            }

            // If we're still in bind mode, then we shouldn't add
            // a new empty row during this change, because there
            // may be a sensible row yet to come in our incoming
            // bind phase
            m_JobCostingEditorPresenter.BindLookupManagers(m_JobCostingEditorPresenter.ViewObject.AddChargeLine());
        }

        /// <summary>
        /// Applies supplier defaults to the accrual side: the supplier's default currency code
        /// looked up as a currency, then the supplier's job costing default VAT if it is still
        /// valid today, and finally the charge code's default VAT when no accrual VAT is set.
        /// </summary>
        private void HandleSupplierSet(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.Supplier == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(viewObject.Supplier.DefaultCurrencyCode))
            {
                // Single quotes in the code are doubled so the value stays inside the quoted
                // filter string; for example AB'C becomes Code = 'AB''C'.
                viewObject.AccrualCurrency = m_JobCostingEditorPresenter.LookupService.GetSingleLookup<ICurrencyLookup>(
                           string.Format("Code = '{0}'", viewObject.Supplier.DefaultCurrencyCode.Replace("'", "''")));
            }

            var entityIdentifier = m_JobCostingEditorPresenter.DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(viewObject.Supplier.Id);

            var jobCostingDefaults = m_JobCostingEditorPresenter.JobCostingServiceClient.GetCrmJobCostingDefault(entityIdentifier);

            var defaultVat = jobCostingDefaults != null ? jobCostingDefaults.VatCode : null;

            // A VAT code counts as valid when it has no end date or its end date is today or
            // later, comparing dates only; one that ended yesterday is skipped and leaves any
            // existing AccrualVat in place.
            if (defaultVat != null
                && (!defaultVat.ValidTo.HasValue
                    || defaultVat.ValidTo.Value.Date >= DateTime.Now.Date))
            {
                viewObject.AccrualVat = defaultVat;
            }

            // When the supplier VAT was skipped or no defaults came back, the charge code default
            // is tried here.
            if (viewObject.AccrualVat == null)
            {
                SetVatCodesBasedOnChargeCodeDefault(viewObject);
            }
        }

        /// <summary>
        /// Does nothing without a charge code or when an accrual VAT is already chosen, so it never
        /// overwrites an existing accrual VAT.
        /// </summary>
        private void SetVatCodesBasedOnChargeCodeDefault(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.ChargeCode == null || viewObject.AccrualVat != null)
            {
                return;
            }

            var entityIdentifier =
                 m_JobCostingEditorPresenter.DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                     viewObject.ChargeCode);

            var chargeCode = m_JobCostingEditorPresenter.JobCostingServiceClient.GetChargeCode(entityIdentifier);

            var chargeCodeDefaultVatCode = chargeCode != null ? chargeCode.VatCode : null;
            if (chargeCodeDefaultVatCode != null && (!chargeCodeDefaultVatCode.ValidTo.HasValue || chargeCodeDefaultVatCode.ValidTo.Value.Date >= DateTime.Now.Date))
            {
                viewObject.AccrualVat = chargeCode.VatCode;
            }
        }

        /// <summary>
        /// Converts to GBP by dividing by the rate and rounding to two places with halves away from
        /// zero: 100 at a rate of 1.5 gives 66.666... and stores 66.67, and 0.25 at a rate of 2
        /// gives 0.125 and stores 0.13. A missing amount, a missing rate or a zero rate leaves
        /// AccrualAmountGbp unchanged rather than clearing it.
        /// </summary>
        private void RecalculateAccrualInGbp(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.AccrualCurrencyAmount.HasValue
                && viewObject.AccrualExchangeRate.HasValue
                && viewObject.AccrualExchangeRate.Value != decimal.Zero)
            {
                viewObject.AccrualAmountGbp =
                    Math.Round(viewObject.AccrualCurrencyAmount.Value / viewObject.AccrualExchangeRate.Value, 2,
                               MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Copies accrual VAT to sales VAT only when sales VAT is still empty and defaulting is on;
        /// an existing sales VAT is never replaced.
        /// </summary>
        private void HandleAccrualVatChanged(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.AccrualVat == null || viewObject.SalesVat != null)
            {
                return;
            }

            if (m_DefaultSalesValuesToAccrual)
            {
                viewObject.SalesVat = viewObject.AccrualVat;                
            }
        }

        private void HandleAccrualCurrencyChanged(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.AccrualCurrency == null)
            {
                return;
            }

            // GBP is fixed at a rate of one without a service call; any other currency gets the
            // current default buying rate, or keeps its previous rate if none is found.
            if (viewObject.AccrualCurrency.Code.Equals("GBP", StringComparison.InvariantCultureIgnoreCase))
            {
                viewObject.AccrualExchangeRate = decimal.One;                
            }
            else
            {
                SetAccrualExchangeRateBasedOnCurrency(viewObject);
            }

            // The literal id is the same value m_SalesStatusCreated returns; the sales currency
            // follows the accrual currency only while the sale has no status or that status, and
            // only when defaulting is on.
            if (viewObject.SaleStatus == null || viewObject.SaleStatus.Id == Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"))//Created
            {
                if (m_DefaultSalesValuesToAccrual)
                {
                    viewObject.SalesCurrency = viewObject.AccrualCurrency;
                }
            } 
        }

        /// <summary>
        /// Takes the first rate record in the returned collection whose validity covers today by
        /// date; accrual uses the buying rate, while SetSalesExchangeRateBasedOnCurrency uses the
        /// selling rate.
        /// </summary>
        private void SetAccrualExchangeRateBasedOnCurrency(JobCostingChargeLineViewObject viewObject)
        {
            var exchangeRate = m_JobCostingEditorPresenter.JobCostingServiceClient.GetDefaultExchangeRateForCurrency(viewObject.AccrualCurrency);
            if (exchangeRate != null)
            {
                var exchangeRateBuyingSellingRates = exchangeRate.ExchangeRateBuyingSellingRates.Where(exbsr => exbsr.ValidFrom.Date <= DateTime.Now.Date
                                                            && (!exbsr.ValidTo.HasValue || exbsr.ValidTo.Value.Date >= DateTime.Now.Date));
                var exchangeRateBuyingSellingRate = exchangeRateBuyingSellingRates.FirstOrDefault();
                if (exchangeRateBuyingSellingRate != null)
                {
                    viewObject.AccrualExchangeRate = exchangeRateBuyingSellingRate.BuyingRate;
                }
            }
        }

        /// <summary>
        /// An amount entered with no sales currency gets GBP looked up and assigned; a line with no
        /// amount is left alone.
        /// </summary>
        private void HandleSalesAmountSet(JobCostingChargeLineViewObject viewObject)
        {
            if (!viewObject.SalesCurrencyAmount.HasValue)
            {
                return;
            }

            if (viewObject.SalesCurrency == null)
            {
                viewObject.SalesCurrency = m_JobCostingEditorPresenter.LookupService.GetSingleLookup<ICurrencyLookup>("Code = 'GBP'");
            }
        }

        /// <summary>
        /// Same rule as RecalculateAccrualInGbp: amount divided by rate, two places, halves away
        /// from zero, nothing stored for a missing or zero rate; for example 250 at 1.25 stores
        /// 200.00.
        /// </summary>
        private void RecalculateSalesInGbp(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.SalesCurrencyAmount.HasValue
                && viewObject.SalesExchangeRate.HasValue
                && viewObject.SalesExchangeRate.Value != decimal.Zero)
            {
                viewObject.SalesAmountGbp =
                    Math.Round(viewObject.SalesCurrencyAmount.Value / viewObject.SalesExchangeRate.Value, 2,
                               MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Mirrors HandleAccrualCurrencyChanged for the sales side, but never copies anything back
        /// to the accrual side.
        /// </summary>
        private void HandleSalesCurrencyChanged(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.SalesCurrency == null)
            {
                return;
            }

            if (viewObject.SalesCurrency.Code.Equals("GBP", StringComparison.InvariantCultureIgnoreCase))
            {
                viewObject.SalesExchangeRate = decimal.One;
            }
            else
            {
                SetSalesExchangeRateBasedOnCurrency(viewObject);
            }
        }

        private void SetSalesExchangeRateBasedOnCurrency(JobCostingChargeLineViewObject viewObject)
        {
            var exchangeRate = m_JobCostingEditorPresenter.JobCostingServiceClient.GetDefaultExchangeRateForCurrency(viewObject.SalesCurrency);
            if (exchangeRate != null)
            {
                var exchangeRateBuyingSellingRates = exchangeRate.ExchangeRateBuyingSellingRates.Where(exbsr => exbsr.ValidFrom.Date <= DateTime.Now.Date
                                                            && (!exbsr.ValidTo.HasValue || exbsr.ValidTo.Value.Date >= DateTime.Now.Date));
                var exchangeRateBuyingSellingRate = exchangeRateBuyingSellingRates.FirstOrDefault();
                if (exchangeRateBuyingSellingRate != null)
                {
                    viewObject.SalesExchangeRate = exchangeRateBuyingSellingRate.SellingRate;
                }
            }
        }

        /// <summary>
        /// A toggle that arrives during one of this class's prompts is reverted, and one made
        /// without permission is reverted and the complete control locked. Otherwise the finalise
        /// or un-finalise branch decides, and the toggle is reverted whenever that branch reports
        /// it was not handled.
        /// </summary>
        private void HandleIsFinalisedChanged()
        {
            // When PromptOpen is set but not by this class's own prompt, the toggle is left as it
            // is and nothing else happens.
            if (m_JobCostingEditorPresenter.PromptOpen)
            {
                // Check if this prompt was called from within this method, and if so undo the click and exit
                if (m_checkFinalisePrompt)
                {
                    UndoCheckFinaliseClick();
                }
                return;
            }

            if (!CheckFinalisePermissions())
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(Resources.FinalisePemissionsPermissionDeniedCaption,
                                                                    Resources.FinalisePermissionsPermissionDeniedMessageTitle,
                                                                    Resources.FinalisePermissionsPermissionDeniedMessageText);
                UndoCheckFinaliseClick();
                // After a denial the job complete control is switched to read-only through
                // ToggleJobCompleteReadOnly.
                m_JobCostingEditorPresenter.View.ToggleJobCompleteReadOnly(ReadOnlyState.ReadOnly);
                return;
            }

            if (m_JobCostingEditorPresenter.ViewObject.IsFinalised)
            {
                if (IsFinalisedViewObjectHandled())
                {
                    return;
                }
            }
            else
            {
                if (IsUnFinalisedViewObjectHandled())
                {
                    return;
                }
            }

            // Reset finalise/un-finalise click if user has removed this action
            UndoCheckFinaliseClick();
        }

        /// <summary>
        /// Returns true, keeping the toggle, when there are no charge lines at all or the user
        /// confirms; confirming also makes the view editable and marks the object dirty. A false
        /// result makes the caller flip IsFinalised back to true.
        /// </summary>
        private bool IsUnFinalisedViewObjectHandled()
        {
            if (NoChargeLines())
            {
                return true;
            }

            if (PromptUnFinalise())
            {
                m_JobCostingEditorPresenter.View.ToggleReadOnly(ReadOnlyState.Editable);
                m_JobCostingEditorPresenter.ViewObject.IsDirty = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the toggle has been dealt with here: with no charge lines it alerts
        /// and unchecks itself, and when the user confirms and the save succeeds the view is
        /// closed. Any other outcome returns false, so HandleIsFinalisedChanged flips IsFinalised
        /// back.
        /// </summary>
        private bool IsFinalisedViewObjectHandled()
        {
            if (NoChargeLines())
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(Resources.FinaliseJobCostingNoChargeLinesCaption,
                                             Resources.FinaliseJobCostingNoChargeLinesMessageTitle,
                                             Resources.FinaliseJobCostingNoChargeLinesMessageText);
                UncheckFinalise();
                return true;
            }

            // Sale statuses counted as finished: m_SalesStatusInvoiceGenerated and a second fixed
            // id.
            var finishedStatus = new List<Guid>() { m_SalesStatusInvoiceGenerated, new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1") /*m_SalesStatusCompleteButNotInvoiced*/ };

            // Holds true when at least one non-empty line with sales data has no sale status or a
            // status outside finishedStatus; lines with an empty sale side are ignored. Example:
            // one invoice-generated line plus one with a null status gives true, so the alert is
            // shown and finalising is refused.
            var hasAllInvoiced =
                    m_JobCostingEditorPresenter.ViewObject.ChargeList.Where(x => !x.IsEmptyObject && !x.IsSaleEmpty)
                        .Any(x => (x.SaleStatus == null || !finishedStatus.Contains(x.SaleStatus.Id)));

            if (!hasAllInvoiced)
            {
                if (PromptFinalise())
                {
                    // The view is locked before DoSave and unlocked again if the save fails,
                    // leaving IsFinalised to be reverted by the caller.
                    m_JobCostingEditorPresenter.View.ToggleReadOnly(ReadOnlyState.ReadOnly);

                    if (!m_JobCostingEditorPresenter.DoSave(false))
                    {
                        m_JobCostingEditorPresenter.View.ToggleReadOnly(ReadOnlyState.Editable);
                        return false;
                    }
                    ((CompositeEvent<ISequoiaView>)m_JobCostingEditorPresenter.EventAggregator.GetEvent<CloseViewEvent>()).Publish(m_JobCostingEditorPresenter.View);
                    return true;
                }
            }
            else
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(Resources.FinaliseJobCostingUnInvoicedSalesCaption, Resources.FinaliseJobCostingUnInvoicedSalesMessageTitle,
                                                Resources.FinaliseJobCostingUnInvoicedSalesMessageText);

            }
            return false;
        }

        /// <summary>
        /// True when every line lacks a charge code, including an empty list, since All returns
        /// true when there are no elements.
        /// </summary>
        private bool NoChargeLines()
        {
            return m_JobCostingEditorPresenter.ViewObject.ChargeList.All(x => x.ChargeCode == null);
        }

        /// <summary>
        /// Sets CheckFinalisePrompt around the dialog so a toggle arriving while it is open is
        /// reverted; returns true only when PromptCustom gives 0, the id of the UnFinalise button.
        /// </summary>
        private bool PromptUnFinalise()
        {
            CheckFinalisePrompt = true;
            CustomDialogConfig alertConfig = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Information,
                WindowTitle = Resources.FinaliseJobCostingPromptUnFinaliseCaption,
                MainInstruction = Resources.FinaliseJobCostingPromptUnFinaliseQuestion,
                MessageText = Resources.FinaliseJobCostingPromptUnFinaliseMessage,
                Buttons = new CustomDialogButton[]
                                                              {
                                                                  new CustomDialogButton(0, "UnFinalise"),
                                                                  new CustomDialogButton(1, "Cancel")
                                                              }
            };
            var returnValue = (m_JobCostingEditorPresenter.MessageBoxService.PromptCustom(alertConfig) == 0);
            CheckFinalisePrompt = false;
            return returnValue;
        }

        /// <summary>
        /// Same pattern as PromptUnFinalise, with 0 being the id of the Complete button.
        /// </summary>
        private bool PromptFinalise()
        {
            CheckFinalisePrompt = true;
            CustomDialogConfig alertConfig = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Information,
                WindowTitle = Resources.FinaliseJobCostingPromptFinaliseCaption,
                MainInstruction = Resources.FinaliseJobCostingPromptFinaliseTitle,
                MessageText = Resources.FinaliseJobCostingPromptFinaliseMessage,
                Buttons = new CustomDialogButton[]
                                                              {
                                                                  new CustomDialogButton(0, "Complete"),
                                                                  new CustomDialogButton(1, "Cancel")
                                                              }
            };
            var returnValue = (m_JobCostingEditorPresenter.MessageBoxService.PromptCustom(alertConfig) == 0);
            CheckFinalisePrompt = false;
            return returnValue;
        }

        /// <summary>
        /// Always sets IsFinalised to false, unlike UndoCheckFinaliseClick, which flips it; the
        /// ignore flag is raised around the assignment so the change is not handled as a new
        /// toggle.
        /// </summary>
        private void UncheckFinalise()
        {
            m_JobCostingEditorPresenter.IgnoreIsFinalisedChanges = true;
            m_JobCostingEditorPresenter.ViewObject.IsFinalised = false;
            m_JobCostingEditorPresenter.IgnoreIsFinalisedChanges = false;
        }

        /// <summary>
        /// The same permission is required both to finalise and to un-finalise.
        /// </summary>
        private bool CheckFinalisePermissions()
        {
            return m_JobCostingEditorPresenter.AuthorisationService.IsAuthorised("action://jobCosting/allowJobCostingComplete", null, true);
        }

        /// <summary>
        /// Flips IsFinalised with finalise handling suppressed, so it restores the pre-toggle state
        /// only when called exactly once per toggle.
        /// </summary>
        private void UndoCheckFinaliseClick()
        {
            m_JobCostingEditorPresenter.IgnoreIsFinalisedChanges = true;
            m_JobCostingEditorPresenter.ViewObject.IsFinalised = !m_JobCostingEditorPresenter.ViewObject.IsFinalised;
            m_JobCostingEditorPresenter.IgnoreIsFinalisedChanges = false;
        }
    }
}
