/*
 * A Windows Forms user control, hosted as an MMC form view, for editing a mail server's
 * basic-authentication settings through a presenter. Initialize gets the node from the form view's
 * tag and builds the presenter. SetBindingSource wires seven editors two-way to a view object. The
 * Save and Apply buttons pass their clicks straight to the presenter. The password box blocks copy
 * and cut.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    public class SmtpBasicAuthenticationView : UserControl, IFormViewControl, ISmtpBasicAuthenticationView
    {
        #region Fields

        private ISmtpBasicAuthenticationPresenter m_Presenter;
        private SmtpBasicAuthenticationViewObject m_ViewObject;

        private IContainer components;
        private GroupBox grpSmtpServerConfiguration;
        private TableLayoutPanel tlpSmtpConfiguration;
        private TextEdit txtUsername;
        private TextEdit txtPort;
        private Label label1;
        private Label lblPassword;
        private Label lblHostAddress;
        private Label lblPort;
        private Label lblUsername;
        private CheckBox chkUseSsl;
        private TextEdit txtHostAddress;
        private Label lblDomain;
        private TextEdit txtDomain;
        private Label lblInstructions;
        private SimpleButton btnSave;
        private TextEdit txtName;
        private Label lblNane;
        private SimpleButton simpleButton1;
        private PasswordTextEdit txtPassword;

        #endregion

        #region Constructors

        public SmtpBasicAuthenticationView()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Initializes the Form View
        /// </summary>
        /// <param name="view">The View</param>
        public void Initialize(FormView view)
        {
            Dock = DockStyle.Fill;
            // The `as` cast gives null when the tag is some other type, and the presenter is then
            // built with that null.
            ISmtpBasicAuthicationChildNode basicAuthenticationNode = view.ViewDescriptionTag as ISmtpBasicAuthicationChildNode;
            // This replaces any presenter set earlier through SetPresenter, so whichever of the
            // two runs last wins.
            m_Presenter = new SmtpBasicAuthenticationPresenter(this, basicAuthenticationNode);
        }

        public void SetBindingSource(SmtpBasicAuthenticationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Bindings are cleared before they are added again because DataBindings.Add throws
            // when a control property is already bound. Without this, a second call would fail.
            UnbindControls();
            BindControls();
        }

        private void UnbindControls()
        {
            txtHostAddress.DataBindings.Clear();
            txtPort.DataBindings.Clear();
            txtUsername.DataBindings.Clear();
            txtPassword.DataBindings.Clear();
            chkUseSsl.DataBindings.Clear();
            txtDomain.DataBindings.Clear();
            txtName.DataBindings.Clear();
        }

        private void BindControls()
        {
            // OnPropertyChanged writes each keystroke to the view object at once, so the object is
            // current whenever Save is clicked.
            txtHostAddress.DataBindings.Add("Text", m_ViewObject, "HostAddress", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPort.DataBindings.Add("Text", m_ViewObject, "Port", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsername.DataBindings.Add("Text", m_ViewObject, "Username", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPassword.DataBindings.Add("Text", m_ViewObject, "Password", false, DataSourceUpdateMode.OnPropertyChanged);
            chkUseSsl.DataBindings.Add("Checked", m_ViewObject, "UseSsl", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDomain.DataBindings.Add("Text", m_ViewObject, "Domain", false, DataSourceUpdateMode.OnPropertyChanged);
            txtName.DataBindings.Add("Text", m_ViewObject, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public void SetPresenter(ISmtpBasicAuthenticationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void ShowMessageBox(string message, string caption, MessageBoxIcon icon)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

        public void MakeNameReadOnly()
        {
            txtName.Properties.ReadOnly = true;
        }

        #endregion

        #region Event Handlers

        private void SaveButtonClickHandler(object sender, EventArgs e)
        {
            // This needs a presenter from Initialize or SetPresenter; otherwise the call fails on
            // a null reference.
            m_Presenter.SaveSmtpBasicAuthenticationConfiguration();
        }

        private void OnApplyEpProcessesClick(object sender, EventArgs e)
        {
            m_Presenter.ApplyEpProcesses();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the password editor hooks this handler, so the check just guards against any
            // other sender.
            if (!ReferenceEquals(sender, txtPassword)) return;
            DisableCutCopy(e);
        }
        private void DisableCutCopy(KeyEventArgs e)
        {
            // Enter is suppressed outright, with or without Ctrl held down.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
            // Only Ctrl combinations go further. For example, Ctrl+V still pastes, while Ctrl+C
            // and Ctrl+X are marked handled and the selection is collapsed to zero length, so
            // nothing is left selected to copy.
            if (!e.Control)
                return;
            switch (e.KeyCode)
            {
                case Keys.C:
                case Keys.X:
                    e.Handled = true;
                    txtPassword.SelectionLength = 0;
                    break;
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The regex masks limit input: the name needs 1 to 35 characters, the port takes up to
        /// five digits, the username up to 50 characters, and the host and password up to 256
        /// characters each. The domain has no mask.
        /// </summary>
        private void InitializeComponent()
        {
            grpSmtpServerConfiguration = new GroupBox();
            tlpSmtpConfiguration = new TableLayoutPanel();
            txtUsername = new TextEdit();
            txtPort = new TextEdit();
            label1 = new Label();
            lblPassword = new Label();
            lblHostAddress = new Label();
            lblPort = new Label();
            lblUsername = new Label();
            chkUseSsl = new CheckBox();
            txtHostAddress = new TextEdit();
            lblDomain = new Label();
            txtDomain = new TextEdit();
            txtName = new TextEdit();
            lblNane = new Label();
            txtPassword = new PasswordTextEdit();
            lblInstructions = new Label();
            btnSave = new SimpleButton();
            simpleButton1 = new SimpleButton();
            grpSmtpServerConfiguration.SuspendLayout();
            tlpSmtpConfiguration.SuspendLayout();
            ((ISupportInitialize)txtUsername.Properties).BeginInit();
            ((ISupportInitialize)txtPort.Properties).BeginInit();
            ((ISupportInitialize)txtHostAddress.Properties).BeginInit();
            ((ISupportInitialize)txtDomain.Properties).BeginInit();
            ((ISupportInitialize)txtName.Properties).BeginInit();
            ((ISupportInitialize)txtPassword.Properties).BeginInit();
            SuspendLayout();
            // 
            // grpSmtpServerConfiguration
            // 
            grpSmtpServerConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpSmtpServerConfiguration.Controls.Add(tlpSmtpConfiguration);
            grpSmtpServerConfiguration.Controls.Add(lblInstructions);
            grpSmtpServerConfiguration.ForeColor = Color.RoyalBlue;
            grpSmtpServerConfiguration.Location = new Point(3, 45);
            grpSmtpServerConfiguration.Name = "grpSmtpServerConfiguration";
            grpSmtpServerConfiguration.Size = new Size(576, 248);
            grpSmtpServerConfiguration.TabIndex = 0;
            grpSmtpServerConfiguration.TabStop = false;
            grpSmtpServerConfiguration.Text = "Basic Authentication Configuration";
            // 
            // tlpSmtpConfiguration
            // 
            tlpSmtpConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpSmtpConfiguration.ColumnCount = 2;
            tlpSmtpConfiguration.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
            tlpSmtpConfiguration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpSmtpConfiguration.Controls.Add(txtUsername, 1, 3);
            tlpSmtpConfiguration.Controls.Add(txtPort, 1, 2);
            tlpSmtpConfiguration.Controls.Add(label1, 0, 6);
            tlpSmtpConfiguration.Controls.Add(lblPassword, 0, 4);
            tlpSmtpConfiguration.Controls.Add(lblHostAddress, 0, 1);
            tlpSmtpConfiguration.Controls.Add(lblPort, 0, 2);
            tlpSmtpConfiguration.Controls.Add(lblUsername, 0, 3);
            tlpSmtpConfiguration.Controls.Add(chkUseSsl, 1, 6);
            tlpSmtpConfiguration.Controls.Add(txtHostAddress, 1, 1);
            tlpSmtpConfiguration.Controls.Add(lblDomain, 0, 5);
            tlpSmtpConfiguration.Controls.Add(txtDomain, 1, 5);
            tlpSmtpConfiguration.Controls.Add(txtName, 1, 0);
            tlpSmtpConfiguration.Controls.Add(lblNane, 0, 0);
            tlpSmtpConfiguration.Controls.Add(txtPassword, 1, 4);
            tlpSmtpConfiguration.Location = new Point(6, 50);
            tlpSmtpConfiguration.Name = "tlpSmtpConfiguration";
            tlpSmtpConfiguration.RowCount = 9;
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSmtpConfiguration.Size = new Size(564, 187);
            tlpSmtpConfiguration.TabIndex = 1;
            // 
            // txtUsername
            // 
            txtUsername.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtUsername.Location = new Point(82, 84);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Mask.EditMask = ".{0,50}";
            txtUsername.Properties.Mask.MaskType = MaskType.RegEx;
            txtUsername.Properties.Mask.ShowPlaceHolders = false;
            txtUsername.Size = new Size(479, 20);
            txtUsername.TabIndex = 7;
            // 
            // txtPort
            // 
            txtPort.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPort.Location = new Point(82, 57);
            txtPort.Name = "txtPort";
            txtPort.Properties.Mask.EditMask = "[0-9]{0,5}";
            txtPort.Properties.Mask.MaskType = MaskType.RegEx;
            txtPort.Properties.Mask.ShowPlaceHolders = false;
            txtPort.Size = new Size(479, 20);
            txtPort.TabIndex = 5;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(27, 169);
            label1.Name = "label1";
            label1.Size = new Size(49, 13);
            label1.TabIndex = 12;
            label1.Text = "Use SSL";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            lblPassword.Anchor = AnchorStyles.Right;
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(23, 115);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(53, 13);
            lblPassword.TabIndex = 8;
            lblPassword.Text = "Password";
            lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHostAddress
            // 
            lblHostAddress.Anchor = AnchorStyles.Right;
            lblHostAddress.AutoSize = true;
            lblHostAddress.Location = new Point(6, 34);
            lblHostAddress.Name = "lblHostAddress";
            lblHostAddress.Size = new Size(70, 13);
            lblHostAddress.TabIndex = 2;
            lblHostAddress.Text = "Host Address";
            lblHostAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPort
            // 
            lblPort.Anchor = AnchorStyles.Right;
            lblPort.AutoSize = true;
            lblPort.Location = new Point(50, 61);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(26, 13);
            lblPort.TabIndex = 4;
            lblPort.Text = "Port";
            lblPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUsername
            // 
            lblUsername.Anchor = AnchorStyles.Right;
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(21, 88);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(55, 13);
            lblUsername.TabIndex = 6;
            lblUsername.Text = "Username";
            lblUsername.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkUseSsl
            // 
            chkUseSsl.Anchor = AnchorStyles.Left;
            chkUseSsl.AutoSize = true;
            chkUseSsl.CheckAlign = ContentAlignment.MiddleCenter;
            chkUseSsl.ImageAlign = ContentAlignment.TopRight;
            chkUseSsl.Location = new Point(82, 168);
            chkUseSsl.Name = "chkUseSsl";
            chkUseSsl.Size = new Size(15, 14);
            chkUseSsl.TabIndex = 13;
            chkUseSsl.TextAlign = ContentAlignment.MiddleCenter;
            chkUseSsl.UseVisualStyleBackColor = true;
            // 
            // txtHostAddress
            // 
            txtHostAddress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtHostAddress.Location = new Point(82, 30);
            txtHostAddress.Name = "txtHostAddress";
            txtHostAddress.Properties.Mask.EditMask = ".{0,256}";
            txtHostAddress.Properties.Mask.MaskType = MaskType.RegEx;
            txtHostAddress.Properties.Mask.ShowPlaceHolders = false;
            txtHostAddress.Size = new Size(479, 20);
            txtHostAddress.TabIndex = 3;
            // 
            // lblDomain
            // 
            lblDomain.Anchor = AnchorStyles.Right;
            lblDomain.AutoSize = true;
            lblDomain.Location = new Point(33, 142);
            lblDomain.Name = "lblDomain";
            lblDomain.Size = new Size(43, 13);
            lblDomain.TabIndex = 10;
            lblDomain.Text = "Domain";
            lblDomain.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDomain
            // 
            txtDomain.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDomain.Location = new Point(82, 138);
            txtDomain.Name = "txtDomain";
            txtDomain.Size = new Size(479, 20);
            txtDomain.TabIndex = 11;
            // 
            // txtName
            // 
            txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtName.Location = new Point(82, 3);
            txtName.Name = "txtName";
            txtName.Properties.Mask.EditMask = ".{1,35}";
            txtName.Properties.Mask.MaskType = MaskType.RegEx;
            txtName.Properties.Mask.ShowPlaceHolders = false;
            txtName.Size = new Size(479, 20);
            txtName.TabIndex = 1;
            // 
            // lblNane
            // 
            lblNane.Anchor = AnchorStyles.Right;
            lblNane.AutoSize = true;
            lblNane.Location = new Point(41, 7);
            lblNane.Name = "lblNane";
            lblNane.Size = new Size(35, 13);
            lblNane.TabIndex = 0;
            lblNane.Text = "Name";
            lblNane.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Location = new Point(82, 111);
            txtPassword.Name = "txtPassword";
            txtPassword.Properties.Mask.EditMask = ".{0,256}";
            txtPassword.Properties.Mask.MaskType = MaskType.RegEx;
            txtPassword.Properties.Mask.ShowPlaceHolders = false;
            txtPassword.Properties.PasswordChar = '*';
            txtPassword.Size = new Size(479, 20);
            txtPassword.TabIndex = 9;
            txtPassword.KeyDown += new KeyEventHandler(OnKeyDown);
            // 
            // lblInstructions
            // 
            lblInstructions.ForeColor = SystemColors.ControlText;
            lblInstructions.Location = new Point(6, 21);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Size = new Size(556, 30);
            lblInstructions.TabIndex = 0;
            lblInstructions.Text = "Add details of your mail server to allow Sequoia to send emails.";
            // 
            // btnSave
            // 
            btnSave.Image = Properties.Resources.imgSave;
            btnSave.Location = new Point(12, 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(SaveButtonClickHandler);
            // 
            // simpleButton1
            // 
            simpleButton1.Image = Properties.Resources.accept;
            simpleButton1.Location = new Point(12, 299);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(145, 23);
            simpleButton1.TabIndex = 1;
            simpleButton1.Text = "Apply to EP Processes";
            simpleButton1.Click += new EventHandler(OnApplyEpProcessesClick);
            // 
            // SmtpBasicAuthenticationView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(simpleButton1);
            Controls.Add(btnSave);
            Controls.Add(grpSmtpServerConfiguration);
            Name = "SmtpBasicAuthenticationView";
            Size = new Size(582, 609);
            grpSmtpServerConfiguration.ResumeLayout(false);
            tlpSmtpConfiguration.ResumeLayout(false);
            tlpSmtpConfiguration.PerformLayout();
            ((ISupportInitialize)txtUsername.Properties).EndInit();
            ((ISupportInitialize)txtPort.Properties).EndInit();
            ((ISupportInitialize)txtHostAddress.Properties).EndInit();
            ((ISupportInitialize)txtDomain.Properties).EndInit();
            ((ISupportInitialize)txtName.Properties).EndInit();
            ((ISupportInitialize)txtPassword.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
