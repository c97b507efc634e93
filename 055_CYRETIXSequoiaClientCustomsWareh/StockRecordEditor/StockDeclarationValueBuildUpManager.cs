/*
 * Keeps the value build-up codes on a combined-declaration view object in step with its freight
 * apportionment mode, "Value" or "Gross Mass". Manage binds one view object, fills in codes for
 * amounts already present on load, then subscribes to its property and list change events;
 * TearDown detaches the property handler. When a cost amount changes, a table and reflection find
 * the paired code property and write the code for the current mode, prompting the user with a
 * three-button dialog when no mode is chosen yet. Changing the selected mode rewrites the codes
 * for every amount holding a decimal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    // Note: This class maintains state while a view object is on the screen, not reentrant.
    class StockDeclarationValueBuildUpManager : IStockDeclarationValueBuildUpManager
    {
        /// <summary>
        /// Button ids returned by PromptCustom; the switch maps 0 and 1 to a mode, while 2 (Cancel)
        /// or any other result leaves the mode unset.
        /// </summary>
        private const int ValueButtonResult = 0;
        private const int GrossMassButtonResult = 1;
        private const int CancelButtonResult = 2;

        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Set by Manage and read by every other member; it stays null until Manage is first
        /// called, which TearDown checks for.
        /// </summary>
        private StockDeclarationCombinedDeclarationTypeViewObject m_ValueBuildUpViewObject;
        /// <summary>
        /// Maps each amount property name to its code property plus the codes for Value and Gross
        /// Mass modes; e.g. a change to TransportCostsAmount writes "AP" or "AQ" to
        /// TransportCostsCode. Names must match public properties on the view object exactly,
        /// because the reflection lookups use First, which throws InvalidOperationException when
        /// nothing matches.
        /// </summary>
        private readonly Dictionary<string, ValueBuildUpCodeDetail> m_CostAmountCodeInformation;
        /// <summary>
        /// Properties with no code of their own that still require an apportionment mode once they
        /// hold a non-empty value.
        /// </summary>
        private readonly IList<string> m_OtherValueBuildUpProperties;

        public StockDeclarationValueBuildUpManager(IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;
            m_CostAmountCodeInformation = new Dictionary<string, ValueBuildUpCodeDetail>
                                               {
                                                    { "AirTransportCosts", new ValueBuildUpCodeDetail("AirTransportCostsCode", "AR", "AS") },
                                                    { "TransportCostsAmount", new ValueBuildUpCodeDetail("TransportCostsCode", "AP", "AQ") },
                                                    { "AllowableDiscountAmount", new ValueBuildUpCodeDetail("AllowableDiscountAmountCode", "BH", "BH") },
                                                    { "AllowableDiscountPercentage", new ValueBuildUpCodeDetail("AllowableDiscountPercentageCode", "BI", "BI") },
                                                    { "InsuranceAmount", new ValueBuildUpCodeDetail("InsuranceCode", "AK", "AK") },
                                                    { "OtherChargesAmount", new ValueBuildUpCodeDetail("OtherChargesCode", "AT", "AT") },
                                                    { "VatAdjustmentAmount", new ValueBuildUpCodeDetail("VatAdjustmentCode", "AV", "AW") }
                                               };

            m_OtherValueBuildUpProperties = new List<string>
                                                {
                                                    "AirportOfLoading", "TotalFreightChargesCurrency", "TotalFreightCharges",
                                                    "AllowableDiscountCurrency", "InsuranceCurrency", "OtherChargesCurrency", "VatAdjustmentCurrency"
                                                };
        }

        public void Manage(StockDeclarationCombinedDeclarationTypeViewObject viewObject)
        {
            m_ValueBuildUpViewObject = viewObject;
            // Load-time codes are written before this call subscribes, so this subscription does
            // not react to writes such as TransportCostsAmount made during load.
            SetCodeValuesOnLoad();

            // Need to remove existing event handler in case we're reusing the same view object
            m_ValueBuildUpViewObject.OtherAdditionsAndDeductions.ListChanged -= OnOtherAdditionsAndDeductionsListChanged;
            m_ValueBuildUpViewObject.OtherAdditionsAndDeductions.ListChanged += OnOtherAdditionsAndDeductionsListChanged;

            // Need to remove existing event handler in case we're reusing the same view object
            m_ValueBuildUpViewObject.PropertyChanged -= OnValueBuildUpPropertyChanged;
            m_ValueBuildUpViewObject.PropertyChanged += OnValueBuildUpPropertyChanged;
        }

        private void SetCodeValuesOnLoad()
        {
            // With no apportionment mode yet, load leaves all codes and transport costs untouched.
            if (string.IsNullOrEmpty(m_ValueBuildUpViewObject.FreightApportionment)) return;

            // The check ignores case, and any other non-empty mode is treated as Gross Mass.
            if (m_ValueBuildUpViewObject.FreightApportionment.Equals("Value", StringComparison.InvariantCultureIgnoreCase))
            {
                SetValueBuildupCodesForValue();
            }
            else
            {
                SetValueBuildupCodesForGrossMass();
            }

            SetTransportCostsAndHandlingChargesOnLoad();
        }

        /// <summary>
        /// Only codes whose amount HasValue are written; codes for empty amounts keep their
        /// previous value. Compared with the Value variant, only the air transport (AS) and VAT
        /// adjustment (AW) codes differ.
        /// </summary>
        private void SetValueBuildupCodesForGrossMass()
        {
            if (m_ValueBuildUpViewObject.AirTransportCosts.HasValue)
                m_ValueBuildUpViewObject.AirTransportCostsCode = "AS";
            if (m_ValueBuildUpViewObject.AllowableDiscountAmount.HasValue)
                m_ValueBuildUpViewObject.AllowableDiscountAmountCode = "BH";
            if (m_ValueBuildUpViewObject.AllowableDiscountPercentage.HasValue)
                m_ValueBuildUpViewObject.AllowableDiscountPercentageCode = "BI";
            if (m_ValueBuildUpViewObject.InsuranceAmount.HasValue)
                m_ValueBuildUpViewObject.InsuranceCode = "AK";
            if (m_ValueBuildUpViewObject.OtherChargesAmount.HasValue)
                m_ValueBuildUpViewObject.OtherChargesCode = "AT";
            if (m_ValueBuildUpViewObject.VatAdjustmentAmount.HasValue)
                m_ValueBuildUpViewObject.VatAdjustmentCode = "AW";
        }

        private void SetValueBuildupCodesForValue()
        {
            if (m_ValueBuildUpViewObject.AirTransportCosts.HasValue)
                m_ValueBuildUpViewObject.AirTransportCostsCode = "AR";
            if (m_ValueBuildUpViewObject.AllowableDiscountAmount.HasValue)
                m_ValueBuildUpViewObject.AllowableDiscountAmountCode = "BH";
            if (m_ValueBuildUpViewObject.AllowableDiscountPercentage.HasValue)
                m_ValueBuildUpViewObject.AllowableDiscountPercentageCode = "BI";
            if (m_ValueBuildUpViewObject.InsuranceAmount.HasValue)
                m_ValueBuildUpViewObject.InsuranceCode = "AK";
            if (m_ValueBuildUpViewObject.OtherChargesAmount.HasValue)
                m_ValueBuildUpViewObject.OtherChargesCode = "AT";
            if (m_ValueBuildUpViewObject.VatAdjustmentAmount.HasValue)
                m_ValueBuildUpViewObject.VatAdjustmentCode = "AV";
        }


        /// <summary>
        /// Derives transport costs as total freight minus air transport costs; e.g. total 500 with
        /// air 120 gives 380, and with no air transport costs the whole total is used. The currency
        /// is copied only when a total freight currency is present.
        /// </summary>
        private void SetTransportCostsAndHandlingChargesOnLoad()
        {
            if (!string.IsNullOrEmpty(m_ValueBuildUpViewObject.TotalFreightChargesCurrency))
                m_ValueBuildUpViewObject.TransportCostsCurrency = m_ValueBuildUpViewObject.TotalFreightChargesCurrency;

            if (!m_ValueBuildUpViewObject.AirTransportCosts.HasValue)
                m_ValueBuildUpViewObject.TransportCostsAmount = m_ValueBuildUpViewObject.TotalFreightCharges;
            else
                m_ValueBuildUpViewObject.TransportCostsAmount = m_ValueBuildUpViewObject.TotalFreightCharges - m_ValueBuildUpViewObject.AirTransportCosts;

            // This comparison is case-sensitive, so only the exact string "Value" gives AP; any
            // other mode gives AQ.
            m_ValueBuildUpViewObject.TransportCostsCode = (m_ValueBuildUpViewObject.FreightApportionment == "Value") ? "AP" : "AQ";
        }


        /// <summary>
        /// Any add, remove or edit in the list requires a mode, prompting if none is set; the
        /// returned flag is not used here.
        /// </summary>
        private void OnOtherAdditionsAndDeductionsListChanged(object sender, ListChangedEventArgs e)
        {
            IsApportionmentModeIsSet();
        }

        /// <summary>
        /// Does nothing when Manage has never been called.
        /// </summary>
        public void TearDown()
        {
            if (m_ValueBuildUpViewObject == null) return;
            m_ValueBuildUpViewObject.PropertyChanged -= OnValueBuildUpPropertyChanged;
        }

        /// <summary>
        /// Mode changes are checked first, even before the empty-name check. Names outside the
        /// table and the extra list are ignored. For a table amount, the code is cleared when the
        /// amount is not numeric, otherwise a mode is ensured and the matching code written.
        /// </summary>
        private void OnValueBuildUpPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changedPropertyName = e.PropertyName;

            // handle changes to the apportionment mode first - this also tells us that we will be adjusting codes as a result of the apportionment change.
            if (changedPropertyName == "SelectedApportionmentMode")
            {
                HandleApportionmentModeChanged();
                return;
            }

            if (string.IsNullOrEmpty(changedPropertyName)) return;

            // weird or non-applicabale change we are not interested in.  nothing to do.
            if (!m_CostAmountCodeInformation.ContainsKey(changedPropertyName))
            {
                // For the extra properties, a prompt happens only when they hold a value; the
                // method returns either way.
                if (IsApportionmentModeRequiredForChangedProperty(changedPropertyName))
                {
                    IsApportionmentModeIsSet();
                }
                return;
            }

            // otherwise, it's a change we need to act upon!
            var valueBuildUpCodeDetail = m_CostAmountCodeInformation[changedPropertyName];

            // get the relevant code and value properties from the view model

            var codePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == valueBuildUpCodeDetail.RelatedCodeProperty);
            var valuePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == changedPropertyName);

            // A cleared nullable amount boxes to null and fails both tests, so emptying an amount
            // also clears its code without prompting.
            if (!((valuePropertyInfo.GetValue(m_ValueBuildUpViewObject, null) is decimal)
                  || (valuePropertyInfo.GetValue(m_ValueBuildUpViewObject, null) is double)))
            {
                codePropertyInfo.SetValue(m_ValueBuildUpViewObject, null, null);
                return;
            }

            // if the apportionment mode is not set (either pick one or leave changes and get out)
            if (!IsApportionmentModeIsSet()) return;

            // otherwise, is the apportionment mode was already set, then we are in business and can set the code appopriately.
            codePropertyInfo.SetValue(m_ValueBuildUpViewObject, GetRelevantCodeValueBasedOnCurrentApportionmentMode(valueBuildUpCodeDetail), null);
        }

        /// <summary>
        /// Shows a Value / Gross Mass / Cancel dialog and sets SelectedApportionmentMode from the
        /// choice. IsApportionmentModeIsSet then rereads FreightApportionment to see whether the
        /// choice took effect.
        /// </summary>
        private void PromptUserForApportionementMode()
        {
            int dialogResult;
            dialogResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                Buttons = new[]
                            {
                                new CustomDialogButton(ValueButtonResult, "Value"),
                                new CustomDialogButton(GrossMassButtonResult, "Gross Mass"),
                                new CustomDialogButton(CancelButtonResult, "Cancel")
                            },
                MessageText = Resources.MessagePromptApportionmentModeRequiredMessageText,
                WindowTitle = Resources.MessagePromptApportionmentModeRequiredWindowTitle,
                MainInstruction = Resources.MessagePromptApportionmentModeRequiredMainInstruction
            });

            switch (dialogResult)
            {
                case ValueButtonResult:
                    // First throws if no available mode has this display text.
                    m_ValueBuildUpViewObject.SelectedApportionmentMode = m_ValueBuildUpViewObject.AvailableApportionmentModes.First(x => x.DisplayValue == "Value");
                    break;
                case GrossMassButtonResult:
                    m_ValueBuildUpViewObject.SelectedApportionmentMode = m_ValueBuildUpViewObject.AvailableApportionmentModes.First(x => x.DisplayValue == "Gross Mass");
                    break;
            }
        }

        /// <summary>
        /// Returns true at once when a mode exists; otherwise prompts once and returns whether
        /// FreightApportionment is now non-empty, so false means the user cancelled or the choice
        /// did not fill it.
        /// </summary>
        private bool IsApportionmentModeIsSet()
        {
            if (!string.IsNullOrEmpty(m_ValueBuildUpViewObject.FreightApportionment)) return true;
            PromptUserForApportionementMode();
            return (!string.IsNullOrEmpty(m_ValueBuildUpViewObject.FreightApportionment));
        }

        /// <summary>
        /// True only for listed names holding a value: strings must be non-empty, other types
        /// non-null, so a numeric 0 counts as set.
        /// </summary>
        private bool IsApportionmentModeRequiredForChangedProperty(string propertyName)
        {
            if (!m_OtherValueBuildUpProperties.Contains(propertyName)) return false;

            var otherValuePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == propertyName);
            var otherValuePropertyInfoValue = otherValuePropertyInfo.GetValue(m_ValueBuildUpViewObject, null);

            // Some currency and airport of loading values are strings.
            var asString = (otherValuePropertyInfoValue as string);
            return asString != null ? !string.IsNullOrEmpty(asString) : otherValuePropertyInfoValue != null;
        }

        private void HandleApportionmentModeChanged()
        {
            // Nothing to do until an apportionment mode has been chosen.
            if (string.IsNullOrEmpty(m_ValueBuildUpViewObject.FreightApportionment)) return;

            // Set the codes for each standard amount type.
            foreach (var codeItem in m_CostAmountCodeInformation)
            {
                // Get the amount property.
                var amountPropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == codeItem.Key);

                // Check whether there's an amount for this element - the value is assumed to be numeric here... or at least decimal
                if (!(amountPropertyInfo.GetValue(m_ValueBuildUpViewObject, null) is decimal)) continue;
                var valueBuildUpCodeDetail = codeItem.Value;
                
                var codePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).First(x => x.Name == valueBuildUpCodeDetail.RelatedCodeProperty);

                codePropertyInfo.SetValue(m_ValueBuildUpViewObject, GetRelevantCodeValueBasedOnCurrentApportionmentMode(valueBuildUpCodeDetail), null);
            }
        }

        private string GetRelevantCodeValueBasedOnCurrentApportionmentMode(ValueBuildUpCodeDetail valueBuildUpCodeDetail)
        {
            // Callers ensure FreightApportionment is non-empty before this runs. The match is
            // exact and case-sensitive, so any other mode gets the gross weight code; e.g.
            // VatAdjustmentAmount gives "AV" for "Value" and "AW" otherwise.
            return (m_ValueBuildUpViewObject.FreightApportionment.Equals("Value")) ? valueBuildUpCodeDetail.ValueCode : valueBuildUpCodeDetail.GrossWeightCode;
        }

        /// <summary>
        /// One immutable table entry; its get-only properties are set once by the constructor.
        /// </summary>
        private class ValueBuildUpCodeDetail
        {
            public string RelatedCodeProperty
            
            {
                get;
            }

            public string ValueCode
            {
                get;
            }

            public string GrossWeightCode
            {
                get;
            }

            public ValueBuildUpCodeDetail(string relatedCodeProperty, string valueCode, string grossWeightCode)
            {
                RelatedCodeProperty = relatedCodeProperty;
                ValueCode = valueCode;
                GrossWeightCode = grossWeightCode;
            }
        }
    }
}
