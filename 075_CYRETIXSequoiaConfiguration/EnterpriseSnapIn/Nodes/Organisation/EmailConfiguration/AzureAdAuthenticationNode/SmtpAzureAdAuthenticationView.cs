/*
 * MMC form-view control for editing the Azure AD OAuth settings of an SMTP configuration. MMC
 * calls Initialize, which reads the child node back from the view description tag and builds a
 * SmtpAzureAdAuthenticationPresenter from this view and that node. Five text editors are two-way
 * bound to a SmtpAzureAdAuthenticationViewObject, so edits reach the view object as they are
 * typed. The Save and Apply to EP Processes buttons only forward to the presenter, which also
 * drives this view through its ISmtpAzureAdAuthenticationView methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode;
using CYRETIX.Sequoia.Configuration.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Microsoft.ManagementConsole;
using View = Microsoft.ManagementConsole.View;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
	public class SmtpAzureAdAuthenticationView : UserControl, IFormViewControl, ISmtpAzureAdAuthenticationView
	{
        #region Constructors

        public SmtpAzureAdAuthenticationView()
		{
			InitializeComponent();
		}

        #endregion

		#region Private fields

		private ISmtpAzureAdAuthenticationPresenter		           m_Presenter;
		private SmtpAzureAdAuthenticationViewObject	               m_ViewObject;
		
		private const Keys CopyKeys = Keys.C | Keys.Control;

		private IContainer components;
		private SimpleButton btnSave;
		private GroupBox grpSmtpServerConfiguration;
		private TableLayoutPanel tlpSmtpConfiguration;
		private TextEdit txtUsername;
		private TextEdit txtTenantId;
		private Label lblSecret;
		private Label lnlName;
		private Label lblTenantid;
		private Label lblUsername;
		private TextEdit txtClientId;
		private Label lblInstructions;
		private Label lblClentid;
		private TextEdit txtname;
		private SimpleButton simpleButton1;
		private PasswordTextEdit txtSecret;

		#endregion

		#region IFormViewControl members

		/// <summary>
		/// Must run before either button is clicked, because both click handlers call m_Presenter,
		/// which stays null until this method or SetPresenter assigns it. If the tag is not an
		/// ISmtpAzureAdAuthenticationChildNode, the as-cast yields null and the presenter is built
		/// with a null node.
		/// </summary>
		public void Initialize(FormView view)
		{
			Dock = DockStyle.Fill;

			// retrieve my sibling nodes from the form view description tag
			var node = ((View)view).ViewDescriptionTag as ISmtpAzureAdAuthenticationChildNode;

			// create a presenter now that we can access the view's parent nodes
			m_Presenter = new SmtpAzureAdAuthenticationPresenter(this, node);
		}
		#endregion

		#region ISmtpConfigurationView members

		/// <summary>
		/// Existing bindings are cleared first because WinForms rejects a second binding to the
		/// same control property. Passing a new view object therefore rebinds all five editors to
		/// that instance.
		/// </summary>
		public void SetBindingSource(SmtpAzureAdAuthenticationViewObject viewObject)
		{
			m_ViewObject = viewObject;
			UnbindControls();
			BindControls();
		}

		private void BindControls()
		{
			// OnPropertyChanged pushes every edit into the view object, whose setters write
			// straight into the wrapped entity, so the entity changes before Save is pressed.
			txtname.DataBindings.Add("Text", m_ViewObject, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
			txtClientId.DataBindings.Add("Text", m_ViewObject, "ApplicationClientIdentity", false, DataSourceUpdateMode.OnPropertyChanged);
		    txtTenantId.DataBindings.Add("Text", m_ViewObject, "DirectoryTenantIdentity", false, DataSourceUpdateMode.OnPropertyChanged);
		    txtUsername.DataBindings.Add("Text", m_ViewObject, "Username", false, DataSourceUpdateMode.OnPropertyChanged);
		    txtSecret.DataBindings.Add("Text", m_ViewObject, "ClientSecret", false, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void UnbindControls()
		{
			txtClientId.DataBindings.Clear();
			txtTenantId.DataBindings.Clear();
            txtUsername.DataBindings.Clear();
            txtSecret.DataBindings.Clear();
            txtname.DataBindings.Clear();
		}

		
		public void SetPresenter(ISmtpAzureAdAuthenticationPresenter presenter)
		{
			m_Presenter = presenter;
		}

		public void ShowMessageBox(string message, string caption, MessageBoxIcon icon)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
		}

        /// <summary>
        /// Locks only the name editor; the other four fields stay editable.
        /// </summary>
        public void MakeNameReadOnly()
        {
            txtname.Properties.ReadOnly = true;
        }

        #endregion 

		#region Control event handlers

		private void SaveButtonClickHandler(object sender, EventArgs e)
		{
			m_Presenter.SaveAzureAdAuthenticationConfiguration();
		}

        private void OnEpProcessesClicked(object sender, EventArgs e)
        {
            m_Presenter.ApplyEpPcoesses();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (typeof(TextEdit).Name != "txtSecret")
            {
                return;
            }

            DisableCutCopy(e);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Enter is always suppressed. When Control is held, C or X is marked handled and the
        /// secret editor's selection length is set to zero, so there is no selected text to copy or
        /// cut. Every other key passes through untouched.
        /// </summary>
        private void DisableCutCopy(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }

            if (!e.Control)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.C: //disable copy 
                case Keys.X: //disable cut
                    e.Handled = true;
                    txtSecret.SelectionLength = 0; //clear any selected text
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
        /// Lays out a two-column table with labels in a fixed 88-pixel column and editors in the
        /// rest, using six 27-pixel rows, where the instruction label spans both columns of row 0.
        /// Regex masks cap name, client, tenant and secret input at 256 characters and username
        /// input at 50. The secret editor shows asterisks.
        /// </summary>
        private void InitializeComponent()
        {
            btnSave = new SimpleButton();
            grpSmtpServerConfiguration = new GroupBox();
            tlpSmtpConfiguration = new TableLayoutPanel();
            lblInstructions = new Label();
            txtname = new TextEdit();
            lblClentid = new Label();
            txtUsername = new TextEdit();
            txtTenantId = new TextEdit();
            lblSecret = new Label();
            lblTenantid = new Label();
            lblUsername = new Label();
            txtClientId = new TextEdit();
            lnlName = new Label();
            txtSecret = new PasswordTextEdit();
            simpleButton1 = new SimpleButton();
            grpSmtpServerConfiguration.SuspendLayout();
            tlpSmtpConfiguration.SuspendLayout();
            ((ISupportInitialize)txtname.Properties).BeginInit();
            ((ISupportInitialize)txtUsername.Properties).BeginInit();
            ((ISupportInitialize)txtTenantId.Properties).BeginInit();
            ((ISupportInitialize)txtClientId.Properties).BeginInit();
            ((ISupportInitialize)txtSecret.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Image = Resources.imgSave;
            btnSave.Location = new Point(15, 11);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.Click += SaveButtonClickHandler;
            // 
            // grpSmtpServerConfiguration
            // 
            grpSmtpServerConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpSmtpServerConfiguration.Controls.Add(tlpSmtpConfiguration);
            grpSmtpServerConfiguration.ForeColor = Color.RoyalBlue;
            grpSmtpServerConfiguration.Location = new Point(5, 44);
            grpSmtpServerConfiguration.Name = "grpSmtpServerConfiguration";
            grpSmtpServerConfiguration.Size = new Size(592, 191);
            grpSmtpServerConfiguration.TabIndex = 0;
            grpSmtpServerConfiguration.TabStop = false;
            grpSmtpServerConfiguration.Text = "Azure OAUTH Configuration";
            // 
            // tlpSmtpConfiguration
            // 
            tlpSmtpConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpSmtpConfiguration.ColumnCount = 2;
            tlpSmtpConfiguration.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            tlpSmtpConfiguration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpSmtpConfiguration.Controls.Add(lblInstructions, 0, 0);
            tlpSmtpConfiguration.Controls.Add(txtname, 1, 1);
            tlpSmtpConfiguration.Controls.Add(lblClentid, 0, 2);
            tlpSmtpConfiguration.Controls.Add(txtUsername, 1, 4);
            tlpSmtpConfiguration.Controls.Add(txtTenantId, 1, 3);
            tlpSmtpConfiguration.Controls.Add(lblSecret, 0, 5);
            tlpSmtpConfiguration.Controls.Add(lblTenantid, 0, 3);
            tlpSmtpConfiguration.Controls.Add(lblUsername, 0, 4);
            tlpSmtpConfiguration.Controls.Add(txtClientId, 1, 2);
            tlpSmtpConfiguration.Controls.Add(lnlName, 0, 1);
            tlpSmtpConfiguration.Controls.Add(txtSecret, 1, 5);
            tlpSmtpConfiguration.Location = new Point(6, 20);
            tlpSmtpConfiguration.Name = "tlpSmtpConfiguration";
            tlpSmtpConfiguration.RowCount = 6;
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tlpSmtpConfiguration.Size = new Size(580, 162);
            tlpSmtpConfiguration.TabIndex = 0;
            // 
            // lblInstructions
            // 
            tlpSmtpConfiguration.SetColumnSpan(lblInstructions, 2);
            lblInstructions.ForeColor = SystemColors.ControlText;
            lblInstructions.Location = new Point(3, 0);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Size = new Size(556, 24);
            lblInstructions.TabIndex = 0;
            lblInstructions.Text = "Add details of your OAUTH server to allow Sequoia to send emails.";
            // 
            // txtname
            // 
            txtname.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtname.Location = new Point(91, 30);
            txtname.Name = "txtname";
            txtname.Properties.Mask.EditMask = ".{0,256}";
            txtname.Properties.Mask.MaskType = MaskType.RegEx;
            txtname.Properties.Mask.ShowPlaceHolders = false;
            txtname.Size = new Size(486, 20);
            txtname.TabIndex = 2;
            // 
            // lblClentid
            // 
            lblClentid.Anchor = AnchorStyles.Right;
            lblClentid.AutoSize = true;
            lblClentid.Location = new Point(15, 61);
            lblClentid.Name = "lblClentid";
            lblClentid.Size = new Size(70, 13);
            lblClentid.TabIndex = 3;
            lblClentid.Text = "Client Identity";
            lblClentid.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUsername
            // 
            txtUsername.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtUsername.Location = new Point(91, 111);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Mask.EditMask = ".{0,50}";
            txtUsername.Properties.Mask.MaskType = MaskType.RegEx;
            txtUsername.Properties.Mask.ShowPlaceHolders = false;
            txtUsername.Size = new Size(486, 20);
            txtUsername.TabIndex = 8;
            // 
            // txtTenantId
            // 
            txtTenantId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtTenantId.Location = new Point(91, 84);
            txtTenantId.Name = "txtTenantId";
            txtTenantId.Properties.Mask.EditMask = ".{0,256}";
            txtTenantId.Properties.Mask.MaskType = MaskType.RegEx;
            txtTenantId.Properties.Mask.ShowPlaceHolders = false;
            txtTenantId.Size = new Size(486, 20);
            txtTenantId.TabIndex = 6;
            // 
            // lblSecret
            // 
            lblSecret.Anchor = AnchorStyles.Right;
            lblSecret.AutoSize = true;
            lblSecret.Location = new Point(47, 142);
            lblSecret.Name = "lblSecret";
            lblSecret.Size = new Size(38, 13);
            lblSecret.TabIndex = 9;
            lblSecret.Text = "Secret";
            lblSecret.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTenantid
            // 
            lblTenantid.Anchor = AnchorStyles.Right;
            lblTenantid.AutoSize = true;
            lblTenantid.Location = new Point(7, 88);
            lblTenantid.Name = "lblTenantid";
            lblTenantid.Size = new Size(78, 13);
            lblTenantid.TabIndex = 5;
            lblTenantid.Text = "Tenant Identity";
            lblTenantid.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUsername
            // 
            lblUsername.Anchor = AnchorStyles.Right;
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(30, 115);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(55, 13);
            lblUsername.TabIndex = 7;
            lblUsername.Text = "Username";
            lblUsername.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtClientId
            // 
            txtClientId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtClientId.Location = new Point(91, 57);
            txtClientId.Name = "txtClientId";
            txtClientId.Properties.Mask.EditMask = ".{0,256}";
            txtClientId.Properties.Mask.MaskType = MaskType.RegEx;
            txtClientId.Properties.Mask.ShowPlaceHolders = false;
            txtClientId.Size = new Size(486, 20);
            txtClientId.TabIndex = 4;
            // 
            // lnlName
            // 
            lnlName.Anchor = AnchorStyles.Right;
            lnlName.AutoSize = true;
            lnlName.Location = new Point(50, 34);
            lnlName.Name = "lnlName";
            lnlName.Size = new Size(35, 13);
            lnlName.TabIndex = 1;
            lnlName.Text = "Name";
            lnlName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSecret
            // 
            txtSecret.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSecret.Location = new Point(91, 138);
            txtSecret.Name = "txtSecret";
            txtSecret.Properties.Mask.EditMask = ".{0,256}";
            txtSecret.Properties.Mask.MaskType = MaskType.RegEx;
            txtSecret.Properties.Mask.ShowPlaceHolders = false;
            txtSecret.Properties.PasswordChar = '*';
            txtSecret.Size = new Size(486, 20);
            txtSecret.TabIndex = 10;
            // 
            // simpleButton1
            // 
            simpleButton1.Image = Resources.accept;
            simpleButton1.Location = new Point(15, 241);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(145, 23);
            simpleButton1.TabIndex = 1;
            simpleButton1.Text = "Apply to EP Processes";
            simpleButton1.Click += OnEpProcessesClicked;
            // 
            // SmtpAzureAdAuthenticationView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(simpleButton1);
            Controls.Add(btnSave);
            Controls.Add(grpSmtpServerConfiguration);
            Name = "SmtpAzureAdAuthenticationView";
            Size = new Size(598, 275);
            grpSmtpServerConfiguration.ResumeLayout(false);
            tlpSmtpConfiguration.ResumeLayout(false);
            tlpSmtpConfiguration.PerformLayout();
            ((ISupportInitialize)txtname.Properties).EndInit();
            ((ISupportInitialize)txtUsername.Properties).EndInit();
            ((ISupportInitialize)txtTenantId.Properties).EndInit();
            ((ISupportInitialize)txtClientId.Properties).EndInit();
            ((ISupportInitialize)txtSecret.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
} 
