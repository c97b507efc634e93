using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat;

namespace CYRETIX.Sequoia.Client.Ctc.Managers.PotentialGuaranteeAmount
{
    public class PotentailGuaranteeAmountManager : IPotentailGuaranteeAmountManager
    {
        #region Private & Protected Fields & Properties

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The potential duty and VAT calculator.
        /// </summary>
        private readonly IPotentialDutyAndVatCalculator m_PotentialDutyAndVatCalculator;

        /// <summary>
        /// The view object.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;

        #endregion

        #region Public & Internal Methods

        /// <summary>
        /// Initialises a new instance of the <see cref="PotentailGuaranteeAmountManager"/> class.
        /// </summary>
        /// <param name="potentialDutyAndVatCalculator">The potential duty and vat calculator.</param>
        public PotentailGuaranteeAmountManager(IPotentialDutyAndVatCalculator potentialDutyAndVatCalculator)
        {
            m_PotentialDutyAndVatCalculator = potentialDutyAndVatCalculator;
        }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Called when [view object property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CommodityCode"
                || e.PropertyName == "ValueInGbp")
            {
                CalculatePotentialGuaranteeAmountAsync();
            }
            else if (e.PropertyName == "PotentialDuty")
            {
                HandlePotentialDutyChanged();
            }
            else if (e.PropertyName == "PotentialVat")
            {
                RecalculatePotentialGuaranteeAmount();

                // Don't recalculate potential VAT here - that would be pointless and cause
                // a stack overflow!
            }
            else if (e.PropertyName == "PotentialOther")
            {
                HandlePotentialOtherChanged();
            }
        }

        /// <summary>
        /// Handles the potential duty changed.
        /// </summary>
        private void HandlePotentialDutyChanged()
        {
            var item = (CtcHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;
            if (item.CalculatedVatRatePercentage.HasValue)
            {
                RecalculatePotentialVat();
            }
            RecalculatePotentialGuaranteeAmount();
        }

        /// <summary>
        /// Handles the potential other changed.
        /// </summary>
        private void HandlePotentialOtherChanged()
        {
            // Only recalculate potential VAT if we actually have VAT rate to calculate with.
            var item = (CtcHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;
            if (item.CalculatedVatRatePercentage.HasValue == false)
            {
                RecalculatePotentialGuaranteeAmount();
            }
            else
            {
                RecalculatePotentialVat();
                RecalculatePotentialGuaranteeAmount();
            }
        }

        /// <summary>
        /// Recalculates the potential VAT.
        /// </summary>
        private void RecalculatePotentialVat()
        {
            var product = (CtcHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;

            // Calculate based on the value in GBP, the potential duty and the calculated VAT rate.
            var valueInGbpForVat = product.ValueInGbp ?? 0M;
            var duty = product.PotentialDuty ?? 0M;
            var revenue = product.PotentialOther ?? 0M;
            var vatRate = product.CalculatedVatRatePercentage ?? 0M;
            product.PotentialVat = Math.Round((valueInGbpForVat + duty + revenue) * (vatRate / 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Recalculates the potential guarantee amount.
        /// </summary>
        private void RecalculatePotentialGuaranteeAmount()
        {
            var potentialHouseConsignmentItem = (CtcHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;

            // Only recalculate potential guarantee amount if we have calculatable items
            if (potentialHouseConsignmentItem.PotentialDuty == null
                && potentialHouseConsignmentItem.PotentialVat == null
                && potentialHouseConsignmentItem.PotentialOther == null)
            {
                potentialHouseConsignmentItem.PotentialGuaranteeAmount = null;
                return;
            }

            var duty = potentialHouseConsignmentItem.PotentialDuty ?? 0M;
            var vat = potentialHouseConsignmentItem.PotentialVat ?? 0M;
            var other = potentialHouseConsignmentItem.PotentialOther ?? 0M;

            potentialHouseConsignmentItem.PotentialGuaranteeAmount = Math.Round(duty + vat + other, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Calculates the potential guarantee amount async.
        /// </summary>
        private void CalculatePotentialGuaranteeAmountAsync()
        {
            var currentItem = (CtcHouseConsignmentItemViewObject)m_ViewObject.HouseConsignmentItemsBindingSource.Current;
            var provider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = provider.GetBackgroundWorker(
                    (obj, e) => e.Result = m_PotentialDutyAndVatCalculator.CalculatePotentialDutyAndVatForCommodity(currentItem.CommodityCode, currentItem.ValueInGbp),
                    (args, e) =>
                        {
                            if (e.Error != null)
                            {
                                Logger.Error(x => x.Message("An error occurred when attempting to calculate potential duty and VAT for commodity code: [{0}] and amount: [{1}]", currentItem.CommodityCode, currentItem.ValueInGbp)
                                    .Exception(e.Error));

                                return;
                            }

                            var result = e.Result as DutyVatCalculation;

                            // Storing calculated VAT rate percentage allows us to recalculate potential VAT from user input in document details.
                            // Storing this value on response details - rather than passing to the result directly will allow us to recalculate
                            // VAT based on decimal user input.
                            currentItem.CalculatedVatRatePercentage = result?.VatPercentage;

                            // Make sure we don't trigger property changed logic - we'll launch it manually below.
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

                            if (result == null)
                            {
                                currentItem.PotentialDuty = null;
                                currentItem.PotentialVat = null;
                            }
                            else
                            {
                                currentItem.PotentialDuty = result.Duty;
                                currentItem.PotentialVat = result.Vat.HasValue
                                                               ? result.Vat.Value + GetVatForOtherRevenue(currentItem)
                                                               : (decimal?)null;
                            }

                            // Update the potential guarantee amount, as the line item details calculation power has been cut
                            // off by previous lines.
                            RecalculatePotentialGuaranteeAmount();

                            // Reattach event listener now we're done.
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                        });
            backgroundWorker.RunWorkerAsync();
        }

	    private static decimal GetVatForOtherRevenue(CtcHouseConsignmentItemViewObject currentItem)
	    {
	        if (currentItem.CalculatedVatRatePercentage == null)
	        {
	            return 0M;
	        }

	        var otherRevenue = currentItem.PotentialOther ?? 0M;

	        return Math.Round(otherRevenue*((currentItem.CalculatedVatRatePercentage.Value)/100), 2, MidpointRounding.AwayFromZero);
	    }

	    #endregion

        #region IManager Implementation

        /// <summary>
        /// Tears down.
        /// </summary>
        public void TearDown()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }

        #endregion
    }
}
