/*
 * Wires the declaration header editor's controls to its view object and presenter, and releases
 * them again when the host closes. BindButtonEditControls ties each lookup edit's value to a
 * view-object property by name and routes both its button click and its lookup key press to one
 * presenter command, passing the edit's current text. The IIcsDeclarationHeaderView members let
 * the presenter place party controls and three expandable grids into this view; the grids then
 * collapse one another so that only one stays open. HostClosed clears the data bindings and
 * command binders. The remaining handlers tidy combo box text and open popups from the arrow keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header
{
    public partial class IcsDeclarationHeaderView : UserControl, IIcsDeclarationHeaderView
    {
        #region Data Binding

        /// <summary>
        /// Each binding names its view-object property as a string, so the name must match a public
        /// property of m_ViewObject exactly; otherwise adding the binding throws. Formatting is
        /// enabled, and with OnValidation the view object is written only when the edit validates,
        /// usually as focus leaves it. The two binders for each edit share one presenter command,
        /// so a click and a lookup key press send the same text parameter.
        /// </summary>
        private void BindButtonEditControls()
        {
            beCustomsOfficeOfFirstEntry.DataBindings.Add("EditValue",
                m_ViewObject, "CustomsOfficeOfFirstEntry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeLookupCommand, beCustomsOfficeOfFirstEntry, x => beCustomsOfficeOfFirstEntry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeLookupCommand, beCustomsOfficeOfFirstEntry, x => beCustomsOfficeOfFirstEntry.Text);

            beNationality.DataBindings.Add("EditValue",
                m_ViewObject, "Nationality", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.NationalityLookupCommand, beNationality, x => beNationality.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.NationalityLookupCommand, beNationality, x => beNationality.Text);

            bePlaceOfAcceptanceCountry.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfAcceptanceCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceCountryLookupCommand, bePlaceOfAcceptanceCountry, x => bePlaceOfAcceptanceCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceCountryLookupCommand, bePlaceOfAcceptanceCountry, x => bePlaceOfAcceptanceCountry.Text);

            bePlaceOfDeliveryCountry.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfDeliveryCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfDeliveryCountryLookupCommand, bePlaceOfDeliveryCountry, x => bePlaceOfDeliveryCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfDeliveryCountryLookupCommand, bePlaceOfDeliveryCountry, x => bePlaceOfDeliveryCountry.Text);

            bePlaceOfLoadingCountry.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfLoadingCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfLoadingCountryLookupCommand, bePlaceOfLoadingCountry, x => bePlaceOfLoadingCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfLoadingCountryLookupCommand, bePlaceOfLoadingCountry, x => bePlaceOfLoadingCountry.Text);

            bePlaceOfUnloadingCountry.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfUnLoadingCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfUnloadingCountryLookupCommand, bePlaceOfUnloadingCountry, x => bePlaceOfUnloadingCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfUnloadingCountryLookupCommand, bePlaceOfUnloadingCountry, x => bePlaceOfUnloadingCountry.Text);

            bePlaceOfAcceptanceUnLocode.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfAcceptanceUnLocode", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceUnLocationLookupCommand, bePlaceOfAcceptanceUnLocode, x => bePlaceOfAcceptanceUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfAcceptanceUnLocationLookupCommand, bePlaceOfAcceptanceUnLocode, x => bePlaceOfAcceptanceUnLocode.Text);



            bePlaceOfDeliveryUnLocode.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfDeliveryUnLocode", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfDeliveryUnLocationLookupCommand, bePlaceOfDeliveryUnLocode, x => bePlaceOfDeliveryUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfDeliveryUnLocationLookupCommand, bePlaceOfDeliveryUnLocode, x => bePlaceOfDeliveryUnLocode.Text);


            bePlaceOfLoadingUnLocode.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfLoadingUnLocode", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfLoadingUnLocationLookupCommand, bePlaceOfLoadingUnLocode, x => bePlaceOfLoadingUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfLoadingUnLocationLookupCommand, bePlaceOfLoadingUnLocode, x => bePlaceOfLoadingUnLocode.Text);

            bePlaceOfUnLoadingUnLocode.DataBindings.Add("EditValue",
                m_ViewObject, "PlaceOfUnloadingUnLocode", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PlaceOfUnloadingUnLocationLookupCommand, bePlaceOfUnLoadingUnLocode, x => bePlaceOfUnLoadingUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PlaceOfUnloadingUnLocationLookupCommand, bePlaceOfUnLoadingUnLocode, x => bePlaceOfUnLoadingUnLocode.Text);

            //typeofmeansoftransport
            beTypeOfMeansOfTransport.DataBindings.Add("Text",
                m_ViewObject, "TypeOfMeansOfTransport", true, DataSourceUpdateMode.OnPropertyChanged);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.TypeOfMeansOfTransportLookupCommand, beTypeOfMeansOfTransport, x => beTypeOfMeansOfTransport.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.TypeOfMeansOfTransportLookupCommand, beTypeOfMeansOfTransport, x => beTypeOfMeansOfTransport.Text);

           
        }
 

        /// <summary>
        /// Clears the data bindings of each bound control, so that edits no longer write into the
        /// view object and the view object no longer keeps these controls referenced through their
        /// bindings.
        /// </summary>
        private void UnbindControls()
        {
            cboModeOfTransport.DataBindings.Clear();

            cboReentryIndicator.DataBindings.Clear();
            cboRepresentationStatus.DataBindings.Clear();
            cboTransportDocumentType.DataBindings.Clear();

            cboTypeOfIdentification.DataBindings.Clear();

            //typeofmeansoftranport
            beTypeOfMeansOfTransport.DataBindings.Clear();


            cboSpecificCircumstanceIndicator.DataBindings.Clear();
            cboTransportChargesMethodOfPayment.DataBindings.Clear();

            dteActualDepartureDateTime.DataBindings.Clear();
            dteEstimatedArrivalDateTime.DataBindings.Clear();
            dteEstimatedDepartureDateTime.DataBindings.Clear();

            beCustomsOfficeOfFirstEntry.DataBindings.Clear();
            beNationality.DataBindings.Clear();
            bePlaceOfAcceptanceCountry.DataBindings.Clear();
            bePlaceOfAcceptanceUnLocode.DataBindings.Clear();
            bePlaceOfDeliveryCountry.DataBindings.Clear();
            bePlaceOfDeliveryUnLocode.DataBindings.Clear();
            bePlaceOfLoadingCountry.DataBindings.Clear();
            bePlaceOfLoadingUnLocode.DataBindings.Clear();
            bePlaceOfUnloadingCountry.DataBindings.Clear();
            bePlaceOfUnLoadingUnLocode.DataBindings.Clear();

            txtReferenceUcr.DataBindings.Clear();
            txtTransportReference.DataBindings.Clear();
            txtNrIdentification.DataBindings.Clear();
            txtPlaceOfAcceptanceLocation.DataBindings.Clear();
            txtPlaceOfDeliveryLocation.DataBindings.Clear();
            txtPlaceOfLoadingLocation.DataBindings.Clear();
            txtPlaceOfUnloadingLocation.DataBindings.Clear();
        }


        /// <summary>
        /// Each call releases one binder's hold on one edit, and the click binder and the key press
        /// binder alternate down the list of edits.
        /// </summary>
        private void UnbindCommandButtons()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfFirstEntry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beNationality);
            ButtonEditButtonClickedCommandBinder.Unbind(bePlaceOfAcceptanceCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePlaceOfAcceptanceUnLocode);

            ButtonEditButtonClickedCommandBinder.Unbind(bePlaceOfDeliveryCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePlaceOfDeliveryUnLocode);
            ButtonEditButtonClickedCommandBinder.Unbind(bePlaceOfLoadingCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePlaceOfLoadingUnLocode);

            ButtonEditButtonClickedCommandBinder.Unbind(bePlaceOfUnloadingCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePlaceOfUnLoadingUnLocode);
        }

        #endregion

        #region Combobox

        /// <summary>
        /// Appends to the items the combo box already holds without clearing them, so calling it
        /// twice with the same sequence lists every item twice.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (string item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        #endregion
        #region IIcsDeclarationHeaderView implementation

        /// <summary>
        /// The cast throws InvalidCastException if the presenter passes anything that is not a
        /// WinForms Control. The expanded height is a fixed pixel value: 363 here and for the
        /// consignee, 336 for the other three parties.
        /// </summary>
        public void SetConsignorControl(object control)
        {
            Control hostedControl = (Control)control;
            edcConsignor.SetHostedControl(hostedControl);
            edcConsignor.ExpandedHeight = 363;
        }

        public void SetConsigneeControl(object control)
        {
            Control hostedControl = (Control)control;
            edcConsignee.SetHostedControl(hostedControl);
            edcConsignee.ExpandedHeight = 363;
        }

        public void SetDeclarantControl(object control)
        {
            Control hostedControl = (Control)control;
            edcDeclarent.SetHostedControl(hostedControl);
            edcDeclarent.ExpandedHeight = 336;
        }

        public void SetCarrierControl(object control)
        {
            Control hostedControl = (Control)control;
            edcCarrier.SetHostedControl(hostedControl);
            edcCarrier.ExpandedHeight = 336;
        }

        public void SetRepresentativeControl(object control)
        {
            Control hostedControl = (Control)control;
            edcRepresentative.SetHostedControl(hostedControl);
            edcRepresentative.ExpandedHeight = 336;
        }

        /// <summary>
        /// The grid takes over the placeholder panel's size, tab index and anchor. Its collapsed
        /// height equals the placeholder height and its expanded height is 150. It subscribes to
        /// the shared expand handler so that opening it collapses the other two grids.
        /// </summary>
        public void SetRoutingCountriesGrid(IExpandableListControllerView routingCountryControl)
        {
            m_RoutingCountryGridControl = routingCountryControl;
            m_RoutingCountryGridControl.CollapsedHeight = pnlRoutingCountriesPlaceHolder.Size.Height;
            m_RoutingCountryGridControl.ExpandedHeight = 150;
            m_RoutingCountryGridControl.ControlExpanded += OnExpandingListExpanded;
            
            Control viewAsControl = (Control)m_RoutingCountryGridControl;
            // The grid is added to this control's own Controls, so the placeholder's location is
            // offset by groupActiveBorder's location to give the same spot in this control's
            // coordinates. For example, a group at (10, 200) and a placeholder at (5, 20) inside
            // it place the grid at (15, 220).
            viewAsControl.Location = new System.Drawing.Point(
                groupActiveBorder.Location.X + pnlRoutingCountriesPlaceHolder.Location.X,
                groupActiveBorder.Location.Y + pnlRoutingCountriesPlaceHolder.Location.Y);
            viewAsControl.Size = pnlRoutingCountriesPlaceHolder.Size;
            Controls.Add(viewAsControl);
            viewAsControl.TabIndex = pnlRoutingCountriesPlaceHolder.TabIndex;
            viewAsControl.Anchor = pnlRoutingCountriesPlaceHolder.Anchor;
            // Brings the grid to the front so it is drawn over the placeholder panel and over
            // neighbouring controls when it grows to its expanded height.
            viewAsControl.BringToFront();
        }

        public void SetSupportingDocumentsGrid(IExpandableListControllerView supportingDocumentControl)
        {
            m_SupportingDocumentsGridControl = supportingDocumentControl;
            m_SupportingDocumentsGridControl.CollapsedHeight = pnlSupportingDocumentsPlaceHolder.Size.Height;
            m_SupportingDocumentsGridControl.ExpandedHeight = 150;
            m_SupportingDocumentsGridControl.ControlExpanded += OnExpandingListExpanded;
            
            Control viewAsControl = (Control)m_SupportingDocumentsGridControl;
            // Unlike the routing countries grid, the placeholder's location is used here as it
            // stands, with no group offset added.
            viewAsControl.Location = pnlSupportingDocumentsPlaceHolder.Location;
            viewAsControl.Size = pnlSupportingDocumentsPlaceHolder.Size;
            Controls.Add(viewAsControl);
            viewAsControl.TabIndex = pnlSupportingDocumentsPlaceHolder.TabIndex;
            viewAsControl.Anchor = pnlSupportingDocumentsPlaceHolder.Anchor;
            viewAsControl.BringToFront();
        }

        public void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView additionalSupplyChainActorsControl)
        {
            m_AdditionalSupplyChainActorsGridControl = additionalSupplyChainActorsControl;
            m_AdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_AdditionalSupplyChainActorsGridControl.ExpandedHeight = 150;
            m_AdditionalSupplyChainActorsGridControl.ControlExpanded += OnExpandingListExpanded;

            Control viewAsControl = (Control)m_AdditionalSupplyChainActorsGridControl;
            viewAsControl.Location = pnlAdditionalSupplyChainActorsPlaceHolder.Location;
            viewAsControl.Size = pnlAdditionalSupplyChainActorsPlaceHolder.Size;
            // Here the tab index is a fixed 50 rather than being copied from the placeholder, and
            // it is set before the grid is added.
            viewAsControl.TabIndex = 50;
            Controls.Add(viewAsControl);
            viewAsControl.Anchor = pnlAdditionalSupplyChainActorsPlaceHolder.Anchor;
            viewAsControl.BringToFront();
        }

        /// <summary>
        /// Gives accordion behaviour across the three grids. Whichever grid raised the event is
        /// skipped, and each of the others is asked to collapse if it is open. All three fields are
        /// dereferenced, so all three Set...Grid methods must have run before any grid can expand.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_RoutingCountryGridControl)
            {
                m_RoutingCountryGridControl.CollapseViewIfExpanded();
            }
            if (sender != m_SupportingDocumentsGridControl)
            {
                m_SupportingDocumentsGridControl.CollapseViewIfExpanded();

            }
            if (sender != m_AdditionalSupplyChainActorsGridControl)
            {
                m_AdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Clears the data bindings first and then the command binders, so that closing the host
        /// leaves no binding or binder subscription tied to the view object or the presenter's
        /// commands.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
        }

        /// <summary>
        /// Hides the specific circumstances, transport document, reference and the three departure
        /// or arrival date fields together with their labels. The controls stay bound, and their
        /// values are still present in the view object.
        /// </summary>
        public void ConfigureViewForIcsDeclarationTemplate()
        {
            lblSpecificCircumstances.Visible = false;
            cboSpecificCircumstanceIndicator.Visible = false;
            lblTransportDocument.Visible = false;
            cboTransportDocumentType.Visible = false;
            lblReference.Visible = false;
            txtTransportReference.Visible = false;
            labelControl3.Visible=false;
            dteActualDepartureDateTime.Visible=false;
            dteEstimatedArrivalDateTime.Visible =false;
            dteEstimatedDepartureDateTime.Visible=false;
            this.lblEstimatedArrival.Visible = false;
            this.lblActualDeparture.Visible = false;
            this.lblEstimatedDeparture.Visible = false;
        }
        #endregion

        #region Validation logic

        /// <summary>
        /// When a selected entry contains a dash, the text is cut to what comes before it. For "AB
        /// - text", IndexOf('-') is 3, and Substring(0, 2) leaves "AB", which also drops the space
        /// before the dash. The handler detaches itself while setting Text, so the change made here
        /// does not raise this handler again, and then reattaches.
        /// </summary>
        private void OnComboBoxValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox == null)
            {
                return;
            }
            string value = comboBox.EditValue as string;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (value.Contains("-"))
            {
                int indexOfLastSecondaryCharacter = value.IndexOf('-');
                comboBox.SelectedValueChanged -= OnComboBoxValueChanged;
                comboBox.Text = value.Substring(0, indexOfLastSecondaryCharacter - 1);
                comboBox.SelectedValueChanged += OnComboBoxValueChanged;
            }
        }

        /// <summary>
        /// When the visible text has been emptied but EditValue still holds a string, EditValue is
        /// set to null, so that an empty box carries null rather than the earlier string. A
        /// non-string EditValue, or a box with text, is left unchanged.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox == null || !string.IsNullOrEmpty(comboBox.Text))
            {
                return;
            }

            if (comboBox.EditValue is string)
            {
                comboBox.EditValue = null;
            }
        }

        /// <summary>
        /// Reacts only to the editor's first button, at index 0, and clears the box by setting
        /// EditValue to an empty string.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }
            ComboBoxEdit comboBox = sender as ComboBoxEdit;
            if (comboBox == null)
            {
                return;
            }
            comboBox.EditValue = string.Empty;
        }

        /// <summary>
        /// KeyDown and KeyUp both route to ShowPopup. The IsPopupOpen check there stops the second
        /// event of one key press from opening the popup again.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void ShowPopup(object sender, KeyEventArgs e)
        {
            // Handle key events only for up and down arrow keys
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
            {
                return;
            }

            // A DateEdit is tested first and returns once its popup is shown. A ComboBoxEdit gets
            // the same treatment, and any other sender is ignored.
            DateEdit dateEdit = sender as DateEdit;
            if (dateEdit != null && !dateEdit.IsPopupOpen)
            {
                dateEdit.ShowPopup();
                return;
            }
            ComboBoxEdit comboEdit = sender as ComboBoxEdit;
            if (comboEdit != null && !comboEdit.IsPopupOpen)
            {
                comboEdit.ShowPopup();
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: the designer's components container is
            // disposed only when called from Dispose() rather than from a finalizer, and the base
            // control is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
