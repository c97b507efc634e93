/*
 * Lets a user edit the header of an ICS declaration by binding WinForms and DevExpress editors to
 * one IcsDeclarationViewObject. SetBindingSource is the single entry point: it stores the view
 * object, clears old bindings and command buttons, then binds the text and date editors, the combo
 * editors with their code lists, the button editors and the accepted-LRN label, and finally sets
 * input masks on the combos. Every bind step reads the stored m_ViewObject, so it must be set
 * before any of them runs. Simple editors write back on validation, while combos write back as
 * soon as their value changes.
 */
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header
{
    public partial class IcsDeclarationHeaderView : UserControl, IIcsDeclarationHeaderView
    {
        /// <summary>
        /// Stored by SetPresenter; a later call replaces it.
        /// </summary>
        IIcsDeclarationHeaderPresenter m_Presenter;
        /// <summary>
        /// The data source for every binding made in this class; replaced on each SetBindingSource
        /// call.
        /// </summary>
        IcsDeclarationViewObject m_ViewObject;

        IExpandableListControllerView m_RoutingCountryGridControl;
        IExpandableListControllerView m_SupportingDocumentsGridControl;
        IExpandableListControllerView m_AdditionalSupplyChainActorsGridControl;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblTraderReference;
        private TextboxCore txtReferenceUcr;
        private TableLayoutPanel tableLayoutPanel7;
        private LabelControl lblPartyId1;
        private LabelControl lblPartyName1;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcDeclarent;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcRepresentative;
        private TableLayoutPanel tableLayoutPanel2;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcCarrier;
        private TableLayoutPanel tableLayoutPanel4;
        private LabelControl lblRepresentationStatus;
        private ComboBoxEdit cboRepresentationStatus;
        private TableLayoutPanel tableLayoutPanel3;
        private LabelControl lblModeOfTransport;
        private ComboBoxEdit cboModeOfTransport;
        private LabelControl lblTypeofId;
        private ComboBoxEdit cboTypeOfIdentification;
        private LabelControl lblIdNr;
        private LabelControl lblActualDeparture;
        private LabelControl lblTypeofMeansTrans;
        private LabelControl lblNationality;
        private TextboxCore txtNrIdentification;
        private ButtonEdit beNationality;
        private LabelControl lblEstimatedDeparture;
        private TableLayoutPanel tableLayoutPanel5;
        private LabelControl lblTransportDocument;
        private ComboBoxEdit cboTransportDocumentType;
        private LabelControl lblReference;
        private TextboxCore txtTransportReference;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelControl lblSpecificCircumstances;
        private ComboBoxEdit cboSpecificCircumstanceIndicator;
        private LabelControl lblReentryIndicator;
        private ComboBoxEdit cboReentryIndicator;
        private LabelControl lbltrptchanges;
        private ComboBoxEdit cboTransportChargesMethodOfPayment;
        private LabelControl lblCustomsOffice;
        private ButtonEdit beCustomsOfficeOfFirstEntry;
        private GroupBox grpPlaceOfAcceptance;
        private TableLayoutPanel tableLayoutPanel8;
        private LabelControl lblPlaceOfAcceptanceUnLocode;
        private LabelControl lblPlaceOfAcceptanceLocation;
        private LabelControl lblPlaceOfAcceptanceCountry;
        private TextboxCore txtPlaceOfAcceptanceLocation;
        private ButtonEdit bePlaceOfAcceptanceCountry;
        private ButtonEdit bePlaceOfAcceptanceUnLocode;
        private GroupBox grpPlaceOfLoading;
        private LabelControl lblPlaceOfLoadingUnLocode;
        private LabelControl lblPlaceOfLoadingLocation;
        private LabelControl lblPlaceOfLoadingCountry;
        private TextboxCore txtPlaceOfLoadingLocation;
        private ButtonEdit bePlaceOfLoadingCountry;
        private ButtonEdit bePlaceOfLoadingUnLocode;
        private LabelControl lblEstimatedArrival;
        private GroupBox grpPlaceOfUnloading;
        private TableLayoutPanel tableLayoutPanel10;
        private LabelControl lblPlaceOfUnloadingUnLocode;
        private LabelControl lblPlaceOfUnloadingLocation;
        private LabelControl lblPlaceOfUnloadingCountry;
        private TextboxCore txtPlaceOfUnloadingLocation;
        private ButtonEdit bePlaceOfUnloadingCountry;
        private ButtonEdit bePlaceOfUnLoadingUnLocode;
        private GroupBox grpPlaceOfDelivery;
        private TableLayoutPanel tableLayoutPanel90;
        private LabelControl lblPlaceOfDeliveryUnLocode;
        private LabelControl lblPlaceOfDeliveryLocation;
        private LabelControl lblPlaceOfDeliveryCountry;
        private TextboxCore txtPlaceOfDeliveryLocation;
        private ButtonEdit bePlaceOfDeliveryCountry;
        private ButtonEdit bePlaceOfDeliveryUnLocode;
        private DateEdit dteEstimatedDepartureDateTime;
        private DateEdit dteEstimatedArrivalDateTime;
        private Panel pnlAdditionalSupplyChainActorsPlaceHolder;
        private Panel pnlSupportingDocumentsPlaceHolder;
        private DateEdit dteActualDepartureDateTime;
        private GroupBox groupActiveBorder;
        private Panel pnlRoutingCountriesPlaceHolder;
        private LabelControl labelControl3;
        private TableLayoutPanel tableLayoutPanel11;
        private ButtonEdit beTypeOfMeansOfTransport;
        private TableLayoutPanel tableLayoutPanel9;
        private LabelControl lblAcceptedLrn;
        private TextboxCore txtAcceptedLrn;


        /// <summary>
        /// InitializeComponent creates the designer controls, so it must run before
        /// SetBindingSource, whose bind methods dereference them.
        /// </summary>
        public IcsDeclarationHeaderView()
        {
            InitializeComponent();

        }

        public void SetPresenter(IIcsDeclarationHeaderPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// The order matters: the view object is stored first because every Bind method reads
        /// m_ViewObject. The unbind calls come before the bind calls because DataBindings.Add
        /// throws if a control already has a binding on the same property. So a second call with a
        /// new view object works only if the old bindings are gone first.
        /// </summary>
        public void SetBindingSource(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            UnbindCommandButtons();
            BindSimpleControls();
            BindComboEditControls();
            BindButtonEditControls();
            BindLabelControl();
            SetCustomMasks();
        }
      
        /// <summary>
        /// Shows the accepted LRN only once a movement reference number exists. For example, if
        /// MovementReferenceNumber is null or "", both controls are hidden and the text box keeps
        /// whatever text it had. If it is "X", the text box gets AcceptedLocalReferenceNumber and
        /// both controls become visible.
        /// </summary>
        private void BindLabelControl()
        {
            // The condition tests MovementReferenceNumber, while the value shown below is
            // AcceptedLocalReferenceNumber.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber) == true)
            {
                lblAcceptedLrn.Visible = false;
                txtAcceptedLrn.Visible = false;
                return;
            }

            txtAcceptedLrn.Text = m_ViewObject.AcceptedLocalReferenceNumber;
            lblAcceptedLrn.Visible = true;
            txtAcceptedLrn.Visible = true;
        }

        /// <summary>
        /// Regex masks limit what can be typed into each combo's edit box. ShowPlaceHolders = false
        /// hides the placeholder characters for positions not yet filled. Representation status
        /// leaves ShowPlaceHolders at its default.
        /// </summary>
        private void SetCustomMasks()
        {
            cboRepresentationStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Exactly one digit, e.g. "3" is accepted and "12" or "A" are not.
            cboRepresentationStatus.Properties.Mask.EditMask = "([0-9]{1})";

            cboModeOfTransport.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboModeOfTransport.Properties.Mask.ShowPlaceHolders = false;
            cboModeOfTransport.Properties.Mask.EditMask = "([0-9]{1})";

            cboTypeOfIdentification.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTypeOfIdentification.Properties.Mask.ShowPlaceHolders = false;
            // Exactly two digits, e.g. "05".
            cboTypeOfIdentification.Properties.Mask.EditMask = "([0-9]{2})";

            cboTransportDocumentType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportDocumentType.Properties.Mask.ShowPlaceHolders = false;
            // Four characters, each an uppercase letter or a digit, e.g. "AB12"; lowercase letters
            // do not match.
            cboTransportDocumentType.Properties.Mask.EditMask = "([0-9A-Z]{4})";

            cboSpecificCircumstanceIndicator.Properties.Mask.MaskType= DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboSpecificCircumstanceIndicator.Properties.Mask.ShowPlaceHolders = false;
            // Three characters, each an uppercase letter or a digit.
            cboSpecificCircumstanceIndicator.Properties.Mask.EditMask = "([A-Z0-9]{3})";

            cboTransportChargesMethodOfPayment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportChargesMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;
            // A single uppercase letter.
            cboTransportChargesMethodOfPayment.Properties.Mask.EditMask = "([A-Z]{1})";

            cboReentryIndicator.Properties.Mask.MaskType= DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboReentryIndicator.Properties.Mask.ShowPlaceHolders = false;
            // A single character that is either 0 or 1.
            cboReentryIndicator.Properties.Mask.EditMask = "([0-1]{1})";
        }

        /// <summary>
        /// Binds each text and date editor's EditValue to the view object property of the same
        /// name. With formatting enabled and DataSourceUpdateMode.OnValidation, the view object is
        /// updated only when the editor validates, not on every keystroke. The property names are
        /// plain strings, so a misspelt or renamed property fails only at run time.
        /// </summary>
        private void BindSimpleControls()
        {
            txtReferenceUcr.DataBindings.Add("EditValue", m_ViewObject, "ReferenceUcr", true, DataSourceUpdateMode.OnValidation);
            txtTransportReference.DataBindings.Add("EditValue", m_ViewObject, "TransportReference", true, DataSourceUpdateMode.OnValidation);
            txtNrIdentification.DataBindings.Add("EditValue", m_ViewObject, "NrIdentification", true, DataSourceUpdateMode.OnValidation);
            txtPlaceOfAcceptanceLocation.DataBindings.Add("EditValue", m_ViewObject, "PlaceOfAcceptanceLocation", true, DataSourceUpdateMode.OnValidation);
            txtPlaceOfDeliveryLocation.DataBindings.Add("EditValue", m_ViewObject, "PlaceOfDeliveryLocation", true, DataSourceUpdateMode.OnValidation);
            txtPlaceOfLoadingLocation.DataBindings.Add("EditValue", m_ViewObject, "PlaceOfLoadingLocation", true, DataSourceUpdateMode.OnValidation);
            txtPlaceOfUnloadingLocation.DataBindings.Add("EditValue", m_ViewObject, "PlaceOfUnloadingLocation", true, DataSourceUpdateMode.OnValidation);
            dteActualDepartureDateTime.DataBindings.Add("EditValue", m_ViewObject, "ActualDepartureDateTime", true, DataSourceUpdateMode.OnValidation);
            dteEstimatedArrivalDateTime.DataBindings.Add("EditValue",m_ViewObject,"EstimatedArrivalDateTime",true, DataSourceUpdateMode.OnValidation);
            dteEstimatedDepartureDateTime.DataBindings.Add("EditValue", m_ViewObject, "EstimatedDepartureDateTime", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Each combo is bound with OnPropertyChanged, so a selection reaches the view object as
        /// soon as EditValue changes. Each binding is paired with SetupComboBoxEdit, which receives
        /// the display values projected from the matching Available… collection. Select is
        /// deferred, so each projection is enumerated only when SetupComboBoxEdit reads it. A null
        /// Available… collection makes Select throw ArgumentNullException.
        /// </summary>
        private void BindComboEditControls()
        {
            cboRepresentationStatus.DataBindings.Add("EditValue", m_ViewObject, "RepresentationStatus", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboRepresentationStatus, m_ViewObject.AvailableRepresentationStatusCodes.Select(x => x.RepresentationStatusCodeDisplayValue));

            cboModeOfTransport.DataBindings.Add("EditValue", m_ViewObject, "ModeOfTransport", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboModeOfTransport, m_ViewObject.AvailableModeOfTransportCodes.Select(x => x.TransportModeDisplayValue));

            cboReentryIndicator.DataBindings.Add("EditValue", m_ViewObject, "ReentryIndicator", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboReentryIndicator, m_ViewObject.AvailableReEntryIndicatorCodes.Select(x => x.ReEntryIndicatorDisplayValue));

            cboTransportDocumentType.DataBindings.Add("EditValue", m_ViewObject, "TransportDocumentType", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTransportDocumentType, m_ViewObject.AvailableTransportDocumentTypes.Select(x => x.TransportDocumentDisplayValue));

            cboTypeOfIdentification.DataBindings.Add("EditValue", m_ViewObject, "TypeOfIdentification", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTypeOfIdentification, m_ViewObject.AvailableTypeOfIdentifications.Select(x => x.TypeOfIdentificationDisplayValue));

            cboSpecificCircumstanceIndicator.DataBindings.Add("EditValue", m_ViewObject, "SpecificCircumstanceIndicator", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboSpecificCircumstanceIndicator, m_ViewObject.AvailableSpecificCircumstances.Select(x=>x.SpecificCircumstancesDisplayValue));

            cboTransportChargesMethodOfPayment.DataBindings.Add("EditValue", m_ViewObject, "TransportChargesMethodOfPayment", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTransportChargesMethodOfPayment, m_ViewObject.AvailableMethodsOfPayments.Select(x=>x.TransportChargesMethodOfPaymentDisplayValue));

        }


    }
}
