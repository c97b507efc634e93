/*
 * Keeps four pairs of Applicable / Not Applicable radio buttons and a valuation indicator view
 * object in step in both directions. The view object's DisplayValue is a four-character string of
 * '1' and '0', one character per factor in order. When DisplayValue changes on the view object,
 * the buttons are redrawn. When a button changes, all eight check flags are written back, and once
 * every pair has a choice, DisplayValue is rebuilt. The change handler is detached around the
 * control's own writes, so it does not react to changes it made itself.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CrmControls
{
    public partial class CrmValuationIndicatorInnerEditor : UserControl
    {
        /// <summary>
        /// Read by every button handler, so SetBinding must run before any button changes state.
        /// </summary>
        private AccountRelationshipDialogViewObject m_BindingSource;

        public CrmValuationIndicatorInnerEditor()
        {
            InitializeComponent();
        }

        public void SetBinding(AccountRelationshipDialogViewObject bindingSource)
        {
            // Stored before the buttons are updated below, because setting them raises
            // CheckedChanged, which reads this field.
            m_BindingSource = bindingSource;

            CrmValuationIndicatorViewObject currentViewObject = m_BindingSource.ValuationIndicatorViewObject;
            // Removing the handler before adding it keeps a single subscription when SetBinding is
            // called again with the same view object.
            currentViewObject.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;
            currentViewObject.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;

            UpdateRadioButtonsToReflectUserInput(currentViewObject);
        }

        private void OnValuationIndicatorViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only interested when the display value property changes, as this indicates the selection was made elsewhere
            if (e.PropertyName != "DisplayValue") return;
            CrmValuationIndicatorViewObject updatedViewObject = m_BindingSource.ValuationIndicatorViewObject;
            UpdateRadioButtonsToReflectUserInput(updatedViewObject);
        }

        private void UpdateRadioButtonsToReflectUserInput(CrmValuationIndicatorViewObject current)
        {
            if (!String.IsNullOrEmpty(current.DisplayValue))
            {
                string displayValue = current.DisplayValue;
                // Any length other than four leaves the buttons as they are. For example, "1010"
                // checks Applicable for factors 1 and 3 and Not Applicable for factors 2 and 4.
                if (displayValue.Length != 4)
                    return;

                bool item1Applicable = displayValue[0] == '1';
                // Each state change raises CheckedChanged, so the view object's flags are
                // rewritten while the buttons are being set.
                rad1OfGroup1.Checked = item1Applicable;
                rad2OfGroup1.Checked = !item1Applicable;

                bool item2Applicable = displayValue[1] == '1';
                rad1OfGroup2.Checked = item2Applicable;
                rad2OfGroup2.Checked = !item2Applicable;

                bool item3Applicable = displayValue[2] == '1';
                rad1OfGroup3.Checked = item3Applicable;
                rad2OfGroup3.Checked = !item3Applicable;

                bool item4Applicable = displayValue[3] == '1';
                rad1OfGroup4.Checked = item4Applicable;
                rad2OfGroup4.Checked = !item4Applicable;
                return;
            }

            // An empty or null DisplayValue resets all eight buttons to indeterminate. The handler
            // is detached meanwhile, so any DisplayValue change raised during the reset does not
            // re-enter this method.
            current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;

            rad1OfGroup1.CheckState = CheckState.Indeterminate;
            rad2OfGroup1.CheckState = CheckState.Indeterminate;

            rad1OfGroup2.CheckState = CheckState.Indeterminate;
            rad2OfGroup2.CheckState = CheckState.Indeterminate;

            rad1OfGroup3.CheckState = CheckState.Indeterminate;
            rad2OfGroup3.CheckState = CheckState.Indeterminate;

            rad1OfGroup4.CheckState = CheckState.Indeterminate;
            rad2OfGroup4.CheckState = CheckState.Indeterminate;

            current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;
        }

        /// <summary>
        /// All eight buttons share this handler, and it copies every pair, not only the button that
        /// raised the event.
        /// </summary>
        private void OnRadioButtonCheckChanged(object sender, EventArgs e)
        {
            var current = m_BindingSource.ValuationIndicatorViewObject;

            current.Item1ApplicableChecked = rad1OfGroup1.Checked;
            current.Item1NotApplicableChecked = rad2OfGroup1.Checked;

            current.Item2ApplicableChecked = rad1OfGroup2.Checked;
            current.Item2NotApplicableChecked = rad2OfGroup2.Checked;

            current.Item3ApplicableChecked = rad1OfGroup3.Checked;
            current.Item3NotApplicableChecked = rad2OfGroup3.Checked;

            current.Item4ApplicableChecked = rad1OfGroup4.Checked;
            current.Item4NotApplicableChecked = rad2OfGroup4.Checked;

            CheckIfViewObjectDisplayValueShouldBeUpdated(current);
        }

        private void CheckIfViewObjectDisplayValueShouldBeUpdated(CrmValuationIndicatorViewObject current)
        {
            // A pair with neither button checked, for example after the indeterminate reset, stops
            // the rebuild. DisplayValue therefore changes only once all four factors have an
            // answer.
            if (!current.Item1ApplicableChecked &&
                !current.Item1NotApplicableChecked) return;

            if (!current.Item2ApplicableChecked &&
                !current.Item2NotApplicableChecked) return;

            if (!current.Item3ApplicableChecked &&
                !current.Item3NotApplicableChecked) return;

            if (!current.Item4ApplicableChecked &&
                !current.Item4NotApplicableChecked) return;

            // Only the Applicable flags are encoded. For example, Applicable for factors 1 and 4
            // only gives "1001".
            var sb = new StringBuilder();
            sb.Append(current.Item1ApplicableChecked ? "1" : "0");
            sb.Append(current.Item2ApplicableChecked ? "1" : "0");
            sb.Append(current.Item3ApplicableChecked ? "1" : "0");
            sb.Append(current.Item4ApplicableChecked ? "1" : "0");

            // Detached so the new value does not come back and redraw the buttons that produced
            // it.
            current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;

            current.DisplayValue = sb.ToString();

            current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;
        }
    }
}
