/*
 * Provides the WinForms view for badge settings: a grid of chief roles plus text boxes and a check
 * box bound to the current BadgeConfiguration through a ControlBindingManager. The grid and the
 * field bindings share the presenter's BindingSource, attached in DefaultControls, so selecting a
 * grid row changes which badge the fields show. Add and Remove forward to the presenter.
 * GetErrorList combines the presenter's validation errors with a password match check.
 * SetBadgeFieldsEnabled switches the bound fields between editable and read-only.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using FensaFen.UI.WinForms.DotnetControls;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    public class BadgeSettingsUserControl : UserControl, IBadgeSettingsUserControl, IPropertiesUserControl, IMmcHostedView
    {
        #region Fields (20) 

        private IContainer components;
        private ControlBindingManager cbmBadgeSettings;        
        private Button btnAdd;
        private Button btnRemove;
        private TextBox txtCompanyName;
        private Label lblCompanyName;
        private TextBox txtLoginName;
        private Label lblLoginName;
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtResponseQueue;
        private Label lblResponseQueue;
        private TextBox txtInterrogationCode;
        private Label lblInterrogationCode;
        private CheckBox chkProcessChiefPrints;
        private DataGridViewBindingManager dbmBindingManager;
        private DataGridView grdChiefRoles;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private TextBox txtVerifyPassword;
        private Label lblVerifyPassword;

        #endregion Fields 

        #region Properties (2) 

        /// <summary>
        /// Protected property to hide the IMmcHostedView.Presenter
        /// and to cast it to an IBadgeSettingsPresenter
        /// </summary>
        protected IBadgeSettingsPresenter Presenter { get; private set; }

        /// <summary>
        /// The IMmcHostedView.Presenter property returned by this control is actually
        /// that passed into the constructor (of type IBadgeSettingsPresenter)
        /// </summary>
        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return Presenter; }
        }

        #endregion Properties 

        #region Constructors (1) 

        public BadgeSettingsUserControl(IBadgeSettingsPresenter presenter)
        {
            // Presenter is assigned before anything else, because DefaultControls and the button
            // handlers read it.
            Presenter = presenter;
            InitializeComponent();
            // Without the blank new row, rows can only be created through the Add button and the
            // presenter.
            grdChiefRoles.AllowUserToAddRows = false;
            grdChiefRoles.Columns[0].DefaultCellStyle.BackColor = Color.White;
        }

        #endregion Constructors 

        #region Methods (12) 

        // Public Methods (7) 

        /// <summary>
        /// Set up bindings
        /// </summary>
        /// <param name="parentNode">the badge settings node</param>
        public void DefaultControls(ScopeNode parentNode)
        {
            // parentNode is not used; both binding targets get the same BindingSource, so their
            // positions stay in step.
            cbmBadgeSettings.BindingSource = Presenter.BindingSource;
            grdChiefRoles.DataSource = Presenter.BindingSource;
        }

        public Collection<string> GetErrorList()
        {
            var errors = Presenter.GetErrorList();

            // The verify box has no data binding, so a mismatch is caught only here and is
            // appended after the presenter's errors.
            if (txtVerifyPassword.Text != txtPassword.Text)
            {
                errors.Add(Resources.BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage);
            }

            return errors;
        }

        /// <summary>
        /// Set the editability of the individual control - pass true to enable the control, false to set it to read-only
        /// </summary>
        /// <param name="enabled">if true set controls to be editable, if false set them to be read only</param>
        public void SetBadgeFieldsEnabled(bool enabled)
        {
            // true maps to Editability.Always and false to Editability.ReadOnly.
            var level = enabled ? Editability.Always : Editability.ReadOnly;
            SetEditability(txtCompanyName, level);
            SetEditability(txtLoginName, level);
            SetEditability(txtPassword, level);
            // txtVerifyPassword has no binding descriptor, so SetEditability cannot find it and
            // its Enabled flag is set directly.
            txtVerifyPassword.Enabled = level == Editability.Always;
            SetEditability(txtResponseQueue, level);
            SetEditability(txtInterrogationCode, level);
            SetEditability(chkProcessChiefPrints, level);
        }

        public void SetPasswordVerification(string password)
        {
            txtVerifyPassword.Text = password;
        }

        public bool SaveData()
        {
            return Presenter.Save();
        }

        public void UpdateParentNode()
        {
            // no special parent node processing needed
        }

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        // Private Methods (4) 

        private void OnBadgeAdd(object sender, EventArgs e)
        {
            Presenter.AddNewChiefRole();
        }

        private void OnBadgeRemove(object sender, EventArgs e)
        {
            Presenter.RemoveCurrentChiefRole();
        }

        /// <summary>
        /// Lays out the controls and registers one binding descriptor per bound field, each naming
        /// a BadgeConfiguration property. The grid's Chief Role column gets a converter whose
        /// Editability is ReadOnly.
        /// </summary>
        private void InitializeComponent()
        {
            var converter = new DefaultConverter(Editability.ReadOnly);
            components = new Container();
            cbmBadgeSettings = new ControlBindingManager(components);
            txtCompanyName = new TextBox();
            txtLoginName = new TextBox();
            txtPassword = new TextBox();
            txtResponseQueue = new TextBox();
            txtInterrogationCode = new TextBox();
            chkProcessChiefPrints = new CheckBox();
            btnAdd = new Button();
            btnRemove = new Button();
            lblCompanyName = new Label();
            lblLoginName = new Label();
            lblPassword = new Label();
            lblResponseQueue = new Label();
            lblInterrogationCode = new Label();
            dbmBindingManager = new DataGridViewBindingManager(components);
            grdChiefRoles = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            txtVerifyPassword = new TextBox();
            lblVerifyPassword = new Label();
            ((ISupportInitialize)(cbmBadgeSettings)).BeginInit();
            ((ISupportInitialize)(dbmBindingManager)).BeginInit();
            ((ISupportInitialize)(grdChiefRoles)).BeginInit();
            SuspendLayout();
            // 
            // cbmBadgeSettings
            // 
            cbmBadgeSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration);
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(txtCompanyName, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "CompanyName"));
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(txtLoginName, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "LoginName"));
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(txtPassword, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "Password"));
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(txtResponseQueue, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "ResponseMessageQueueName"));
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(txtInterrogationCode, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "InterrogationCode"));
            cbmBadgeSettings.Descriptors.Add(new ControlBindingDescriptor(chkProcessChiefPrints, typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "ProcessChiefPrints"));
            // 
            // txtCompanyName
            // 
            txtCompanyName.Location = new System.Drawing.Point(112, 168);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Size = new System.Drawing.Size(245, 20);
            txtCompanyName.TabIndex = 4;
            // 
            // txtLoginName
            // 
            txtLoginName.Location = new System.Drawing.Point(112, 194);
            txtLoginName.Name = "txtLoginName";
            txtLoginName.Size = new System.Drawing.Size(245, 20);
            txtLoginName.TabIndex = 6;
            // 
            // txtPassword
            // 
            txtPassword.Location = new System.Drawing.Point(112, 220);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(245, 20);
            txtPassword.TabIndex = 8;
            // 
            // txtResponseQueue
            // 
            txtResponseQueue.Location = new System.Drawing.Point(112, 296);
            txtResponseQueue.Name = "txtResponseQueue";
            txtResponseQueue.Size = new System.Drawing.Size(245, 20);
            txtResponseQueue.TabIndex = 14;
            // 
            // txtInterrogationCode
            // 
            txtInterrogationCode.Location = new System.Drawing.Point(112, 270);
            txtInterrogationCode.Name = "txtInterrogationCode";
            txtInterrogationCode.Size = new System.Drawing.Size(245, 20);
            txtInterrogationCode.TabIndex = 12;
            // 
            // chkProcessChiefPrints
            // 
            chkProcessChiefPrints.Location = new System.Drawing.Point(112, 324);
            chkProcessChiefPrints.Name = "chkProcessChiefPrints";
            chkProcessChiefPrints.Size = new System.Drawing.Size(150, 24);
            chkProcessChiefPrints.TabIndex = 15;
            chkProcessChiefPrints.Text = "Process Chief Prints";
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(255, 99);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(OnBadgeAdd);
            // 
            // btnRemove
            // 
            btnRemove.Location = new System.Drawing.Point(255, 125);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(75, 23);
            btnRemove.TabIndex = 2;
            btnRemove.Text = "Remove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new System.EventHandler(OnBadgeRemove);
            // 
            // lblCompanyName
            // 
            lblCompanyName.AutoSize = true;
            lblCompanyName.Location = new System.Drawing.Point(8, 172);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(82, 13);
            lblCompanyName.TabIndex = 3;
            lblCompanyName.Text = "Company Name";
            lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginName
            // 
            lblLoginName.AutoSize = true;
            lblLoginName.Location = new System.Drawing.Point(8, 198);
            lblLoginName.Name = "lblLoginName";
            lblLoginName.Size = new System.Drawing.Size(84, 13);
            lblLoginName.TabIndex = 5;
            lblLoginName.Text = "CCMI Username\r\n";
            lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(8, 224);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(53, 13);
            lblPassword.TabIndex = 7;
            lblPassword.Text = "Password";
            lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResponseQueue
            // 
            lblResponseQueue.AutoSize = true;
            lblResponseQueue.Location = new System.Drawing.Point(8, 300);
            lblResponseQueue.Name = "lblResponseQueue";
            lblResponseQueue.Size = new System.Drawing.Size(90, 13);
            lblResponseQueue.TabIndex = 13;
            lblResponseQueue.Text = "Response Queue";
            lblResponseQueue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInterrogationCode
            // 
            lblInterrogationCode.AutoSize = true;
            lblInterrogationCode.Location = new System.Drawing.Point(8, 274);
            lblInterrogationCode.Name = "lblInterrogationCode";
            lblInterrogationCode.Size = new System.Drawing.Size(43, 13);
            lblInterrogationCode.TabIndex = 11;
            lblInterrogationCode.Text = "Mailbox";
            lblInterrogationCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dbmBindingManager
            // 
            dbmBindingManager.BoundType = typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration);
            dbmBindingManager.DataGridView = grdChiefRoles;
            converter.Editability = Editability.ReadOnly;
            dbmBindingManager.Descriptors.Add(new DataGridViewBindingDescriptor("Chief Role", typeof(CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.BadgeConfiguration), "ChiefRole", converter, typeof(DataGridViewTextBoxColumn)));
            // 
            // grdChiefRoles
            // 
            grdChiefRoles.BackgroundColor = Color.White;
            grdChiefRoles.BorderStyle = BorderStyle.Fixed3D;
            grdChiefRoles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grdChiefRoles.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewTextBoxColumn1});
            grdChiefRoles.GridColor = Color.White;
            grdChiefRoles.Location = new System.Drawing.Point(112, 23);
            grdChiefRoles.Name = "grdChiefRoles";
            grdChiefRoles.RowHeadersVisible = false;
            grdChiefRoles.Size = new System.Drawing.Size(137, 125);
            grdChiefRoles.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.DataPropertyName = "ChiefRole";
            dataGridViewTextBoxColumn1.HeaderText = "Chief Role";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // txtVerifyPassword
            // 
            txtVerifyPassword.Location = new System.Drawing.Point(112, 246);
            txtVerifyPassword.Name = "txtVerifyPassword";
            txtVerifyPassword.PasswordChar = '*';
            txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
            txtVerifyPassword.TabIndex = 10;
            // 
            // lblVerifyPassword
            // 
            lblVerifyPassword.AutoSize = true;
            lblVerifyPassword.Location = new System.Drawing.Point(8, 250);
            lblVerifyPassword.Name = "lblVerifyPassword";
            lblVerifyPassword.Size = new System.Drawing.Size(82, 13);
            lblVerifyPassword.TabIndex = 9;
            lblVerifyPassword.Text = "Verify Password";
            lblVerifyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BadgeSettingsUserControl
            // 
            Controls.Add(txtVerifyPassword);
            Controls.Add(lblVerifyPassword);
            Controls.Add(grdChiefRoles);
            Controls.Add(chkProcessChiefPrints);
            Controls.Add(txtInterrogationCode);
            Controls.Add(lblInterrogationCode);
            Controls.Add(txtResponseQueue);
            Controls.Add(lblResponseQueue);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtLoginName);
            Controls.Add(lblLoginName);
            Controls.Add(txtCompanyName);
            Controls.Add(lblCompanyName);
            Controls.Add(btnRemove);
            Controls.Add(btnAdd);
            Name = "BadgeSettingsUserControl";
            Size = new System.Drawing.Size(378, 354);
            Tag = "Badge Settings";
            ((ISupportInitialize)(cbmBadgeSettings)).EndInit();
            ((ISupportInitialize)(dbmBindingManager)).EndInit();
            ((ISupportInitialize)(grdChiefRoles)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Sets the editability for a control
        /// </summary>
        /// <param name="control">the control to set editability for</param>
        /// <param name="editability">the editability to set control to</param>
        private void SetEditability(Control control, Editability editability)
        {
            // Descriptors.Get looks up the descriptor registered for this control in
            // InitializeComponent, so only the six bound controls are valid arguments.
            cbmBadgeSettings.Descriptors.Get(control).DataConverter.Editability = editability;
        }

        /// <summary>
        /// Intentionally empty; no blank record is prepared.
        /// </summary>
        public void SetUpBlankRecord(ScopeNode parentNode)
        {
        }

        #endregion Methods 
    }
}
