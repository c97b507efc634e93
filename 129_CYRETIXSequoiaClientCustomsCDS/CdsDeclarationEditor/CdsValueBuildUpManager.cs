/*
 * Keeps the code fields of a declaration's value build-up in step with its cost and discount
 * amounts, and makes sure an apportionment mode is chosen once value build-up data is entered.
 * Manage stores the value build-up view object in a field and attaches handlers to its
 * PropertyChanged event and to its OtherAdditionsAndDeductions ListChanged event; the handlers and
 * TearDown all work on that stored object. When an amount changes to a decimal, the handler finds
 * the related code property by reflection and sets it to the code for the selected mode. If no
 * mode is selected, the user is first asked to pick one in a three-button dialog. Changing the
 * mode rewrites the code of every amount that holds a decimal, and TearDown detaches both handlers
 * from the most recently stored object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    #region Value Build Up Manager
    public class CdsDeclarationValueBuildUpManager : ICdsValueBuildUpManager
    {
        #region Fields

        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Null until Manage runs with a non-null ValueBuildUp; every handler and TearDown reads
        /// it, and a later successful Manage call replaces it.
        /// </summary>
        private CdsValueBuildUpViewObject m_ValueBuildUpViewObject;
        /// <summary>
        /// Keys and each RelatedCodeProperty must match public instance property names on the value
        /// build-up view object exactly, because the handlers look them up with First, which throws
        /// when no property matches.
        /// </summary>
        private readonly Dictionary<string, ValueBuildUpCodeDetail> m_CostAmountCodeInformation;
        /// <summary>
        /// Changes to these properties never set a code; they only trigger the mode prompt when the
        /// changed property holds a value.
        /// </summary>
        private readonly IList<string> m_OtherValueBuildUpProperties;

        #endregion

        #region Ctor
        public CdsDeclarationValueBuildUpManager(IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;

            // Setup dictionary for code information lookups
            m_CostAmountCodeInformation = new Dictionary<string, ValueBuildUpCodeDetail>
                                              {
                                                  {"AirTransportCosts", new ValueBuildUpCodeDetail("AirTransportCostsCode", "AR", "AS")},
                                                  {"TransportCostsAmount", new ValueBuildUpCodeDetail("TransportCostsCode", "AP", "AQ")},
                                                  {"AllowableDiscountAmount", new ValueBuildUpCodeDetail("AllowableDiscountAmountCode", "BH", "BH")},
                                                  {"AllowableDiscountPercentage", new ValueBuildUpCodeDetail("AllowableDiscountPercentageCode", "BI", "BI")},
                                                  {"InsuranceAmount", new ValueBuildUpCodeDetail("InsuranceAmountCode", "AK", "AK")},
                                                  {"OtherChargesAmount", new ValueBuildUpCodeDetail("OtherChargesAmountCode", "AT", "AT")},
                                                  {"VatAdjustmentAmount", new ValueBuildUpCodeDetail("VatAdjustmentAmountCode", "AV", "AW")}
                                              };

            // Setup a list of other value build up properties used in determining whether or not to 
            // request an apportionment mode be set e.g. any values entered in these fields will require 
            // the apportionment mode to be set 
            m_OtherValueBuildUpProperties = new List<string>
                                                {
                                                    ViewObjectMappingNames.ValueBuildUp.AirportOfLoading,

                                                    // Total freight charges
                                                    ViewObjectMappingNames.ValueBuildUp.TotalFreightChargesCurrency,
                                                    ViewObjectMappingNames.ValueBuildUp.TotalFreightCharges,
                                                    
                                                    // Allowable discount
                                                    ViewObjectMappingNames.ValueBuildUp.AllowableDiscountCurrency,
                                                    
                                                    //Insurance
                                                    ViewObjectMappingNames.ValueBuildUp.InsuranceCurrency,
                                                    
                                                    //Other Charges
                                                    ViewObjectMappingNames.ValueBuildUp.OtherChargesCurrency,
                                                    
                                                    //Vat adjustment
                                                    ViewObjectMappingNames.ValueBuildUp.VatAdjustmentCurrency
                                                };
        }
        #endregion

        #region ICdsValueBuildUpManager implementation
        /// <summary>
        /// Returns early for one internal declaration type identified by a fixed GUID, or when
        /// there is no value build-up; in either case the previously stored object and its handlers
        /// stay as they were.
        /// </summary>
        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97")
                || viewObject.ValueBuildUp == null)
            {
                return;
            }
                // We dont want to reset and add just once as behaviours will call this method every time import types change
            m_ValueBuildUpViewObject = viewObject.ValueBuildUp;
            // Removing a handler that is not attached does nothing, so this remove-then-add pair
            // leaves exactly one subscription when the same object is passed repeatedly.
            m_ValueBuildUpViewObject.OtherAdditionsAndDeductions.ListChanged -= OnOtherAdditionsAndDeductionsListChanged;
            m_ValueBuildUpViewObject.OtherAdditionsAndDeductions.ListChanged += OnOtherAdditionsAndDeductionsListChanged;

            m_ValueBuildUpViewObject.PropertyChanged -= OnValueBuildUpPropertyChanged;
            m_ValueBuildUpViewObject.PropertyChanged += OnValueBuildUpPropertyChanged;
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Runs for any list change, including removals and edits, not only additions; the result
        /// is ignored, so the only effect is a prompt when no mode is selected.
        /// </summary>
        private void OnOtherAdditionsAndDeductionsListChanged(object sender, ListChangedEventArgs e)
        {
            // All we are interested in is whether the user has added a new other addition or deduction
            // Check whether apportionment mode needs to be set
            IsApportionmentModeIsSet();
        }

        /// <summary>
        /// Handles three cases in turn: a mode change recomputes all codes, a mapped amount updates
        /// its own code, and any other listed property may prompt for a mode.
        /// </summary>
        private void OnValueBuildUpPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changedPropertyName = e.PropertyName;

            // Check if apportionment mode changed
            if (changedPropertyName == ViewObjectMappingNames.ValueBuildUp.SelectedApportionmentMode)
            {
                // Returning here keeps the mode property from reaching the amount checks below.
                HandleApportionmentModeChanged();
                return;
            }

            // Always try to update a corresponding code property if the property changed is a cost / discount property
            if (m_CostAmountCodeInformation.ContainsKey(changedPropertyName))
            {
                var codeItem = m_CostAmountCodeInformation[changedPropertyName];

                // Both lookups reflect over the runtime type on every change; First throws
                // InvalidOperationException if a mapped name has no matching property.
                var codePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                               .First(x => x.Name == codeItem.RelatedCodeProperty);

                var propertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                            .First(x => x.Name == changedPropertyName);

                var changedProperty = propertyInfo.GetValue(m_ValueBuildUpViewObject, null);
                // A null or any non-decimal value clears the related code without prompting, so
                // emptying an amount also empties its code.
                if (!(changedProperty is decimal))
                {
                    codePropertyInfo.SetValue(m_ValueBuildUpViewObject, null, null);
                    return;
                }

                // If a property has been changed to have a value we need to be sure that a user has selected an apportionment mode
                // before we allow the code property to be set
                if (IsApportionmentModeIsSet())
                {
                    // For example, TransportCostsAmount set to 50 with mode "Value" writes "AP" to
                    // TransportCostsCode, and with "Gross Mass" it writes "AQ".
                    var relevantCodeValue = GetRelevantCodeValueBasedOnCurrentApportionmentMode(codeItem);
                    codePropertyInfo.SetValue(m_ValueBuildUpViewObject, relevantCodeValue, null);
                }
            }
            else
            {
                // Properties found in neither collection are ignored.
                if (IsApportionmentModeRequiredForChangedProperty(changedPropertyName))
                {
                    IsApportionmentModeIsSet();
                }
            }
        }

        #endregion
        /// <summary>
        /// Returns true only when the name is in the list and the property currently holds a
        /// non-empty string, or a non-null value of another type.
        /// </summary>
        private bool IsApportionmentModeRequiredForChangedProperty(string propertyName)
        {
            if (!m_OtherValueBuildUpProperties.Contains(propertyName)) return false;
            var propertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                            .First(x => x.Name == propertyName);

            var changedProperty = propertyInfo.GetValue(m_ValueBuildUpViewObject, null);
            if (changedProperty is string)
            {
                // An empty string counts as no value, so clearing a text field never prompts.
                return !string.IsNullOrEmpty((string)changedProperty);
            }
            return changedProperty != null;
        }

        /// <summary>
        /// Unlike the per-property path, this never prompts; with no mode, or a blank display
        /// value, every code is left as it was.
        /// </summary>
        private void HandleApportionmentModeChanged()
        {
            // If no selected apportionment mode then we cannot allow assignment of corresponding code
            // or field will be empty - like if the user chose to select weight
            if (string.IsNullOrEmpty(m_ValueBuildUpViewObject.SelectedApportionmentMode?.DisplayValue)) return;

            foreach (var codeItem in m_CostAmountCodeInformation)
            {
                var propertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                            .First(x => x.Name == codeItem.Key);
                // If property does not return a property or is not decimal type then skip
                var changedProperty = propertyInfo.GetValue(m_ValueBuildUpViewObject, null);
                // Amounts that hold no decimal are skipped, and their codes are not cleared here.
                if (!(changedProperty is decimal)) continue;

                var codePropertyInfo = m_ValueBuildUpViewObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                               .First(x => x.Name == codeItem.Value.RelatedCodeProperty);

                // Loops over all seven mapped amounts, so switching from "Value" to "Gross Mass"
                // turns AirTransportCostsCode from "AR" to "AS". Codes whose two values are equal,
                // such as "AK" for insurance, do not change.
                var relevantCodeValue = GetRelevantCodeValueBasedOnCurrentApportionmentMode(codeItem.Value);
                codePropertyInfo.SetValue(m_ValueBuildUpViewObject, relevantCodeValue, null);
            }
        }

        #region Private methods

        /// <summary>
        /// Checks if the value build up apportionment mode is set. If it is not set this method will prompt the user 
        /// to select it.
        /// </summary>
        /// <returns>True if an apportionment mode is selected, either already or after the prompt.</returns>
        private bool IsApportionmentModeIsSet()
        {
            if (!string.IsNullOrEmpty(m_ValueBuildUpViewObject.SelectedApportionmentMode?.DisplayValue)) return true;

            PromptUserForApportionementMode();
            // The mode is read again because the prompt may have set it; Cancel, or any other
            // result, leaves it empty and makes this return false.
            return !string.IsNullOrEmpty(m_ValueBuildUpViewObject.SelectedApportionmentMode?.DisplayValue);
        }

        private void PromptUserForApportionementMode()
        {
            // The numbers given to the buttons are the results matched in the switch below; the
            // message text and titles come from resources.
            var dialogResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                                {
                                                                    Buttons = new[]
                                                                              {
                                                                                  new CustomDialogButton(0, "Value"),
                                                                                  new CustomDialogButton(1, "Gross Mass"),
                                                                                  new CustomDialogButton(2, "Cancel")
                                                                              },
                                                                    MessageText = Resources.MessagePromptApportionmentModeRequiredMessageText,
                                                                    WindowTitle = Resources.MessagePromptApportionmentModeRequiredWindowTitle,
                                                                    MainInstruction = Resources.MessagePromptApportionmentModeRequiredMainInstruction
                                                                });

            // Any result other than 0 or 1, including 2 for Cancel, leaves the selected mode
            // untouched.
            switch (dialogResult)
            {
                case 0:
                    // First throws if ApportionmentModes has no entry whose DisplayValue is
                    // exactly "Value"; the same holds for "Gross Mass" below.
                    m_ValueBuildUpViewObject.SelectedApportionmentMode =
                        m_ValueBuildUpViewObject.ApportionmentModes.First(x => x.DisplayValue == "Value");
                    break;
                case 1:
                    m_ValueBuildUpViewObject.SelectedApportionmentMode =
                        m_ValueBuildUpViewObject.ApportionmentModes.First(x => x.DisplayValue == "Gross Mass");
                    break;
            }
        }

        /// <summary>
        /// Requires a selected mode with a non-null DisplayValue, which every caller checks first.
        /// Any display value other than exactly "Value", compared case-sensitively, selects the
        /// gross weight code.
        /// </summary>
        private string GetRelevantCodeValueBasedOnCurrentApportionmentMode(ValueBuildUpCodeDetail valueBuildUpCodeDetail)
        {
            var apportionmentMode = m_ValueBuildUpViewObject.SelectedApportionmentMode;
            return apportionmentMode.DisplayValue.Equals("Value")
                       ? valueBuildUpCodeDetail.ValueCode
                       : valueBuildUpCodeDetail.GrossWeightCode;
        }
        #endregion

        #region ValueBuildUpCodeDetail class
        /// <summary>
        /// Immutable pairing of an amount's code property name with the code to write for each
        /// apportionment mode.
        /// </summary>
        private class ValueBuildUpCodeDetail
        {
            /// <summary>
            /// Gets the name of the related code property i.e. <see cref="ViewObjectMappingNames.ValueBuildUp.OtherChargesAmount"/> related <see cref="ViewObjectMappingNames.ValueBuildUp.OtherChargesCode"/>.
            /// </summary>
            public string RelatedCodeProperty { get; }
            /// <summary>
            /// Written to the code property when the selected mode's display value is "Value".
            /// </summary>
            public string ValueCode { get; }
            /// <summary>
            /// Written for every other selected mode. Some entries use the same string as
            /// ValueCode, so their code does not depend on the mode.
            /// </summary>
            public string GrossWeightCode { get; }

            public ValueBuildUpCodeDetail(string relatedCodeProperty, string valueCode, string grossWeightCode)
            {
                RelatedCodeProperty = relatedCodeProperty;
                ValueCode = valueCode;
                GrossWeightCode = grossWeightCode;
            }
        }
        #endregion
        #region Dispose pattern

        /// <summary>
        /// Does nothing if Manage never stored an object. The field is not cleared, so a second
        /// call only repeats the removals, which have no effect.
        /// </summary>
        public void TearDown()
        {
            if (m_ValueBuildUpViewObject == null) return;
            m_ValueBuildUpViewObject.PropertyChanged -= OnValueBuildUpPropertyChanged;
            m_ValueBuildUpViewObject.OtherAdditionsAndDeductions.ListChanged -= OnOtherAdditionsAndDeductionsListChanged;
        }
        #endregion
    }
    #endregion
}
