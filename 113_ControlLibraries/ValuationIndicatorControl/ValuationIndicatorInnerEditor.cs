/*
 * Keeps four pairs of radio-style check edits in step with a view object's four-character
 * DisplayValue string, in both directions. SetBinding must run first: it stores the binding source
 * and subscribes to CurrentChanged and to the current view object's PropertyChanged. When
 * DisplayValue changes or a new current item arrives, the radios are redrawn. When a radio
 * changes, all eight checked states are copied into the view object, and once every pair has an
 * answer DisplayValue is rebuilt with the handler detached, so the write does not loop back into
 * the radios.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl
{
    public partial class ValuationIndicatorInnerEditor : UserControl
    {
        /// <summary>
        /// Set only by SetBinding; every handler reads Current through it, so none of them can run
        /// usefully before SetBinding.
        /// </summary>
        private BindingSource m_BindingSource;

        public ValuationIndicatorInnerEditor()
        {
            InitializeComponent();
        }

        public void SetBinding(BindingSource bindingSource)
        {
            m_BindingSource = bindingSource;
            // Removing before adding means repeated calls with the same source leave exactly one
            // subscription.
            m_BindingSource.CurrentChanged -= OnBindingSourceCurrentItemChanged;
            m_BindingSource.CurrentChanged += OnBindingSourceCurrentItemChanged;

            // get current viewobject and update radio buttons to reflect user input on viewobject
            var current = ((IHostValuationIndicatorViewObject)m_BindingSource.Current).ValuationIndicatorViewObject;

            // Same remove-then-add pattern, so a view object already subscribed is not subscribed
            // twice.
            current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;
            current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;

            UpdateRadioButtonsToReflectUserInput(current);
        }

        private void OnBindingSourceCurrentItemChanged(object sender, EventArgs e)
        {
            // A null Current casts to a null interface reference, and the null-conditional turns
            // that into a null view object, so the radios are left untouched.
            var current = ((IHostValuationIndicatorViewObject)m_BindingSource.Current)?.ValuationIndicatorViewObject;
            if (current == null)
            {
                return;
            }

            current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;
            current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;
            
            UpdateRadioButtonsToReflectUserInput(current);
        }

        private void OnValuationIndicatorViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only DisplayValue drives the radios; changes to any other property of the view
            // object are ignored.
            if(e.PropertyName != "DisplayValue")
            {
                return;
            }
            var current = 
                ((IHostValuationIndicatorViewObject)m_BindingSource.Current)?.ValuationIndicatorViewObject;
            UpdateRadioButtonsToReflectUserInput(current);
        }

        /// <summary>
        /// Each character maps to one row, where '1' checks the first (Applicable) edit and
        /// anything else checks the second. For example, "0110" checks Not Applicable in rows 1 and
        /// 4 and Applicable in rows 2 and 3.
        /// </summary>
        private void UpdateRadioButtonsToReflectUserInput(ValuationIndicatorViewObject current)
        {
            // values stored as a string in the viewobject; e.g. "0111". For each character:
            //      1 = applicable
            //      0 = not applicable

            // if viewobject contains a display value then update radio button state:
            if(!string.IsNullOrEmpty(current.DisplayValue))
            {
                var displayValue = current.DisplayValue;
                // A value of any other length, such as "011", leaves the radios as they were.
                if (displayValue.Length != 4)
                {
                    return;
                }

                var isItem1Applicable = displayValue[0] == '1';
                rad1OfGroup1.Checked = isItem1Applicable;
                rad2OfGroup1.Checked = !isItem1Applicable;

                var isItem2Applicable = displayValue[1] == '1';
                rad1OfGroup2.Checked = isItem2Applicable;
                rad2OfGroup2.Checked = !isItem2Applicable;

                var isItem3Applicable = displayValue[2] == '1';
                rad1OfGroup3.Checked = isItem3Applicable;
                rad2OfGroup3.Checked = !isItem3Applicable;

                var isItem4Applicable = displayValue[3] == '1';
                rad1OfGroup4.Checked = isItem4Applicable;
                rad2OfGroup4.Checked = !isItem4Applicable;
            }
            else
            {
                // unsubscribe because we will be changing the values
                current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;
                
                // An empty or null value puts both edits of every row into the indeterminate
                // state, showing that no answer has been given.
                rad1OfGroup1.CheckState = CheckState.Indeterminate;
                rad2OfGroup1.CheckState = CheckState.Indeterminate;

                rad1OfGroup2.CheckState = CheckState.Indeterminate;
                rad2OfGroup2.CheckState = CheckState.Indeterminate;

                rad1OfGroup3.CheckState = CheckState.Indeterminate;
                rad2OfGroup3.CheckState = CheckState.Indeterminate;

                rad1OfGroup4.CheckState = CheckState.Indeterminate;
                rad2OfGroup4.CheckState = CheckState.Indeterminate;

                // re-subscribe to propertychanged
                current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;
            }
        }

        /// <summary>
        /// Reads all eight controls rather than the sender, so whichever edit fired, the view
        /// object receives the full current state.
        /// </summary>
        private void OnRadioButtonCheckChanged(object sender, EventArgs e)
        {
            var current = ((IHostValuationIndicatorViewObject)m_BindingSource.Current).ValuationIndicatorViewObject;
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

        private void CheckIfViewObjectDisplayValueShouldBeUpdated(ValuationIndicatorViewObject current)
        {
            // Returns early while any row has neither edit checked, so DisplayValue changes only
            // once all four rows have an answer.
            if (!current.Item1ApplicableChecked && !current.Item1NotApplicableChecked)
            {
                return;
            }
            if (!current.Item2ApplicableChecked && !current.Item2NotApplicableChecked)
            {
                return;
            }
            if (!current.Item3ApplicableChecked && !current.Item3NotApplicableChecked)
            {
                return;
            }
            if (!current.Item4ApplicableChecked && !current.Item4NotApplicableChecked)
            {
                return;
            }

            // Writes '1' for each row whose Applicable edit is checked and '0' otherwise. For
            // example, Applicable in rows 1 and 3 gives "1010".
            var sb = new StringBuilder();
            sb.Append(current.Item1ApplicableChecked ? "1" : "0");
            sb.Append(current.Item2ApplicableChecked ? "1" : "0");
            sb.Append(current.Item3ApplicableChecked ? "1" : "0");
            sb.Append(current.Item4ApplicableChecked ? "1" : "0");

            // Detaching here stops the DisplayValue change from calling
            // UpdateRadioButtonsToReflectUserInput, which would otherwise reset the checks while
            // still inside a CheckedChanged handler.
            current.PropertyChanged -= OnValuationIndicatorViewObjectPropertyChanged;
            current.DisplayValue = sb.ToString();
            current.PropertyChanged += OnValuationIndicatorViewObjectPropertyChanged;
        }
    }
}
