/*
 * Hosts the offline import declaration editor: the designer's controls are data-bound to a
 * CdsOfflineImportDeclarationViewObject, and toolbar buttons and lookup editors are wired to
 * commands on an ICdsOfflineImportDeclarationPresenter. SetPresenter must run before
 * SetBindingSource, because binding reads the presenter's commands. SetBindingSource removes any
 * earlier bindings and then rebinds. The presenter adjusts the form afterwards through the toggle
 * and editability methods and the label caption update. When the host closes, bindings are
 * released and the close is passed on to the presenter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
// ReSharper restore CheckNamespace
{
    public partial class CdsOfflineImportDeclarationView : BaseAsynchronousDataView, ICdsOfflineImportDeclarationView
    {
        /// <summary>
        /// Set by SetPresenter; also read when command binders are built, so it must be assigned
        /// before SetBindingSource runs.
        /// </summary>
        private ICdsOfflineImportDeclarationPresenter m_Presenter;
        /// <summary>
        /// Set by SetBindingSource; every data binding, lookup list and command argument lambda
        /// reads from this object.
        /// </summary>
        private CdsOfflineImportDeclarationViewObject m_ViewObject;

        public CdsOfflineImportDeclarationView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // Builds the toolbar, table layout and editors defined in the designer partial;
            // binding happens later, in SetBindingSource.
            InitializeComponent();
        }

        public void SetPresenter(ICdsOfflineImportDeclarationPresenter presenter)
        {
            m_Presenter = presenter;
            // Also handed to the base view, so base-class behaviour works against the same
            // presenter.
            BaseHostPresenter = presenter;
        }

        public void SetBindingSource(CdsOfflineImportDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Clearing first lets the method be called again with a new view object; WinForms
            // throws if the same control property is bound twice.
            UnbindCommandButtons();
            UnbindControls();

            BindControls();
            BindLookupEditControls();
            BindComboEditControls();

            BindCommandButtons();
        }

        public void ToggleAgentReferenceBranchControls(bool isEnabled)
        {
            // Always clear first.
            cboAgentBranch.Properties.Items.Clear();

            cboAgentBranch.Visible = isEnabled;
            lblAgentBranch.Visible = isEnabled;
            
            if (isEnabled)
            {
                // Reads m_ViewObject, so enabling before SetBindingSource would dereference null.
                SetupComboBoxEdit(cboAgentBranch, m_ViewObject.AvailableAgentBranchReferences);
            }
        }

        public void SetMovementReferenceNumberControlEditability(bool editable)
        {
            txtMrn.Properties.ReadOnly = !editable;
        }

        public void SetWarehouseControlsEditability(bool editable)
        {
            // For DevExpress ReadOnly has an other meaning and is not used to disable controls.
            beWarehouse.Properties.ReadOnly = !editable;
            // Both flags are set, so the editor cannot be typed into and its buttons cannot be
            // clicked either.
            beWarehouse.Enabled = editable;

            // For DevExpress ReadOnly has an other meaning and is not used to disable controls.
            lueSites.Properties.ReadOnly = !editable;
            lueSites.Enabled = editable;
        }

        public void SetCustomsProcedureCodeReadOnly()
        {
            txtCpcCode.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Starts at the view's top-level controls and walks down into nested panels.
        /// </summary>
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
        {
            SetLabelCaptions(Controls, dataElementNames);
        }

        private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
        {
            foreach (Control control in controls)
            {
                SetLabelCaption(control, dataElementNames);
            }
        }

        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            // TableLayoutPanel derives from Panel, so both checks catch the layout table; other
            // container types are not searched.
            if (control is TableLayoutPanel || control is Panel)
            {
                SetLabelCaptions(control.Controls, dataElementNames);
                return;
            }

            // Plain WinForms labels and DevExpress LabelControls share no label base type, so each
            // is checked separately.
            Label label = control as Label;
            if (label != null)
            {
                string newLabelCaption = GetNewLabelCaption(label.Tag as string, dataElementNames);
                // A missing key, or a key mapped to an empty string, keeps the designer caption;
                // for example, lblUcr with Tag "UCR" keeps "UCR [44]" unless the dictionary holds
                // a non-empty value for "UCR".
                if (!string.IsNullOrEmpty(newLabelCaption))
                {
                    label.Text = newLabelCaption;
                }
                return;
            }

            LabelControl labelControl = control as LabelControl;
            if (labelControl != null)
            {
                string newLabelCaption = GetNewLabelCaption(labelControl.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(newLabelCaption))
                {
                    labelControl.Text = newLabelCaption;
                }
            }
        }

        /// <summary>
        /// The control's Tag is the lookup key; labels with no string Tag are never renamed.
        /// </summary>
        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            if (string.IsNullOrEmpty(controlTag))
            {
                return null;
            }

            string newCaption;
            return (dataElementNames.TryGetValue(controlTag, out newCaption)) ? newCaption : null;
        }

        private void BindControls()
        {
            // Header.
            txtUcr.DataBindings.Add("EditValue", m_ViewObject, "UniqueConsignmentReference",
                                       false, DataSourceUpdateMode.OnValidation);

            txtPartNumber.DataBindings.Add("EditValue", m_ViewObject, "UniqueConsignmentReferencePart",
                                    false, DataSourceUpdateMode.OnValidation);

            txtLrn.DataBindings.Add("EditValue", m_ViewObject, "LocalReferenceNumber",
                                     false, DataSourceUpdateMode.OnValidation);

            txtMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber",
                                     false, DataSourceUpdateMode.OnValidation);

            txtCpcCode.DataBindings.Add("EditValue", m_ViewObject, "CustomsProcedureCode",
                                   false, DataSourceUpdateMode.OnValidation);

            // Formatting is enabled here and for the trader and warehouse editors, so conversion
            // between the editor value and the property type runs through the binding.
            dptAcceptanceDateTime.DataBindings.Add("EditValue", m_ViewObject, "OfflineAcceptanceDate",
                               true, DataSourceUpdateMode.OnValidation);

            // The checkbox pushes its value as soon as it changes, so no focus change is needed
            // for IsCfsp to update.
            chkCfsp.DataBindings.Add("Checked", m_ViewObject, "IsCfsp",
                                     false, DataSourceUpdateMode.OnPropertyChanged);

            beAuthorisedTrader.DataBindings.Add("EditValue", m_ViewObject, "AuthorisedTraderDisplayValue",
                                     true, DataSourceUpdateMode.OnValidation);
        
            beWarehouse.DataBindings.Add("EditValue", m_ViewObject, "WarehouseAuthorisation",
                            true, DataSourceUpdateMode.OnValidation);

            // The warehouse lookup runs on both an editor button click and a lookup key press, and
            // each time it passes the editor's current text.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.WarehouseLookupCommand, beWarehouse, x => beWarehouse.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.WarehouseLookupCommand, beWarehouse, x => beWarehouse.Text);
        
        }

        private void BindComboEditControls()
        {
            cboDeclarationType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationType",
                false, DataSourceUpdateMode.OnPropertyChanged);
            // The dropdown lists the display value of each available declaration type, and the
            // selection is written back as soon as it changes.
            SetupComboBoxEdit(cboDeclarationType, m_ViewObject.AvailableDeclarationTypes.Select(x => x.DeclarationTypeDisplayValue));

            cboAgentBranch.DataBindings.Add("EditValue", m_ViewObject, "AgentBranchReference",
                false, DataSourceUpdateMode.OnPropertyChanged);
            
        }

        private void BindLookupEditControls()
        {
            lueSites.DataBindings.Add("EditValue", m_ViewObject, "SelectedWarehouseSite",
                                        false, DataSourceUpdateMode.OnPropertyChanged);

            // Each call adds one display column captioned "Warehouse Site" that shows
            // WarehouseSiteDisplayValue.
            SetupLookupEdit(lueSites, m_ViewObject.AvailableWarehouseSites,
                            "WarehouseSiteDisplayValue", "Warehouse Site");

        }

        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (string item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Called before rebinding and again on close, so controls release their bindings to the
        /// old view object.
        /// </summary>
        private void UnbindControls()
        {
            cboDeclarationType.DataBindings.Clear();
            txtUcr.DataBindings.Clear();
            txtPartNumber.DataBindings.Clear();
            txtLrn.DataBindings.Clear();
            txtMrn.DataBindings.Clear();
            dptAcceptanceDateTime.DataBindings.Clear();
            chkCfsp.DataBindings.Clear();
            txtCpcCode.DataBindings.Clear();
            beAuthorisedTrader.DataBindings.Clear();
            cboAgentBranch.DataBindings.Clear();
            lueSites.DataBindings.Clear();
            beWarehouse.DataBindings.Clear();
        }

        /// <summary>
        /// The host reads these keys to title and size the window and to identify the view type.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", "Offline Import OLI Declaration");

            viewInfo.Add("info://requestedSize", new Size(580, 288));
            viewInfo.Add("info://minimumSize", new Size(580, 288));

            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);

            viewInfo.Add("info://viewTypeName", "view://cdsOfflineImportDeclarationEditor");

            return viewInfo;
        }

        private void OnValidated(object sender, EventArgs e)
        {
            // If the text still equals the bound display value, the user has not changed the
            // trader, so no lookup is sent.
            if (beAuthorisedTrader.Text == m_ViewObject.AuthorisedTraderDisplayValue)
            {
                return;
            }

            // Perform lookup only when the user has interacted with the Client Number.
            var txtAuthorisedTrader = beAuthorisedTrader.Text;
            // This lookup passes false as the second argument, where the key-press and button
            // lookups pass true.
            m_Presenter.LookupAuthorisedTraderCommand.Execute(new LookupAuthorisedTraderAccountArgs(txtAuthorisedTrader, false));
        }

        /// <summary>
        /// Hides the base method; presenter may be null if SetPresenter was never called, in which
        /// case only unbinding happens.
        /// </summary>
        public new void HostClosed()
        {
            UnbindControls();
            UnbindCommandButtons();
            m_Presenter?.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to keep the host open; without a presenter, cancel is
            // left unchanged.
            m_Presenter?.HostClosing(ref cancel);
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            // The lambda runs at click time, so Delete receives the entity wrapped by whichever
            // view object is bound at that moment.
            BarItemClickedCommandBinder.Bind<ICdsOfflineImportDeclaration>(m_Presenter.DeleteCommand, btnDelete, x => m_ViewObject.WrappedEntity);
            // Key press and button click both build lookup args from the editor's current
            // EditValue, with the flag set to true.
            ButtonEditLookupKeyPressCommandBinder.Bind<LookupAuthorisedTraderAccountArgs>(m_Presenter.LookupAuthorisedTraderCommand, beAuthorisedTrader,
                x => new LookupAuthorisedTraderAccountArgs(beAuthorisedTrader.EditValue as string, true));
            ButtonEditButtonClickedCommandBinder.Bind<LookupAuthorisedTraderAccountArgs>(m_Presenter.LookupAuthorisedTraderCommand, beAuthorisedTrader,
                x => new LookupAuthorisedTraderAccountArgs(beAuthorisedTrader.EditValue as string, true));
        }

        private void UnbindCommandButtons()
        {
            // Releases only the handlers attached in BindCommandButtons.
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beAuthorisedTrader);
            ButtonEditButtonClickedCommandBinder.Unbind(beAuthorisedTrader);
        }

        private void OnDeclarationTypeButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the button at index 0 clears the selection; clicks on other buttons do nothing
            // here.
            if (e.Button.Index == 0)
            {
                m_ViewObject.SelectedDeclarationType = null;
            }
        }

        private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 0)
            {
                m_ViewObject.AgentBranchReference = null;
            }
        }
    }
}
