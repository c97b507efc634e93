/*
 * Binds a goods-location view object to the DevExpress editors and wires the presenter's lookup
 * commands onto the UN LOCODE and customs-office button edits. The type and qualifier combos are
 * held to a single uppercase code letter. SetPresenter must run before SetBindingSource, because
 * binding reads commands from m_Presenter. Each rebind, and HostClosed, first clears earlier data
 * and command bindings. The view also hosts an economic-operator control in an expanding panel and
 * switches the tab stops of its editors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl
{
	public partial class GoodsLocationView : UserControl, IGoodsLocationView, ITabStopToggle, ICollapsibleControl
	{
		private IGoodsLocationPresenter m_Presenter;
		private bool m_ShouldTabStop;

		public GoodsLocationView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The combo masks are applied after binding on every call and allow exactly one uppercase
		/// letter, so the combo text must be reduced to its code letter to be accepted.
		/// </summary>
		public void SetBindingSource(CtcGoodsLocationViewObject viewObject)
		{
			UnbindControls();

			BindControls(viewObject);

			cboQualifier.Properties.Mask.MaskType = MaskType.RegEx;
			cboQualifier.Properties.Mask.EditMask = "([A-Z]{1})";

			cboType.Properties.Mask.MaskType = MaskType.RegEx;
			cboType.Properties.Mask.EditMask = "([A-Z]{1})";
		}

		public void SetPresenter(IGoodsLocationPresenter presenter)
		{
			m_Presenter = presenter;
		}

		private void BindControls(CtcGoodsLocationViewObject viewObject)
		{
			// OnValidation fields write back to the view object only when the editor validates,
			// for example on leaving it. Latitude, longitude and customs office use
			// OnPropertyChanged and write on every change.
			beGoodsLocation.DataBindings.Add("EditValue", viewObject, "GoodsLocationSummary", true, DataSourceUpdateMode.OnValidation);
			txtAuthorisationNr.DataBindings.Add("EditValue", viewObject, "AuthorisationNumber", true, DataSourceUpdateMode.OnValidation);
			txtAdditionalIdentifier.DataBindings.Add("EditValue", viewObject, "AdditionalIdentifier", true, DataSourceUpdateMode.OnValidation);
			beUnLocode.DataBindings.Add("EditValue", viewObject, "UNLocode", true, DataSourceUpdateMode.OnValidation);
			txtLatitude.DataBindings.Add("EditValue", viewObject, "Latitude", true, DataSourceUpdateMode.OnPropertyChanged);
			beCustomsOffice.DataBindings.Add("EditValue", viewObject, "CustomsOfficeReferenceNumber", true, DataSourceUpdateMode.OnPropertyChanged);
			txtLongitude.DataBindings.Add("EditValue", viewObject, "Longitude", true, DataSourceUpdateMode.OnPropertyChanged);

			cboType.DataBindings.Add("EditValue", viewObject, "SelectedLocationType", true, DataSourceUpdateMode.OnValidation);
			// The list shows display values, while OnComboBoxSelectedIndexChanged keeps only their
			// first character. Picking an entry whose text is "X abc" leaves "X" as the bound
			// value.
			SetupComboBoxEdit(cboType, viewObject.AvailalbeGoodsLocationTypes.Select(x => x.GoodsLocationDisplayValue));
			cboQualifier.DataBindings.Add("EditValue", viewObject, "SelectedLocationQualifer", true, DataSourceUpdateMode.OnValidation);
			SetupComboBoxEdit(cboQualifier, viewObject.AvailalbeGoodsLocationQualiferies.Select(x => x.GoodsLocationQualifierDisplayValue));

			BindCommandButtons();
		}

		private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
		{
			foreach (var longUnLocode in availableItems)
			{
				comboBoxEdit.Properties.Items.Add(longUnLocode);
			}
		}

		private void BindCommandButtons()
		{
			// The lambda reads the editor's text when the command fires, not when it is bound.
			// Clicking the button and pressing the lookup key therefore both pass what is typed at
			// that moment.
			ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupUnLocationCommand, beUnLocode, x => beUnLocode.Text);
			ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupUnLocationCommand, beUnLocode, x => beUnLocode.Text);

			ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOffice, x => beCustomsOffice.Text);
			ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOffice, x => beCustomsOffice.Text);
		}

		/// <summary>
		/// Clearing must come before any new binding. A second "EditValue" binding on the same
		/// control makes WinForms throw an ArgumentException.
		/// </summary>
		private void UnbindControls()
		{
			beGoodsLocation.DataBindings.Clear();
			cboType.DataBindings.Clear();
			cboQualifier.DataBindings.Clear();
			txtAuthorisationNr.DataBindings.Clear();
			txtAdditionalIdentifier.DataBindings.Clear();
			beUnLocode.DataBindings.Clear();
			txtLatitude.DataBindings.Clear();
			beCustomsOffice.DataBindings.Clear();
			txtLongitude.DataBindings.Clear();

			UnbindCommandButtons();
		}

		private void UnbindCommandButtons()
		{
			ButtonEditButtonClickedCommandBinder.Unbind(beUnLocode);
			ButtonEditLookupKeyPressCommandBinder.Unbind(beUnLocode);

			ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOffice);
			ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOffice);
		}

		private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = sender as ComboBoxEdit;
			if (comboBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(comboBox.Text))
			{
				return;
			}

			// For example, the selected text "X abc" becomes "X", which fits the one-letter mask.
			comboBox.Text = comboBox.Text.Substring(0, 1);
		}

		/// <summary>
		/// Index 0 is the Delete button, first in the designer's Buttons array. Index 1, the
		/// drop-down button, returns without change.
		/// </summary>
		private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
		{
			// X button
			if (e.Button.Index != 0)
			{
				return;
			}

			var comboBox = sender as ComboBoxEdit;
			if (comboBox == null)
			{
				return;
			}

			comboBox.EditValue = string.Empty;
		}


		public void HostClosed()
		{
			UnbindControls();
		}

		public void SetEconomicOperatorControl(object control)
		{
			edcEconomicOperator.SetHostedControl((Control)control);
			// Once a control is hosted, this replaces the designer's expanded height of 113.
			edcEconomicOperator.ExpandedHeight = 189;
		}

		public void HideGoodsLocationSummary()
		{
			beGoodsLocation.Hide();
		}


		public void SetGoodsLocationLabelBold()
		{
			// Anchor Left moves the label from the right edge of its cell to the left edge.
			lblGoodsLocation.Anchor = AnchorStyles.Left;
			lblGoodsLocation.Font = new Font(Control.DefaultFont, FontStyle.Bold);
		}

		/// <summary>
		/// beGoodsLocation is not toggled and keeps its designer TabStop of false.
		/// </summary>
		public void ToggleTabStop(bool shouldTabStop)
		{
			m_ShouldTabStop = shouldTabStop;

			cboType.TabStop = m_ShouldTabStop;
			cboQualifier.TabStop = m_ShouldTabStop;
			txtAuthorisationNr.TabStop = m_ShouldTabStop;
			txtAdditionalIdentifier.TabStop = m_ShouldTabStop;
			txtLongitude.TabStop = m_ShouldTabStop;
			txtLatitude.TabStop = m_ShouldTabStop;
			beCustomsOffice.TabStop = m_ShouldTabStop;
			beUnLocode.TabStop = m_ShouldTabStop;
			
			edcEconomicOperator.TabStop = m_ShouldTabStop;
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			ShowPopup(sender, e);
		}

		/// <summary>
		/// Both KeyDown and KeyUp route here, so one Down press arrives twice. The IsPopupOpen
		/// check stops the popup from being opened again.
		/// </summary>
		private void ShowPopup(object sender, KeyEventArgs e)
		{
			var cboEdit = sender as ComboBoxEdit;

			if (e.KeyCode != Keys.Down || cboEdit == null)
			{
				return;
			}

			if (cboEdit.IsPopupOpen == false)
			{
				cboEdit.ShowPopup();
			}
		}


		public void HostControlCollapsed()
		{
			// Lets the host fold the economic-operator panel back to its collapsed height of 27
			// when the host collapses.
			edcEconomicOperator.CollapseIfExpanded();
		}
	}
}
