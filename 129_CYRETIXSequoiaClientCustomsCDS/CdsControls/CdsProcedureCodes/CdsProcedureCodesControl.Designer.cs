namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

    public partial class CdsProcedureCodesControl
    {
        #region Constructors and Destructor

        public CdsProcedureCodesControl()
        {
            this.InitializeComponent();

            txtAdditionalProcedureCode1.Tag = "AdditionalProcedureCode1";
            txtAdditionalProcedureCode2.Tag = "AdditionalProcedureCode2";
            txtAdditionalProcedureCode3.Tag = "AdditionalProcedureCode3";
            txtAdditionalProcedureCode4.Tag = "AdditionalProcedureCode4";
            txtAdditionalProcedureCode5.Tag = "AdditionalProcedureCode5";
        }

        #endregion

        #region Public Methods

        public void SetPresenter(ICdsProcedureCodesPresenter presenter)
        {
            m_Presenter = presenter;

            UnbindCommandButtons();
            BindCommandButtons();
        }

        /// <summary>
        /// Sets the binding source for the data binding of the internal controls.
        /// </summary>
        /// <param name="viewObject">The binding source.</param>
        public void SetBindingSource(IHostImportExportItemsViewObject viewObject)
        {
            m_BindingSource = viewObject.ItemsBindingSource;

            UnbindControls();
            BindControls();
        }

        public void EnableAdditionalProcedureCodeControls(AdditionalProcedureCodeIdentifierEnum identifier)
        {
            switch (identifier)
            {
                case AdditionalProcedureCodeIdentifierEnum.None:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = true;
                    break;
                case AdditionalProcedureCodeIdentifierEnum.All:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = false;
                    break;
                case AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode1:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = true;
                    break;
                case AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode1 | AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode2:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = true;
                    break;
                case AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode1 | AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode2 | AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode3:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = true;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = true;
                    break;
                case AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode1 | AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode2 |
                     AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode3 | AdditionalProcedureCodeIdentifierEnum.AdditionalProcedureCode4:
                    txtAdditionalProcedureCode1.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode2.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode3.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode4.Properties.ReadOnly = false;
                    txtAdditionalProcedureCode5.Properties.ReadOnly = true;
                    break;
            }

            txtAdditionalProcedureCode1.TabStop = !(txtAdditionalProcedureCode1.Properties.ReadOnly);
            txtAdditionalProcedureCode2.TabStop = !(txtAdditionalProcedureCode2.Properties.ReadOnly);
            txtAdditionalProcedureCode3.TabStop = !(txtAdditionalProcedureCode3.Properties.ReadOnly);
            txtAdditionalProcedureCode4.TabStop = !(txtAdditionalProcedureCode4.Properties.ReadOnly);
            txtAdditionalProcedureCode5.TabStop = !(txtAdditionalProcedureCode5.Properties.ReadOnly);
            txtAdditionalProcedureCodes.TabStop = !(txtAdditionalProcedureCodes.Properties.ReadOnly);
        }

        public void ToggleReadOnlyState(bool isEditable)
        {
            beProcedureCode.Enabled = isEditable;

            txtAdditionalProcedureCode1.Enabled = isEditable;
            txtAdditionalProcedureCode2.Enabled = isEditable;
            txtAdditionalProcedureCode3.Enabled = isEditable;
            txtAdditionalProcedureCode4.Enabled = isEditable;
            txtAdditionalProcedureCode5.Enabled = isEditable;
            txtAdditionalProcedureCodes.Enabled = isEditable;
        }

        public void TearDown()
        {
            // Unbind commands
            this.UnbindCommandButtons();

            // Unbind the controls
            this.UnbindControls();

            txtAdditionalProcedureCode1.Validating -= OnTextboxValidating;
            txtAdditionalProcedureCode2.Validating -= OnTextboxValidating;
            txtAdditionalProcedureCode3.Validating -= OnTextboxValidating;
            txtAdditionalProcedureCode4.Validating -= OnTextboxValidating;
            txtAdditionalProcedureCode5.Validating -= OnTextboxValidating;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Determines which properties the individual controls bind to in the data source.
        /// </summary>
        private void BindControls()
        {
            beProcedureCode.DataBindings.Add("EditValue", m_BindingSource, "CpcCode", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCode1.DataBindings.Add("EditValue", m_BindingSource, "AdditionalProcedureCode1", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCode2.DataBindings.Add("EditValue", m_BindingSource, "AdditionalProcedureCode2", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCode3.DataBindings.Add("EditValue", m_BindingSource, "AdditionalProcedureCode3", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCode4.DataBindings.Add("EditValue", m_BindingSource, "AdditionalProcedureCode4", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCode5.DataBindings.Add("EditValue", m_BindingSource, "AdditionalProcedureCode5", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalProcedureCodes.DataBindings.Add("EditValue", m_BindingSource, "ExcessAdditionalProcedureCodes", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void BindCommandButtons()
        {
            ButtonEditLookupKeyPressCommandBinder.Bind(
                m_Presenter.LookupProcedureCodeCommand,
                beProcedureCode,
                x => new CpcProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, beProcedureCode.Text)); 

            ButtonEditButtonClickedCommandBinder.Bind(
                m_Presenter.LookupProcedureCodeCommand,
                beProcedureCode,
                x => new CpcProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, beProcedureCode.Text));

            TextBoxCoreLookupCommandBinder.Bind(
                m_Presenter.LookupProcedureAdditionalCodeCommand,
                txtAdditionalProcedureCode1,
                x => new AdditionalProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, txtAdditionalProcedureCode1.Tag as string, txtAdditionalProcedureCode1.Text));

            TextBoxCoreLookupCommandBinder.Bind(
                m_Presenter.LookupProcedureAdditionalCodeCommand,
                txtAdditionalProcedureCode2,
                x => new AdditionalProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, txtAdditionalProcedureCode2.Tag as string, txtAdditionalProcedureCode2.Text));

            TextBoxCoreLookupCommandBinder.Bind(
                m_Presenter.LookupProcedureAdditionalCodeCommand,
                txtAdditionalProcedureCode3,
                x => new AdditionalProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, txtAdditionalProcedureCode3.Tag as string, txtAdditionalProcedureCode3.Text));

            TextBoxCoreLookupCommandBinder.Bind(
                m_Presenter.LookupProcedureAdditionalCodeCommand,
                txtAdditionalProcedureCode4,
                x => new AdditionalProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, txtAdditionalProcedureCode4.Tag as string, txtAdditionalProcedureCode4.Text));

            TextBoxCoreLookupCommandBinder.Bind(
                m_Presenter.LookupProcedureAdditionalCodeCommand,
                txtAdditionalProcedureCode5,
                x => new AdditionalProcedureCodeArg(m_BindingSource.Current as IProcedureCodeItemViewObject, txtAdditionalProcedureCode5.Tag as string, txtAdditionalProcedureCode5.Text));
        }

        private void UnbindCommandButtons()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(beProcedureCode);
            ButtonEditButtonClickedCommandBinder.Unbind(beProcedureCode);

            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalProcedureCode1);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalProcedureCode2);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalProcedureCode3);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalProcedureCode4);
            TextBoxCoreLookupCommandBinder.Unbind(txtAdditionalProcedureCode5);
        }

        private void UnbindControls()
        {
            // Clear the databindings before re-using another data source
            beProcedureCode.DataBindings.Clear();
            txtAdditionalProcedureCode1.DataBindings.Clear();
            txtAdditionalProcedureCode2.DataBindings.Clear();
            txtAdditionalProcedureCode3.DataBindings.Clear();
            txtAdditionalProcedureCode4.DataBindings.Clear();
            txtAdditionalProcedureCode5.DataBindings.Clear();
            txtAdditionalProcedureCodes.DataBindings.Clear();
        }

        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var txtbox = sender as TextboxCore;

            if ((txtbox != null) && (string.IsNullOrEmpty(txtbox.Text)))
            {
                txtbox.EditValue = null;
            }
        }

        private void OnProcedureCodeKeyUp(object sender, KeyEventArgs e)
        {
            var has = !string.IsNullOrEmpty(beProcedureCode.Text);

            txtAdditionalProcedureCode1.TabStop = has;
            txtAdditionalProcedureCode2.TabStop = has;
            txtAdditionalProcedureCode3.TabStop = has;
            txtAdditionalProcedureCode4.TabStop = has;
            txtAdditionalProcedureCode5.TabStop = has;
        }

        private void OnProcedureCodeValidated(object sender, EventArgs e)
        {
            m_Presenter.ProcedureCodeValidatedCommand.Execute(null);
        }

        #endregion
    }
}
